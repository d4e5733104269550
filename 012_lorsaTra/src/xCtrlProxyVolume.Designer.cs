namespace lorsaTra {
    partial class xCtrlProxyVolume
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelInfo = new DevExpress.XtraEditors.LabelControl();
            this.textEditDeltaZ = new DevExpress.XtraEditors.TextEdit();
            this.checkEditTri = new DevExpress.XtraEditors.CheckEdit();
            this.comboTri = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroupType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControlExtends = new DevExpress.XtraEditors.LabelControl();
            this.checkScale = new DevExpress.XtraEditors.CheckEdit();
            this.comboMaterial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkSetOK = new DevExpress.XtraEditors.CheckEdit();
            this.ButZoomAll = new DevExpress.XtraEditors.SimpleButton();
            this.butImport = new DevExpress.XtraEditors.SimpleButton();
            this.comboSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butGM = new DevExpress.XtraEditors.SimpleButton();
            this.butPosition = new DevExpress.XtraEditors.SimpleButton();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.graphicControl2D1 = new lorlaZa.graphicControl2D();
            this.comboVolumes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDeltaZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSetOK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVolumes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelInfo);
            this.layoutControl1.Controls.Add(this.textEditDeltaZ);
            this.layoutControl1.Controls.Add(this.checkEditTri);
            this.layoutControl1.Controls.Add(this.comboTri);
            this.layoutControl1.Controls.Add(this.radioGroupType);
            this.layoutControl1.Controls.Add(this.labelControlExtends);
            this.layoutControl1.Controls.Add(this.checkScale);
            this.layoutControl1.Controls.Add(this.comboMaterial);
            this.layoutControl1.Controls.Add(this.checkSetOK);
            this.layoutControl1.Controls.Add(this.ButZoomAll);
            this.layoutControl1.Controls.Add(this.butImport);
            this.layoutControl1.Controls.Add(this.comboSource);
            this.layoutControl1.Controls.Add(this.butGM);
            this.layoutControl1.Controls.Add(this.butPosition);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.butOK);
            this.layoutControl1.Controls.Add(this.graphicControl2D1);
            this.layoutControl1.Controls.Add(this.comboVolumes);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(854, -1137, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(486, 489);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(5, 109);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(183, 14);
            this.labelInfo.StyleController = this.layoutControl1;
            this.labelInfo.TabIndex = 21;
            this.labelInfo.Text = "Objekt liegt im globalen Koordinatensystem!";
            // 
            // textEditDeltaZ
            // 
            this.textEditDeltaZ.Enabled = false;
            this.textEditDeltaZ.Location = new System.Drawing.Point(114, 438);
            this.textEditDeltaZ.Name = "textEditDeltaZ";
            this.textEditDeltaZ.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditDeltaZ.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditDeltaZ.Size = new System.Drawing.Size(126, 20);
            this.textEditDeltaZ.StyleController = this.layoutControl1;
            this.textEditDeltaZ.TabIndex = 20;
            // 
            // checkEditTri
            // 
            this.checkEditTri.Location = new System.Drawing.Point(5, 410);
            this.checkEditTri.Name = "checkEditTri";
            this.checkEditTri.Properties.Caption = "Stachel im designten GM abgreifen:";
            this.checkEditTri.Size = new System.Drawing.Size(235, 18);
            this.checkEditTri.StyleController = this.layoutControl1;
            this.checkEditTri.TabIndex = 19;
            this.checkEditTri.CheckedChanged += new System.EventHandler(this.checkEditTri_CheckedChanged);
            // 
            // comboTri
            // 
            this.comboTri.Enabled = false;
            this.comboTri.Location = new System.Drawing.Point(244, 438);
            this.comboTri.Name = "comboTri";
            this.comboTri.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboTri.Size = new System.Drawing.Size(237, 20);
            this.comboTri.StyleController = this.layoutControl1;
            this.comboTri.TabIndex = 18;
            this.comboTri.SelectedIndexChanged += new System.EventHandler(this.comboTri_SelectedIndexChanged);
            // 
            // radioGroupType
            // 
            this.radioGroupType.Enabled = false;
            this.radioGroupType.Location = new System.Drawing.Point(244, 404);
            this.radioGroupType.Margin = new System.Windows.Forms.Padding(1);
            this.radioGroupType.Name = "radioGroupType";
            this.radioGroupType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "GroundModel", true, null, "GroundModel"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Volume", true, null, "Volume")});
            this.radioGroupType.Properties.Padding = new System.Windows.Forms.Padding(2);
            this.radioGroupType.Size = new System.Drawing.Size(237, 30);
            this.radioGroupType.StyleController = this.layoutControl1;
            this.radioGroupType.TabIndex = 17;
            this.radioGroupType.SelectedIndexChanged += new System.EventHandler(this.radioGroupType_SelectedIndexChanged);
            // 
            // labelControlExtends
            // 
            this.labelControlExtends.Location = new System.Drawing.Point(5, 338);
            this.labelControlExtends.Name = "labelControlExtends";
            this.labelControlExtends.Size = new System.Drawing.Size(77, 14);
            this.labelControlExtends.StyleController = this.layoutControl1;
            this.labelControlExtends.TabIndex = 16;
            this.labelControlExtends.Text = "labelControlExtends";
            // 
            // checkScale
            // 
            this.checkScale.Location = new System.Drawing.Point(244, 382);
            this.checkScale.Name = "checkScale";
            this.checkScale.Properties.Caption = "Skalierung erlauben";
            this.checkScale.Size = new System.Drawing.Size(237, 18);
            this.checkScale.StyleController = this.layoutControl1;
            this.checkScale.TabIndex = 15;
            // 
            // comboMaterial
            // 
            this.comboMaterial.Enabled = false;
            this.comboMaterial.Location = new System.Drawing.Point(114, 85);
            this.comboMaterial.Name = "comboMaterial";
            this.comboMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboMaterial.Size = new System.Drawing.Size(367, 20);
            this.comboMaterial.StyleController = this.layoutControl1;
            this.comboMaterial.TabIndex = 14;
            this.comboMaterial.SelectedIndexChanged += new System.EventHandler(this.comboMaterial_SelectedIndexChanged);
            // 
            // checkSetOK
            // 
            this.checkSetOK.Location = new System.Drawing.Point(5, 382);
            this.checkSetOK.Name = "checkSetOK";
            this.checkSetOK.Properties.Caption = "neues Objekt in der Lage bewegen";
            this.checkSetOK.Size = new System.Drawing.Size(235, 18);
            this.checkSetOK.StyleController = this.layoutControl1;
            this.checkSetOK.TabIndex = 13;
            // 
            // ButZoomAll
            // 
            this.ButZoomAll.Location = new System.Drawing.Point(253, 5);
            this.ButZoomAll.Name = "ButZoomAll";
            this.ButZoomAll.Size = new System.Drawing.Size(228, 28);
            this.ButZoomAll.StyleController = this.layoutControl1;
            this.ButZoomAll.TabIndex = 12;
            this.ButZoomAll.Text = "Zoom All";
            this.ButZoomAll.ToolTip = "Alles anzeigen";
            this.ButZoomAll.Click += new System.EventHandler(this.ButZoomAll_Click);
            // 
            // butImport
            // 
            this.butImport.Location = new System.Drawing.Point(5, 5);
            this.butImport.Name = "butImport";
            this.butImport.Size = new System.Drawing.Size(244, 28);
            this.butImport.StyleController = this.layoutControl1;
            this.butImport.TabIndex = 11;
            this.butImport.Text = "Neu Importieren";
            this.butImport.ToolTip = "Neu anhand einer File- oder DB- Source";
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // comboSource
            // 
            this.comboSource.Location = new System.Drawing.Point(114, 37);
            this.comboSource.Name = "comboSource";
            this.comboSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSource.Properties.Items.AddRange(new object[] {
            "aus Model",
            "Catalog"});
            this.comboSource.Size = new System.Drawing.Size(367, 20);
            this.comboSource.StyleController = this.layoutControl1;
            this.comboSource.TabIndex = 10;
            this.comboSource.SelectedIndexChanged += new System.EventHandler(this.comboSource_SelectedIndexChanged);
            // 
            // butGM
            // 
            this.butGM.Enabled = false;
            this.butGM.Location = new System.Drawing.Point(244, 356);
            this.butGM.Name = "butGM";
            this.butGM.Size = new System.Drawing.Size(237, 22);
            this.butGM.StyleController = this.layoutControl1;
            this.butGM.TabIndex = 9;
            this.butGM.Text = "zum Projektknoten";
            this.butGM.Click += new System.EventHandler(this.butGM_Click);
            // 
            // butPosition
            // 
            this.butPosition.Enabled = false;
            this.butPosition.Location = new System.Drawing.Point(5, 356);
            this.butPosition.Name = "butPosition";
            this.butPosition.Size = new System.Drawing.Size(235, 22);
            this.butPosition.StyleController = this.layoutControl1;
            this.butPosition.TabIndex = 8;
            this.butPosition.Text = "Pos./Abmessungen";
            this.butPosition.Click += new System.EventHandler(this.butPosition_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(244, 462);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(237, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "Abbruch";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(5, 462);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(235, 22);
            this.butOK.StyleController = this.layoutControl1;
            this.butOK.TabIndex = 6;
            this.butOK.Text = "OK";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new System.Drawing.Point(5, 127);
            this.graphicControl2D1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.graphicControl2D1.Name = "graphicControl2D1";
            this.graphicControl2D1.Size = new System.Drawing.Size(476, 207);
            this.graphicControl2D1.TabIndex = 5;
            // 
            // comboVolumes
            // 
            this.comboVolumes.Location = new System.Drawing.Point(114, 61);
            this.comboVolumes.Name = "comboVolumes";
            this.comboVolumes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboVolumes.Size = new System.Drawing.Size(367, 20);
            this.comboVolumes.StyleController = this.layoutControl1;
            this.comboVolumes.TabIndex = 4;
            this.comboVolumes.SelectedIndexChanged += new System.EventHandler(this.comboVolumes_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem10,
            this.layoutControlItem4,
            this.layoutControlItem11,
            this.layoutControlItem9,
            this.layoutControlItem8,
            this.layoutControlItem3,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(486, 489);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboVolumes;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(164, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Vorhandene Modelle:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(97, 14);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butPosition;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 351);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(239, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butGM;
            this.layoutControlItem6.Location = new System.Drawing.Point(239, 351);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(241, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboSource;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem7.Text = "Quelle:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(97, 14);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkSetOK;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 377);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(239, 22);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.butCancel;
            this.layoutControlItem4.Location = new System.Drawing.Point(239, 457);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(241, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.comboMaterial;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem11.Text = "Material:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(97, 14);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.ButZoomAll;
            this.layoutControlItem9.Location = new System.Drawing.Point(248, 0);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(16, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(232, 32);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.butImport;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(16, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(248, 32);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.butOK;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 457);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(239, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkScale;
            this.layoutControlItem12.Location = new System.Drawing.Point(239, 377);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(241, 22);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.labelControlExtends;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 333);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(480, 18);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.radioGroupType;
            this.layoutControlItem14.Location = new System.Drawing.Point(239, 399);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(241, 34);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.comboTri;
            this.layoutControlItem15.Location = new System.Drawing.Point(239, 433);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(241, 24);
            this.layoutControlItem15.Text = "GroundModel";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem16.Control = this.checkEditTri;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 399);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(239, 34);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEditDeltaZ;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 433);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem17.Text = "Delta Z";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(97, 14);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.labelInfo;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(480, 18);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.graphicControl2D1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(480, 211);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xCtrlProxyVolume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlProxyVolume";
            this.Size = new System.Drawing.Size(486, 489);
            this.Load += new System.EventHandler(this.cCtrlProxyVolume_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDeltaZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSetOK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVolumes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private lorlaZa.graphicControl2D graphicControl2D1;
        private DevExpress.XtraEditors.ComboBoxEdit comboVolumes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton butGM;
        private DevExpress.XtraEditors.SimpleButton butPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton butImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton ButZoomAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.CheckEdit checkSetOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.ComboBoxEdit comboMaterial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkScale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.LabelControl labelControlExtends;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.ComboBoxEdit comboTri;
        private DevExpress.XtraEditors.RadioGroup radioGroupType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.CheckEdit checkEditTri;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.TextEdit textEditDeltaZ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.LabelControl labelInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    }
}
