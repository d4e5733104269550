using telviRo.Properties;

namespace telviRo
{
    partial class frmManHoleParts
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.MinusShaft = new DevExpress.XtraEditors.SimpleButton();
            this.PlusShaft = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Output = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.listBoxControl_Parts = new DevExpress.XtraEditors.ListBoxControl();
            this.propertyGridControl_Parts = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.xctrlGraphicView2D = new lorlaZa.xctrlGraphicView2D();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.label_GridBauteilhoehe = new DevExpress.XtraEditors.LabelControl();
            this.but_GridAbbrechen = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlCatalog = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.but_LoeschenDragLeaveGraphik = new DevExpress.XtraEditors.SimpleButton();
            this.but_Plus = new DevExpress.XtraEditors.SimpleButton();
            this.but_Minus = new DevExpress.XtraEditors.SimpleButton();
            this.but_Schließen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Speichern = new DevExpress.XtraEditors.SimpleButton();
            this.but_AusgabePDF = new DevExpress.XtraEditors.SimpleButton();
            this.but_Vollbild = new DevExpress.XtraEditors.SimpleButton();
            this.but_Loeschen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Bearbeiten = new DevExpress.XtraEditors.SimpleButton();
            this.but_Erzeugen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Buttons = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Erzeugen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bearbeiten = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Loeschen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Speichern = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Schließen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Minus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Plus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_LableOutput = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_AusgabePDF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vollbild = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Parts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl_Parts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Buttons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Erzeugen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bearbeiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Loeschen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Speichern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Schließen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Minus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_LableOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AusgabePDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vollbild)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.MinusShaft);
            this.layoutControl1.Controls.Add(this.PlusShaft);
            this.layoutControl1.Controls.Add(this.labelControl_Output);
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Controls.Add(this.but_LoeschenDragLeaveGraphik);
            this.layoutControl1.Controls.Add(this.but_Plus);
            this.layoutControl1.Controls.Add(this.but_Minus);
            this.layoutControl1.Controls.Add(this.but_Schließen);
            this.layoutControl1.Controls.Add(this.but_Speichern);
            this.layoutControl1.Controls.Add(this.but_AusgabePDF);
            this.layoutControl1.Controls.Add(this.but_Vollbild);
            this.layoutControl1.Controls.Add(this.but_Loeschen);
            this.layoutControl1.Controls.Add(this.but_Bearbeiten);
            this.layoutControl1.Controls.Add(this.but_Erzeugen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(74, 298, 630, 591);
            this.layoutControl1.OptionsCustomizationForm.ShowLoadButton = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1374, 714);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // MinusShaft
            // 
            this.MinusShaft.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.MinusShaft.Location = new System.Drawing.Point(934, 41);
            this.MinusShaft.Name = "MinusShaft";
            this.MinusShaft.Size = new System.Drawing.Size(111, 22);
            this.MinusShaft.StyleController = this.layoutControl1;
            this.MinusShaft.TabIndex = 15;
            this.MinusShaft.Text = "";
            this.MinusShaft.Click += new System.EventHandler(this.MinusShaft_Click);
            // 
            // PlusShaft
            // 
            this.PlusShaft.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.PlusShaft.Location = new System.Drawing.Point(1049, 41);
            this.PlusShaft.Name = "PlusShaft";
            this.PlusShaft.Size = new System.Drawing.Size(94, 22);
            this.PlusShaft.StyleController = this.layoutControl1;
            this.PlusShaft.TabIndex = 14;
            this.PlusShaft.Text = "";
            this.PlusShaft.Click += new System.EventHandler(this.PlusShaft_Click);
            // 
            // labelControl_Output
            // 
            this.labelControl_Output.AllowHtmlString = true;
            this.labelControl_Output.Appearance.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Output.Appearance.Options.UseFont = true;
            this.labelControl_Output.Location = new System.Drawing.Point(15, 41);
            this.labelControl_Output.Name = "labelControl_Output";
            this.labelControl_Output.Size = new System.Drawing.Size(915, 22);
            this.labelControl_Output.StyleController = this.layoutControl1;
            this.labelControl_Output.TabIndex = 13;
            this.labelControl_Output.Text = "";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Location = new System.Drawing.Point(15, 67);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.layoutControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.layoutControl3);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Panel2.VisibleChanged += new System.EventHandler(this.splitContainerControl1_Panel2_VisibleChanged);
            this.splitContainerControl1.Size = new System.Drawing.Size(1344, 606);
            this.splitContainerControl1.SplitterPosition = 661;
            this.splitContainerControl1.TabIndex = 12;
            this.splitContainerControl1.Text = "splitContainerControl1";
            this.splitContainerControl1.SplitterMoved += new System.EventHandler(this.splitContainerControl1_SplitterMoved);
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.listBoxControl_Parts);
            this.layoutControl2.Controls.Add(this.propertyGridControl_Parts);
            this.layoutControl2.Controls.Add(this.xctrlGraphicView2D);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1030, 175, 504, 490);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(661, 606);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // listBoxControl_Parts
            // 
            this.listBoxControl_Parts.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControl_Parts.Location = new System.Drawing.Point(3, 13);
            this.listBoxControl_Parts.Name = "listBoxControl_Parts";
            this.listBoxControl_Parts.Size = new System.Drawing.Size(284, 282);
            this.listBoxControl_Parts.StyleController = this.layoutControl2;
            this.listBoxControl_Parts.TabIndex = 0;
            this.listBoxControl_Parts.SelectedIndexChanged += new System.EventHandler(this.listBoxParts_SelectedIndexChanged);
            // 
            // propertyGridControl_Parts
            // 
            this.propertyGridControl_Parts.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControl_Parts.Location = new System.Drawing.Point(3, 309);
            this.propertyGridControl_Parts.Name = "propertyGridControl_Parts";
            this.propertyGridControl_Parts.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControl_Parts.Size = new System.Drawing.Size(284, 294);
            this.propertyGridControl_Parts.TabIndex = 3;
            // 
            // xctrlGraphicView2D
            // 
            this.xctrlGraphicView2D.AllowDrop = true;
            this.xctrlGraphicView2D.Location = new System.Drawing.Point(291, 3);
            this.xctrlGraphicView2D.Name = "xctrlGraphicView2D";
            this.xctrlGraphicView2D.Size = new System.Drawing.Size(367, 600);
            this.xctrlGraphicView2D.TabIndex = 2;
            this.xctrlGraphicView2D.DragDrop += new System.Windows.Forms.DragEventHandler(this.xctrlGraphicView2D_DragDrop);
            this.xctrlGraphicView2D.DragEnter += new System.Windows.Forms.DragEventHandler(this.xctrlGraphicView2D_DragEnter);
            this.xctrlGraphicView2D.DragOver += new System.Windows.Forms.DragEventHandler(this.xctrlGraphicView2D_DragOver);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.splitterItem2,
            this.splitterItem1});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup2.Size = new System.Drawing.Size(661, 606);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.listBoxControl_Parts;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 10);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(288, 286);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.propertyGridControl_Parts;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 306);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(288, 298);
            this.layoutControlItem4.Text = "";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xctrlGraphicView2D;
            this.layoutControlItem5.Location = new System.Drawing.Point(288, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(371, 604);
            this.layoutControlItem5.Text = "";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(0, 296);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(288, 10);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(288, 10);
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomization = false;
            this.layoutControl3.Controls.Add(this.label_GridBauteilhoehe);
            this.layoutControl3.Controls.Add(this.but_GridAbbrechen);
            this.layoutControl3.Controls.Add(this.gridControlCatalog);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(345, 408, 461, 350);
            this.layoutControl3.Root = this.layoutControlGroup4;
            this.layoutControl3.Size = new System.Drawing.Size(673, 606);
            this.layoutControl3.TabIndex = 14;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // label_GridBauteilhoehe
            // 
            this.label_GridBauteilhoehe.AllowHtmlString = true;
            this.label_GridBauteilhoehe.Location = new System.Drawing.Point(3, 553);
            this.label_GridBauteilhoehe.Name = "label_GridBauteilhoehe";
            this.label_GridBauteilhoehe.Size = new System.Drawing.Size(667, 23);
            this.label_GridBauteilhoehe.StyleController = this.layoutControl3;
            this.label_GridBauteilhoehe.TabIndex = 17;
            this.label_GridBauteilhoehe.Text = "";
            // 
            // but_GridAbbrechen
            // 
            this.but_GridAbbrechen.Location = new System.Drawing.Point(3, 580);
            this.but_GridAbbrechen.Name = "but_GridAbbrechen";
            this.but_GridAbbrechen.Size = new System.Drawing.Size(667, 23);
            this.but_GridAbbrechen.StyleController = this.layoutControl3;
            this.but_GridAbbrechen.TabIndex = 15;
            this.but_GridAbbrechen.Text = "";
            this.but_GridAbbrechen.Click += new System.EventHandler(this.but_GridAbbrechen_Click);
            // 
            // gridControlCatalog
            // 
            this.gridControlCatalog.Location = new System.Drawing.Point(3, 3);
            this.gridControlCatalog.MainView = this.gridView1;
            this.gridControlCatalog.Name = "gridControlCatalog";
            this.gridControlCatalog.Size = new System.Drawing.Size(667, 546);
            this.gridControlCatalog.TabIndex = 13;
            this.gridControlCatalog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControlCatalog.Load += new System.EventHandler(this.frmManHoleParts_Load);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControlCatalog;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.CustomizationFormSearchBoxVisible = true;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFind.AllowFindPanel = false;
            this.gridView1.OptionsHint.ShowCellHints = false;
            this.gridView1.OptionsHint.ShowColumnHeaderHints = false;
            this.gridView1.OptionsHint.ShowFooterHints = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView1_RowUpdated);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem9});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup4.Size = new System.Drawing.Size(673, 606);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.gridControlCatalog;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(671, 550);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.label_GridBauteilhoehe;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 550);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(60, 17);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(671, 27);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.but_GridAbbrechen;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 577);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(63, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(671, 27);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // but_LoeschenDragLeaveGraphik
            // 
            this.but_LoeschenDragLeaveGraphik.Location = new System.Drawing.Point(691, 12);
            this.but_LoeschenDragLeaveGraphik.Name = "but_LoeschenDragLeaveGraphik";
            this.but_LoeschenDragLeaveGraphik.Size = new System.Drawing.Size(236, 22);
            this.but_LoeschenDragLeaveGraphik.StyleController = this.layoutControl1;
            this.but_LoeschenDragLeaveGraphik.TabIndex = 7;
            this.but_LoeschenDragLeaveGraphik.Text = "";
            this.but_LoeschenDragLeaveGraphik.Click += new System.EventHandler(this.but_LoeschenDragLeaveGraphik_Click);
            // 
            // but_Plus
            // 
            this.but_Plus.Appearance.Options.UseTextOptions = true;
            this.but_Plus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.but_Plus.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.but_Plus.Location = new System.Drawing.Point(1255, 41);
            this.but_Plus.Name = "but_Plus";
            this.but_Plus.Size = new System.Drawing.Size(104, 22);
            this.but_Plus.StyleController = this.layoutControl1;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.but_Plus.SuperTip = superToolTip1;
            this.but_Plus.TabIndex = 11;
            this.but_Plus.Text = "";
            this.but_Plus.Click += new System.EventHandler(this.buttonPlus_Click);
            // 
            // but_Minus
            // 
            this.but_Minus.Appearance.Options.UseTextOptions = true;
            this.but_Minus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.but_Minus.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.but_Minus.Location = new System.Drawing.Point(1147, 41);
            this.but_Minus.Name = "but_Minus";
            this.but_Minus.Size = new System.Drawing.Size(104, 22);
            this.but_Minus.StyleController = this.layoutControl1;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.but_Minus.SuperTip = superToolTip2;
            this.but_Minus.TabIndex = 10;
            this.but_Minus.Text = "";
            this.but_Minus.Click += new System.EventHandler(this.buttonMinus_Click);
            // 
            // but_Schließen
            // 
            this.but_Schließen.Location = new System.Drawing.Point(690, 677);
            this.but_Schließen.Name = "but_Schließen";
            this.but_Schließen.Size = new System.Drawing.Size(669, 22);
            this.but_Schließen.StyleController = this.layoutControl1;
            this.but_Schließen.TabIndex = 9;
            this.but_Schließen.Text = "";
            this.but_Schließen.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // but_Speichern
            // 
            this.but_Speichern.Enabled = false;
            this.but_Speichern.Location = new System.Drawing.Point(15, 677);
            this.but_Speichern.Name = "but_Speichern";
            this.but_Speichern.Size = new System.Drawing.Size(671, 22);
            this.but_Speichern.StyleController = this.layoutControl1;
            this.but_Speichern.TabIndex = 8;
            this.but_Speichern.Text = "";
            this.but_Speichern.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // but_AusgabePDF
            // 
            this.but_AusgabePDF.Location = new System.Drawing.Point(931, 12);
            this.but_AusgabePDF.Name = "but_AusgabePDF";
            this.but_AusgabePDF.Size = new System.Drawing.Size(211, 22);
            this.but_AusgabePDF.StyleController = this.layoutControl1;
            this.but_AusgabePDF.TabIndex = 5;
            this.but_AusgabePDF.Text = "";
            this.but_AusgabePDF.Visible = false;
            this.but_AusgabePDF.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // but_Vollbild
            // 
            this.but_Vollbild.Location = new System.Drawing.Point(1146, 12);
            this.but_Vollbild.Name = "but_Vollbild";
            this.but_Vollbild.Size = new System.Drawing.Size(216, 22);
            this.but_Vollbild.StyleController = this.layoutControl1;
            this.but_Vollbild.TabIndex = 4;
            this.but_Vollbild.Text = "";
            this.but_Vollbild.Click += new System.EventHandler(this.buttonZoomAll_Click);
            // 
            // but_Loeschen
            // 
            this.but_Loeschen.Location = new System.Drawing.Point(465, 12);
            this.but_Loeschen.MinimumSize = new System.Drawing.Size(50, 0);
            this.but_Loeschen.Name = "but_Loeschen";
            this.but_Loeschen.Size = new System.Drawing.Size(222, 22);
            this.but_Loeschen.StyleController = this.layoutControl1;
            this.but_Loeschen.TabIndex = 3;
            this.but_Loeschen.Text = "";
            this.but_Loeschen.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // but_Bearbeiten
            // 
            this.but_Bearbeiten.Location = new System.Drawing.Point(234, 12);
            this.but_Bearbeiten.MinimumSize = new System.Drawing.Size(50, 0);
            this.but_Bearbeiten.Name = "but_Bearbeiten";
            this.but_Bearbeiten.Size = new System.Drawing.Size(227, 22);
            this.but_Bearbeiten.StyleController = this.layoutControl1;
            this.but_Bearbeiten.TabIndex = 2;
            this.but_Bearbeiten.Text = "";
            this.but_Bearbeiten.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // but_Erzeugen
            // 
            this.but_Erzeugen.Location = new System.Drawing.Point(12, 12);
            this.but_Erzeugen.MinimumSize = new System.Drawing.Size(50, 0);
            this.but_Erzeugen.Name = "but_Erzeugen";
            this.but_Erzeugen.Size = new System.Drawing.Size(218, 22);
            this.but_Erzeugen.StyleController = this.layoutControl1;
            this.but_Erzeugen.TabIndex = 0;
            this.but_Erzeugen.Text = "";
            this.but_Erzeugen.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Buttons});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1374, 714);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup_Buttons
            // 
            this.layoutControlGroup_Buttons.GroupBordersVisible = false;
            this.layoutControlGroup_Buttons.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Erzeugen,
            this.layoutControlItem_Bearbeiten,
            this.layoutControlItem_Loeschen,
            this.layoutControlGroup3,
            this.layoutControlItem3,
            this.layoutControlItem_AusgabePDF,
            this.layoutControlItem_Vollbild});
            this.layoutControlGroup_Buttons.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Buttons.Name = "layoutControlGroup_Buttons";
            this.layoutControlGroup_Buttons.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup_Buttons.Size = new System.Drawing.Size(1354, 694);
            this.layoutControlGroup_Buttons.Text = "";
            this.layoutControlGroup_Buttons.TextVisible = false;
            // 
            // layoutControlItem_Erzeugen
            // 
            this.layoutControlItem_Erzeugen.Control = this.but_Erzeugen;
            this.layoutControlItem_Erzeugen.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Erzeugen.MinSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem_Erzeugen.Name = "layoutControlItem_Erzeugen";
            this.layoutControlItem_Erzeugen.Size = new System.Drawing.Size(222, 26);
            this.layoutControlItem_Erzeugen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Erzeugen.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Erzeugen.TextVisible = false;
            // 
            // layoutControlItem_Bearbeiten
            // 
            this.layoutControlItem_Bearbeiten.Control = this.but_Bearbeiten;
            this.layoutControlItem_Bearbeiten.Location = new System.Drawing.Point(222, 0);
            this.layoutControlItem_Bearbeiten.MinSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem_Bearbeiten.Name = "layoutControlItem_Bearbeiten";
            this.layoutControlItem_Bearbeiten.Size = new System.Drawing.Size(231, 26);
            this.layoutControlItem_Bearbeiten.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Bearbeiten.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Bearbeiten.TextVisible = false;
            // 
            // layoutControlItem_Loeschen
            // 
            this.layoutControlItem_Loeschen.Control = this.but_Loeschen;
            this.layoutControlItem_Loeschen.Location = new System.Drawing.Point(453, 0);
            this.layoutControlItem_Loeschen.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Loeschen.MinSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem_Loeschen.Name = "layoutControlItem_Loeschen";
            this.layoutControlItem_Loeschen.Size = new System.Drawing.Size(226, 26);
            this.layoutControlItem_Loeschen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Loeschen.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Loeschen.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem_Speichern,
            this.layoutControlItem_Schließen,
            this.layoutControlItem_Minus,
            this.layoutControlItem_Plus,
            this.layoutControlItem_LableOutput,
            this.layoutControlItem2,
            this.layoutControlItem8});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 26);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(1354, 668);
            this.layoutControlGroup3.Text = "";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.splitContainerControl1;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1348, 610);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem_Speichern
            // 
            this.layoutControlItem_Speichern.Control = this.but_Speichern;
            this.layoutControlItem_Speichern.Location = new System.Drawing.Point(0, 636);
            this.layoutControlItem_Speichern.MinSize = new System.Drawing.Size(58, 26);
            this.layoutControlItem_Speichern.Name = "layoutControlItem_Speichern";
            this.layoutControlItem_Speichern.Size = new System.Drawing.Size(675, 26);
            this.layoutControlItem_Speichern.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Speichern.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Speichern.TextVisible = false;
            // 
            // layoutControlItem_Schließen
            // 
            this.layoutControlItem_Schließen.Control = this.but_Schließen;
            this.layoutControlItem_Schließen.Location = new System.Drawing.Point(675, 636);
            this.layoutControlItem_Schließen.MinSize = new System.Drawing.Size(56, 26);
            this.layoutControlItem_Schließen.Name = "layoutControlItem_Schließen";
            this.layoutControlItem_Schließen.Size = new System.Drawing.Size(673, 26);
            this.layoutControlItem_Schließen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Schließen.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Schließen.TextVisible = false;
            // 
            // layoutControlItem_Minus
            // 
            this.layoutControlItem_Minus.BestFitWeight = 50;
            this.layoutControlItem_Minus.Control = this.but_Minus;
            this.layoutControlItem_Minus.Location = new System.Drawing.Point(1132, 0);
            this.layoutControlItem_Minus.MinSize = new System.Drawing.Size(19, 26);
            this.layoutControlItem_Minus.Name = "layoutControlItem_Minus";
            this.layoutControlItem_Minus.Size = new System.Drawing.Size(108, 26);
            this.layoutControlItem_Minus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Minus.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Minus.TextVisible = false;
            // 
            // layoutControlItem_Plus
            // 
            this.layoutControlItem_Plus.BestFitWeight = 50;
            this.layoutControlItem_Plus.Control = this.but_Plus;
            this.layoutControlItem_Plus.Location = new System.Drawing.Point(1240, 0);
            this.layoutControlItem_Plus.MinSize = new System.Drawing.Size(19, 26);
            this.layoutControlItem_Plus.Name = "layoutControlItem_Plus";
            this.layoutControlItem_Plus.Size = new System.Drawing.Size(108, 26);
            this.layoutControlItem_Plus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Plus.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Plus.TextVisible = false;
            // 
            // layoutControlItem_LableOutput
            // 
            this.layoutControlItem_LableOutput.Control = this.labelControl_Output;
            this.layoutControlItem_LableOutput.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_LableOutput.MinSize = new System.Drawing.Size(107, 21);
            this.layoutControlItem_LableOutput.Name = "layoutControlItem_LableOutput";
            this.layoutControlItem_LableOutput.Size = new System.Drawing.Size(919, 26);
            this.layoutControlItem_LableOutput.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_LableOutput.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_LableOutput.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.PlusShaft;
            this.layoutControlItem2.Location = new System.Drawing.Point(1034, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.MinusShaft;
            this.layoutControlItem8.Location = new System.Drawing.Point(919, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(115, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.but_LoeschenDragLeaveGraphik;
            this.layoutControlItem3.Location = new System.Drawing.Point(679, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(240, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem_AusgabePDF
            // 
            this.layoutControlItem_AusgabePDF.Control = this.but_AusgabePDF;
            this.layoutControlItem_AusgabePDF.Location = new System.Drawing.Point(919, 0);
            this.layoutControlItem_AusgabePDF.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_AusgabePDF.MinSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem_AusgabePDF.Name = "layoutControlItem_AusgabePDF";
            this.layoutControlItem_AusgabePDF.Size = new System.Drawing.Size(215, 26);
            this.layoutControlItem_AusgabePDF.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_AusgabePDF.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_AusgabePDF.TextVisible = false;
            // 
            // layoutControlItem_Vollbild
            // 
            this.layoutControlItem_Vollbild.Control = this.but_Vollbild;
            this.layoutControlItem_Vollbild.Location = new System.Drawing.Point(1134, 0);
            this.layoutControlItem_Vollbild.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Vollbild.MinSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem_Vollbild.Name = "layoutControlItem_Vollbild";
            this.layoutControlItem_Vollbild.Size = new System.Drawing.Size(220, 26);
            this.layoutControlItem_Vollbild.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vollbild.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Vollbild.TextVisible = false;
            // 
            // frmManHoleParts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1374, 714);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmManHoleParts";
            this.Text = Resources.comApp_Print;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManHoleParts_FormClosing);
            this.Load += new System.EventHandler(this.frmManHoleParts_Load);
            this.Shown += new System.EventHandler(this.frmManHoleParts_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Parts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl_Parts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Buttons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Erzeugen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bearbeiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Loeschen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Speichern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Schließen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Minus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_LableOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AusgabePDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vollbild)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton but_Speichern;
        private DevExpress.XtraEditors.SimpleButton but_AusgabePDF;
        private DevExpress.XtraEditors.SimpleButton but_Vollbild;
        private DevExpress.XtraEditors.SimpleButton but_Loeschen;
        private DevExpress.XtraEditors.SimpleButton but_Bearbeiten;
        private DevExpress.XtraEditors.SimpleButton but_Erzeugen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Erzeugen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bearbeiten;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Loeschen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vollbild;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AusgabePDF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Speichern;
        private DevExpress.XtraEditors.SimpleButton but_Plus;
        private DevExpress.XtraEditors.SimpleButton but_Minus;
        private DevExpress.XtraEditors.SimpleButton but_Schließen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Buttons;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Schließen;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl_Parts;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Parts;
        private lorlaZa.xctrlGraphicView2D xctrlGraphicView2D;
        private DevExpress.XtraGrid.GridControl gridControlCatalog;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton but_LoeschenDragLeaveGraphik;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.LabelControl label_GridBauteilhoehe;
        private DevExpress.XtraEditors.SimpleButton but_GridAbbrechen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.LabelControl labelControl_Output;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_LableOutput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Minus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plus;
        private DevExpress.XtraEditors.SimpleButton MinusShaft;
        private DevExpress.XtraEditors.SimpleButton PlusShaft;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    }
}
