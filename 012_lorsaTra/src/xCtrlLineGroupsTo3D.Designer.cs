namespace lorsaTra
{
    partial class xCtrlLineGroupsTo3D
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
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butCreateAll = new DevExpress.XtraEditors.SimpleButton();
            this.butZoom = new DevExpress.XtraEditors.SimpleButton();
            this.butDelArea = new DevExpress.XtraEditors.SimpleButton();
            this.butCreateTopAndBottom = new DevExpress.XtraEditors.SimpleButton();
            this.butViewLine3D = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.listAreas = new DevExpress.XtraEditors.ListBoxControl();
            this.butShowEdge = new DevExpress.XtraEditors.SimpleButton();
            this.butPreviewVolume = new DevExpress.XtraEditors.SimpleButton();
            this.butCreateEdges = new DevExpress.XtraEditors.SimpleButton();
            this.listEdges = new DevExpress.XtraEditors.ListBoxControl();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditActiveHor = new DevExpress.XtraEditors.CheckEdit();
            this.rGSourceData = new DevExpress.XtraEditors.RadioGroup();
            this.textEditTolerance = new DevExpress.XtraEditors.TextEdit();
            this.cbLowerGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbUpperGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutCtrlCheckHorizon = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listAreas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listEdges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditActiveHor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGSourceData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTolerance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLowerGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUpperGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlCheckHorizon)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditActiveHor);
            this.layoutControl1.Controls.Add(this.butCreateAll);
            this.layoutControl1.Controls.Add(this.butZoom);
            this.layoutControl1.Controls.Add(this.butDelArea);
            this.layoutControl1.Controls.Add(this.rGSourceData);
            this.layoutControl1.Controls.Add(this.butCreateTopAndBottom);
            this.layoutControl1.Controls.Add(this.butViewLine3D);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.listAreas);
            this.layoutControl1.Controls.Add(this.butShowEdge);
            this.layoutControl1.Controls.Add(this.butPreviewVolume);
            this.layoutControl1.Controls.Add(this.butCreateEdges);
            this.layoutControl1.Controls.Add(this.textEditTolerance);
            this.layoutControl1.Controls.Add(this.listEdges);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.butOK);
            this.layoutControl1.Controls.Add(this.cbLowerGroup);
            this.layoutControl1.Controls.Add(this.cbUpperGroup);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(563, 171, 564, 557);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(340, 543);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butCreateAll
            // 
            this.butCreateAll.Location = new System.Drawing.Point(172, 147);
            this.butCreateAll.Name = "butCreateAll";
            this.butCreateAll.Size = new System.Drawing.Size(156, 22);
            this.butCreateAll.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Create all";
            toolTipItem1.Text = "Creates top and bottom surfaces, side edges, lateral areas and the volume in one step.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.butCreateAll.SuperTip = superToolTip1;
            this.butCreateAll.TabIndex = 23;
            this.butCreateAll.Text = "Create all";
            this.butCreateAll.Click += new System.EventHandler(this.butCreateAll_Click);
            // 
            // butZoom
            // 
            this.butZoom.Location = new System.Drawing.Point(172, 483);
            this.butZoom.Name = "butZoom";
            this.butZoom.Size = new System.Drawing.Size(156, 22);
            this.butZoom.StyleController = this.layoutControl1;
            this.butZoom.TabIndex = 22;
            this.butZoom.Text = "Zoom to area";
            this.butZoom.Click += new System.EventHandler(this.butZoom_Click);
            // 
            // butDelArea
            // 
            this.butDelArea.Location = new System.Drawing.Point(12, 483);
            this.butDelArea.Name = "butDelArea";
            this.butDelArea.Size = new System.Drawing.Size(156, 22);
            this.butDelArea.StyleController = this.layoutControl1;
            this.butDelArea.TabIndex = 21;
            this.butDelArea.Text = "Delete area";
            this.butDelArea.Click += new System.EventHandler(this.butDelArea_Click);
            // 
            // butCreateTopAndBottom
            // 
            this.butCreateTopAndBottom.Location = new System.Drawing.Point(12, 147);
            this.butCreateTopAndBottom.Name = "butCreateTopAndBottom";
            this.butCreateTopAndBottom.Size = new System.Drawing.Size(156, 22);
            this.butCreateTopAndBottom.StyleController = this.layoutControl1;
            this.butCreateTopAndBottom.TabIndex = 19;
            this.butCreateTopAndBottom.Text = "Create top and bottom";
            this.butCreateTopAndBottom.Click += new System.EventHandler(this.butCreateTopAndBottom_Click);
            // 
            // butViewLine3D
            // 
            this.butViewLine3D.Enabled = false;
            this.butViewLine3D.Location = new System.Drawing.Point(12, 225);
            this.butViewLine3D.Name = "butViewLine3D";
            this.butViewLine3D.Size = new System.Drawing.Size(316, 22);
            this.butViewLine3D.StyleController = this.layoutControl1;
            this.butViewLine3D.TabIndex = 18;
            this.butViewLine3D.Text = "View lines in 3D";
            this.butViewLine3D.Click += new System.EventHandler(this.butViewLine3D_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 251);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(34, 13);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = "Edges";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 388);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(69, 13);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "Lateral areas";
            // 
            // listAreas
            // 
            this.listAreas.Cursor = System.Windows.Forms.Cursors.Default;
            this.listAreas.Location = new System.Drawing.Point(12, 405);
            this.listAreas.Name = "listAreas";
            this.listAreas.Size = new System.Drawing.Size(316, 74);
            this.listAreas.StyleController = this.layoutControl1;
            this.listAreas.TabIndex = 15;
            this.listAreas.SelectedIndexChanged += new System.EventHandler(this.listAreas_SelectedIndexChanged);
            this.listAreas.Click += new System.EventHandler(this.listAreas_Click);
            // 
            // butShowEdge
            // 
            this.butShowEdge.Location = new System.Drawing.Point(12, 173);
            this.butShowEdge.Name = "butShowEdge";
            this.butShowEdge.Size = new System.Drawing.Size(156, 22);
            this.butShowEdge.StyleController = this.layoutControl1;
            this.butShowEdge.TabIndex = 12;
            this.butShowEdge.Text = "Show edge";
            this.butShowEdge.Click += new System.EventHandler(this.butShowEdge_Click);
            // 
            // butPreviewVolume
            // 
            this.butPreviewVolume.Enabled = false;
            this.butPreviewVolume.Location = new System.Drawing.Point(172, 173);
            this.butPreviewVolume.Name = "butPreviewVolume";
            this.butPreviewVolume.Size = new System.Drawing.Size(156, 22);
            this.butPreviewVolume.StyleController = this.layoutControl1;
            this.butPreviewVolume.TabIndex = 11;
            this.butPreviewVolume.Text = "Preview volume";
            this.butPreviewVolume.Click += new System.EventHandler(this.butPreViewVolume_Click);
            // 
            // butCreateEdges
            // 
            this.butCreateEdges.Enabled = false;
            this.butCreateEdges.Location = new System.Drawing.Point(12, 199);
            this.butCreateEdges.Name = "butCreateEdges";
            this.butCreateEdges.Size = new System.Drawing.Size(156, 22);
            this.butCreateEdges.StyleController = this.layoutControl1;
            this.butCreateEdges.TabIndex = 10;
            this.butCreateEdges.Text = "Create edges";
            this.butCreateEdges.Click += new System.EventHandler(this.butCreateEdges_Click);
            // 
            // listEdges
            // 
            this.listEdges.Cursor = System.Windows.Forms.Cursors.Default;
            this.listEdges.Location = new System.Drawing.Point(12, 268);
            this.listEdges.Name = "listEdges";
            this.listEdges.Size = new System.Drawing.Size(316, 116);
            this.listEdges.StyleController = this.layoutControl1;
            this.listEdges.TabIndex = 8;
            this.listEdges.SelectedIndexChanged += new System.EventHandler(this.listEdges_SelectedIndexChanged);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(172, 509);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(156, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "Cancel";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Enabled = false;
            this.butOK.Location = new System.Drawing.Point(12, 509);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(156, 22);
            this.butOK.StyleController = this.layoutControl1;
            this.butOK.TabIndex = 6;
            this.butOK.Text = "OK";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem12,
            this.layoutControlItem8,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutCtrlCheckHorizon});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(340, 543);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.butOK;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 497);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.butCancel;
            this.layoutControlItem4.Location = new System.Drawing.Point(160, 497);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.listEdges;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 256);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(54, 4);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(320, 120);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butCreateEdges;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 187);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.butShowEdge;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.listAreas;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 393);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(320, 78);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.butPreviewVolume;
            this.layoutControlItem8.Location = new System.Drawing.Point(160, 161);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(160, 52);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.labelControl1;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 376);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(320, 17);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.labelControl2;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 239);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(320, 17);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.butViewLine3D;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 213);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(320, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.butCreateTopAndBottom;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 135);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.butDelArea;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 471);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.butZoom;
            this.layoutControlItem17.Location = new System.Drawing.Point(160, 471);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.butCreateAll;
            this.layoutControlItem18.Location = new System.Drawing.Point(160, 135);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // checkEditActiveHor
            // 
            this.checkEditActiveHor.EditValue = true;
            this.checkEditActiveHor.Location = new System.Drawing.Point(12, 51);
            this.checkEditActiveHor.Name = "checkEditActiveHor";
            this.checkEditActiveHor.Properties.Caption = "Only active horizons";
            this.checkEditActiveHor.Size = new System.Drawing.Size(316, 20);
            this.checkEditActiveHor.StyleController = this.layoutControl1;
            toolTipItem2.Text = "Lists only the active horizons, otherwise all horizons.";
            superToolTip2.Items.Add(toolTipItem2);
            this.checkEditActiveHor.SuperTip = superToolTip2;
            this.checkEditActiveHor.TabIndex = 24;
            this.checkEditActiveHor.CheckedChanged += new System.EventHandler(this.checkEditActiveHor_CheckedChanged);
            // 
            // rGSourceData
            // 
            this.rGSourceData.Location = new System.Drawing.Point(121, 12);
            this.rGSourceData.Name = "rGSourceData";
            this.rGSourceData.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Line groups"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Horizons")});
            this.rGSourceData.Size = new System.Drawing.Size(207, 35);
            this.rGSourceData.StyleController = this.layoutControl1;
            this.rGSourceData.TabIndex = 20;
            this.rGSourceData.SelectedIndexChanged += new System.EventHandler(this.rGSourceData_SelectedIndexChanged);
            // 
            // textEditTolerance
            // 
            this.textEditTolerance.Location = new System.Drawing.Point(121, 123);
            this.textEditTolerance.Name = "textEditTolerance";
            this.textEditTolerance.Size = new System.Drawing.Size(207, 20);
            this.textEditTolerance.StyleController = this.layoutControl1;
            this.textEditTolerance.TabIndex = 9;
            // 
            // cbLowerGroup
            // 
            this.cbLowerGroup.Location = new System.Drawing.Point(121, 99);
            this.cbLowerGroup.Name = "cbLowerGroup";
            this.cbLowerGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLowerGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLowerGroup.Size = new System.Drawing.Size(207, 20);
            this.cbLowerGroup.StyleController = this.layoutControl1;
            this.cbLowerGroup.TabIndex = 5;
            this.cbLowerGroup.SelectedIndexChanged += new System.EventHandler(this.cbLowerGroup_SelectedIndexChanged);
            // 
            // cbUpperGroup
            // 
            this.cbUpperGroup.Location = new System.Drawing.Point(121, 75);
            this.cbUpperGroup.Name = "cbUpperGroup";
            this.cbUpperGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUpperGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbUpperGroup.Size = new System.Drawing.Size(207, 20);
            this.cbUpperGroup.StyleController = this.layoutControl1;
            this.cbUpperGroup.TabIndex = 4;
            this.cbUpperGroup.SelectedIndexChanged += new System.EventHandler(this.cbUpperGroup_SelectedIndexChanged);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cbUpperGroup;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 63);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItem1.Text = "liniengruppe_anfang";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cbLowerGroup;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItem2.Text = "liniengruppe_Ende";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEditTolerance;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 111);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItem6.Text = "Search tolerance";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.rGSourceData;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(320, 39);
            this.layoutControlItem11.Text = "Source data";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutCtrlCheckHorizon
            // 
            this.layoutCtrlCheckHorizon.Control = this.checkEditActiveHor;
            this.layoutCtrlCheckHorizon.Location = new System.Drawing.Point(0, 39);
            this.layoutCtrlCheckHorizon.Name = "layoutCtrlCheckHorizon";
            this.layoutCtrlCheckHorizon.Size = new System.Drawing.Size(320, 24);
            this.layoutCtrlCheckHorizon.TextSize = new System.Drawing.Size(0, 0);
            this.layoutCtrlCheckHorizon.TextVisible = false;
            this.layoutCtrlCheckHorizon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xCtrlLineGroupsTo3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlLineGroupsTo3D";
            this.Size = new System.Drawing.Size(340, 543);
            this.Load += new System.EventHandler(this.xCtrlLineGrpousTo3D_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listAreas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listEdges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditActiveHor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGSourceData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTolerance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLowerGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUpperGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlCheckHorizon)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraEditors.ComboBoxEdit cbLowerGroup;
        private DevExpress.XtraEditors.ComboBoxEdit cbUpperGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ListBoxControl listEdges;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditTolerance;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton butPreviewVolume;
        private DevExpress.XtraEditors.SimpleButton butCreateEdges;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton butShowEdge;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ListBoxControl listAreas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SimpleButton butViewLine3D;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton butCreateTopAndBottom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.RadioGroup rGSourceData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton butDelArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton butZoom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.SimpleButton butCreateAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.CheckEdit checkEditActiveHor;
        private DevExpress.XtraLayout.LayoutControlItem layoutCtrlCheckHorizon;
    }
}
