namespace lorsaTra.Bauteile3D
{
    partial class xCtrlCelingPanel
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
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.buttonEditAbsolutZ = new DevExpress.XtraEditors.ButtonEdit();
            this.butCreateLines = new DevExpress.XtraEditors.SimpleButton();
            this.butDelSideBulge = new DevExpress.XtraEditors.SimpleButton();
            this.comboSideBulges = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butSideBulge = new DevExpress.XtraEditors.SimpleButton();
            this.butNew = new DevExpress.XtraEditors.SimpleButton();
            this.butDel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.comboObjects = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditMassTxtSub = new DevExpress.XtraEditors.TextEdit();
            this.textEditMassTxt = new DevExpress.XtraEditors.TextEdit();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butLV = new DevExpress.XtraEditors.SimpleButton();
            this.butQuantity = new DevExpress.XtraEditors.SimpleButton();
            this.butDelInstance = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxBulgeInstances = new DevExpress.XtraEditors.ListBoxControl();
            this.comboBoxMaterial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butPreview = new DevExpress.XtraEditors.SimpleButton();
            this.butSetBulgeOnPoints = new DevExpress.XtraEditors.SimpleButton();
            this.butClose = new DevExpress.XtraEditors.SimpleButton();
            this.butCreate = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxBulges = new DevExpress.XtraEditors.ListBoxControl();
            this.textPanelThickness = new DevExpress.XtraEditors.TextEdit();
            this.butSelBulge = new DevExpress.XtraEditors.SimpleButton();
            this.butCreateLine = new DevExpress.XtraEditors.SimpleButton();
            this.butPick = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.graphicControl2D1 = new lorlaZa.graphicControl2D();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAbsolutZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSideBulges.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboObjects.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMassTxtSub.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMassTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxBulgeInstances)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxBulges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPanelThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.buttonEditAbsolutZ);
            this.layoutControl1.Controls.Add(this.butCreateLines);
            this.layoutControl1.Controls.Add(this.butDelSideBulge);
            this.layoutControl1.Controls.Add(this.comboSideBulges);
            this.layoutControl1.Controls.Add(this.butSideBulge);
            this.layoutControl1.Controls.Add(this.butNew);
            this.layoutControl1.Controls.Add(this.butDel);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.comboObjects);
            this.layoutControl1.Controls.Add(this.textEditMassTxtSub);
            this.layoutControl1.Controls.Add(this.textEditMassTxt);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.butLV);
            this.layoutControl1.Controls.Add(this.butQuantity);
            this.layoutControl1.Controls.Add(this.butDelInstance);
            this.layoutControl1.Controls.Add(this.listBoxBulgeInstances);
            this.layoutControl1.Controls.Add(this.comboBoxMaterial);
            this.layoutControl1.Controls.Add(this.graphicControl2D1);
            this.layoutControl1.Controls.Add(this.butPreview);
            this.layoutControl1.Controls.Add(this.butSetBulgeOnPoints);
            this.layoutControl1.Controls.Add(this.butClose);
            this.layoutControl1.Controls.Add(this.butCreate);
            this.layoutControl1.Controls.Add(this.listBoxBulges);
            this.layoutControl1.Controls.Add(this.textPanelThickness);
            this.layoutControl1.Controls.Add(this.butSelBulge);
            this.layoutControl1.Controls.Add(this.butCreateLine);
            this.layoutControl1.Controls.Add(this.butPick);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(604, 265, 445, 482);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(396, 731);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // buttonEditAbsolutZ
            // 
            this.buttonEditAbsolutZ.Location = new System.Drawing.Point(120, 86);
            this.buttonEditAbsolutZ.Name = "buttonEditAbsolutZ";
            this.buttonEditAbsolutZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditAbsolutZ.Properties.Mask.EditMask = "n3";
            this.buttonEditAbsolutZ.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.buttonEditAbsolutZ.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.buttonEditAbsolutZ.Properties.MaskSettings.Set("mask", "n3");
            this.buttonEditAbsolutZ.Size = new System.Drawing.Size(68, 20);
            this.buttonEditAbsolutZ.StyleController = this.layoutControl1;
            this.buttonEditAbsolutZ.TabIndex = 36;
            this.buttonEditAbsolutZ.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditAbsolutZ_ButtonClick);
            // 
            // butCreateLines
            // 
            this.butCreateLines.Location = new System.Drawing.Point(285, 647);
            this.butCreateLines.Name = "butCreateLines";
            this.butCreateLines.Size = new System.Drawing.Size(100, 22);
            this.butCreateLines.StyleController = this.layoutControl1;
            this.butCreateLines.TabIndex = 35;
            this.butCreateLines.Text = "Kanten erstellen";
            this.butCreateLines.Click += new System.EventHandler(this.butCreateLines_Click);
            // 
            // butDelSideBulge
            // 
            this.butDelSideBulge.Location = new System.Drawing.Point(296, 186);
            this.butDelSideBulge.Name = "butDelSideBulge";
            this.butDelSideBulge.Size = new System.Drawing.Size(89, 22);
            this.butDelSideBulge.StyleController = this.layoutControl1;
            this.butDelSideBulge.TabIndex = 34;
            this.butDelSideBulge.Text = "Löschen";
            this.butDelSideBulge.Click += new System.EventHandler(this.butDelSideBulge_Click);
            // 
            // comboSideBulges
            // 
            this.comboSideBulges.Location = new System.Drawing.Point(120, 186);
            this.comboSideBulges.Name = "comboSideBulges";
            this.comboSideBulges.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSideBulges.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSideBulges.Size = new System.Drawing.Size(172, 20);
            this.comboSideBulges.StyleController = this.layoutControl1;
            this.comboSideBulges.TabIndex = 33;
            this.comboSideBulges.SelectedIndexChanged += new System.EventHandler(this.comboSideBulges_SelectedIndexChanged);
            // 
            // butSideBulge
            // 
            this.butSideBulge.Location = new System.Drawing.Point(192, 160);
            this.butSideBulge.Name = "butSideBulge";
            this.butSideBulge.Size = new System.Drawing.Size(193, 22);
            this.butSideBulge.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Seitliche Aufbuchtung";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Erstellt eine seitliche Aufbuchtung an einer Kante des Panels.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.butSideBulge.SuperTip = superToolTip1;
            this.butSideBulge.TabIndex = 32;
            this.butSideBulge.Text = "Seitliche Aufbuchtung";
            this.butSideBulge.Click += new System.EventHandler(this.butSideBulge_Click);
            // 
            // butNew
            // 
            this.butNew.Location = new System.Drawing.Point(273, 36);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(112, 22);
            this.butNew.StyleController = this.layoutControl1;
            this.butNew.TabIndex = 31;
            this.butNew.Text = "Neu";
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // butDel
            // 
            this.butDel.Location = new System.Drawing.Point(273, 10);
            this.butDel.Name = "butDel";
            this.butDel.Size = new System.Drawing.Size(112, 22);
            this.butDel.StyleController = this.layoutControl1;
            this.butDel.TabIndex = 30;
            this.butDel.Text = "Löschen";
            this.butDel.Click += new System.EventHandler(this.butDel_Click);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(120, 36);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(149, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 29;
            // 
            // comboObjects
            // 
            this.comboObjects.Location = new System.Drawing.Point(120, 10);
            this.comboObjects.Name = "comboObjects";
            this.comboObjects.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboObjects.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboObjects.Size = new System.Drawing.Size(149, 20);
            this.comboObjects.StyleController = this.layoutControl1;
            this.comboObjects.TabIndex = 28;
            this.comboObjects.SelectedIndexChanged += new System.EventHandler(this.comboObjects_SelectedIndexChanged);
            // 
            // textEditMassTxtSub
            // 
            this.textEditMassTxtSub.EditValue = "0,5";
            this.textEditMassTxtSub.Location = new System.Drawing.Point(301, 136);
            this.textEditMassTxtSub.Name = "textEditMassTxtSub";
            this.textEditMassTxtSub.Properties.Mask.BeepOnError = true;
            this.textEditMassTxtSub.Properties.Mask.EditMask = "n3";
            this.textEditMassTxtSub.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditMassTxtSub.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditMassTxtSub.Properties.MaskSettings.Set("mask", "n3");
            this.textEditMassTxtSub.Size = new System.Drawing.Size(84, 20);
            this.textEditMassTxtSub.StyleController = this.layoutControl1;
            this.textEditMassTxtSub.TabIndex = 27;
            this.textEditMassTxtSub.EditValueChanged += new System.EventHandler(this.textEditMassTxtSub_EditValueChanged);
            // 
            // textEditMassTxt
            // 
            this.textEditMassTxt.EditValue = "1";
            this.textEditMassTxt.Location = new System.Drawing.Point(120, 136);
            this.textEditMassTxt.Name = "textEditMassTxt";
            this.textEditMassTxt.Properties.Mask.BeepOnError = true;
            this.textEditMassTxt.Properties.Mask.EditMask = "n3";
            this.textEditMassTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditMassTxt.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditMassTxt.Properties.MaskSettings.Set("mask", "n3");
            this.textEditMassTxt.Size = new System.Drawing.Size(68, 20);
            this.textEditMassTxt.StyleController = this.layoutControl1;
            this.textEditMassTxt.TabIndex = 26;
            this.textEditMassTxt.EditValueChanged += new System.EventHandler(this.textEditMassTxt_EditValueChanged);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(182, 699);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(203, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 24;
            this.butCancel.Text = "Abbrechen";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butLV
            // 
            this.butLV.Location = new System.Drawing.Point(11, 673);
            this.butLV.Name = "butLV";
            this.butLV.Size = new System.Drawing.Size(167, 22);
            this.butLV.StyleController = this.layoutControl1;
            this.butLV.TabIndex = 22;
            this.butLV.Text = "LV";
            this.butLV.Click += new System.EventHandler(this.butLV_Click);
            // 
            // butQuantity
            // 
            this.butQuantity.Location = new System.Drawing.Point(182, 673);
            this.butQuantity.Name = "butQuantity";
            this.butQuantity.Size = new System.Drawing.Size(203, 22);
            this.butQuantity.StyleController = this.layoutControl1;
            this.butQuantity.TabIndex = 21;
            this.butQuantity.Text = "Menge für Formulare anzeigen";
            this.butQuantity.Click += new System.EventHandler(this.butQT_Click);
            // 
            // butDelInstance
            // 
            this.butDelInstance.Location = new System.Drawing.Point(189, 427);
            this.butDelInstance.Name = "butDelInstance";
            this.butDelInstance.Size = new System.Drawing.Size(196, 26);
            this.butDelInstance.StyleController = this.layoutControl1;
            this.butDelInstance.TabIndex = 20;
            this.butDelInstance.Text = "Entfernen";
            this.butDelInstance.Click += new System.EventHandler(this.butDelInstance_Click);
            // 
            // listBoxBulgeInstances
            // 
            this.listBoxBulgeInstances.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxBulgeInstances.Location = new System.Drawing.Point(11, 457);
            this.listBoxBulgeInstances.Name = "listBoxBulgeInstances";
            this.listBoxBulgeInstances.Size = new System.Drawing.Size(374, 186);
            this.listBoxBulgeInstances.StyleController = this.layoutControl1;
            this.listBoxBulgeInstances.TabIndex = 19;
            this.listBoxBulgeInstances.SelectedIndexChanged += new System.EventHandler(this.listBoxBulgeInstances_SelectedIndexChanged);
            // 
            // comboBoxMaterial
            // 
            this.comboBoxMaterial.Location = new System.Drawing.Point(120, 62);
            this.comboBoxMaterial.Name = "comboBoxMaterial";
            this.comboBoxMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxMaterial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxMaterial.Size = new System.Drawing.Size(265, 20);
            this.comboBoxMaterial.StyleController = this.layoutControl1;
            this.comboBoxMaterial.TabIndex = 18;
            this.comboBoxMaterial.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaterial_SelectedIndexChanged);
            // 
            // butPreview
            // 
            this.butPreview.Location = new System.Drawing.Point(11, 647);
            this.butPreview.Name = "butPreview";
            this.butPreview.Size = new System.Drawing.Size(167, 22);
            this.butPreview.StyleController = this.layoutControl1;
            this.butPreview.TabIndex = 14;
            this.butPreview.Text = "Vorschau";
            this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
            // 
            // butSetBulgeOnPoints
            // 
            this.butSetBulgeOnPoints.Location = new System.Drawing.Point(11, 427);
            this.butSetBulgeOnPoints.Name = "butSetBulgeOnPoints";
            this.butSetBulgeOnPoints.Size = new System.Drawing.Size(174, 26);
            this.butSetBulgeOnPoints.StyleController = this.layoutControl1;
            this.butSetBulgeOnPoints.TabIndex = 13;
            this.butSetBulgeOnPoints.Text = "Aufbuchtung auf Punkte setzen";
            this.butSetBulgeOnPoints.Click += new System.EventHandler(this.butSetBulgeOnPoints_Click);
            // 
            // butClose
            // 
            this.butClose.Location = new System.Drawing.Point(11, 699);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(167, 22);
            this.butClose.StyleController = this.layoutControl1;
            this.butClose.TabIndex = 12;
            this.butClose.Text = "Übernehmen";
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // butCreate
            // 
            this.butCreate.Location = new System.Drawing.Point(182, 647);
            this.butCreate.Name = "butCreate";
            this.butCreate.Size = new System.Drawing.Size(99, 22);
            this.butCreate.StyleController = this.layoutControl1;
            this.butCreate.TabIndex = 11;
            this.butCreate.Text = "Volumen erstellen";
            this.butCreate.Click += new System.EventHandler(this.butCreate_Click);
            // 
            // listBoxBulges
            // 
            this.listBoxBulges.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxBulges.Location = new System.Drawing.Point(11, 212);
            this.listBoxBulges.Name = "listBoxBulges";
            this.listBoxBulges.Size = new System.Drawing.Size(374, 93);
            this.listBoxBulges.StyleController = this.layoutControl1;
            this.listBoxBulges.TabIndex = 10;
            this.listBoxBulges.SelectedIndexChanged += new System.EventHandler(this.listBoxBulges_SelectedIndexChanged);
            // 
            // textPanelThickness
            // 
            this.textPanelThickness.EditValue = "0,2";
            this.textPanelThickness.Location = new System.Drawing.Point(301, 86);
            this.textPanelThickness.Name = "textPanelThickness";
            this.textPanelThickness.Size = new System.Drawing.Size(84, 20);
            this.textPanelThickness.StyleController = this.layoutControl1;
            this.textPanelThickness.TabIndex = 9;
            this.textPanelThickness.EditValueChanged += new System.EventHandler(this.textPanelThickness_EditValueChanged);
            // 
            // butSelBulge
            // 
            this.butSelBulge.Location = new System.Drawing.Point(11, 160);
            this.butSelBulge.Name = "butSelBulge";
            this.butSelBulge.Size = new System.Drawing.Size(177, 22);
            this.butSelBulge.StyleController = this.layoutControl1;
            toolTipTitleItem2.Text = "Aufbuchtung erstellen";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Erstellt eine Aufbuchtung innerhalb des Panels.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.butSelBulge.SuperTip = superToolTip2;
            this.butSelBulge.TabIndex = 8;
            this.butSelBulge.Text = "Aufbuchtung erstellen";
            this.butSelBulge.Click += new System.EventHandler(this.butSelBulge_Click);
            // 
            // butCreateLine
            // 
            this.butCreateLine.Location = new System.Drawing.Point(192, 110);
            this.butCreateLine.Name = "butCreateLine";
            this.butCreateLine.Size = new System.Drawing.Size(193, 22);
            this.butCreateLine.StyleController = this.layoutControl1;
            this.butCreateLine.TabIndex = 5;
            this.butCreateLine.Text = "Outline erstellen";
            this.butCreateLine.Click += new System.EventHandler(this.butCreateLine_Click);
            // 
            // butPick
            // 
            this.butPick.Location = new System.Drawing.Point(11, 110);
            this.butPick.Name = "butPick";
            this.butPick.Size = new System.Drawing.Size(177, 22);
            this.butPick.StyleController = this.layoutControl1;
            this.butPick.TabIndex = 4;
            this.butPick.Text = "Linie wählen";
            this.butPick.Click += new System.EventHandler(this.butPick_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.layoutControlItem14,
            this.layoutControlItem17,
            this.layoutControlItem16,
            this.layoutControlItem12,
            this.layoutControlItem10,
            this.layoutControlItem15,
            this.layoutControlItem19,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem13,
            this.layoutControlItem18,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(396, 731);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butSelBulge;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(181, 26);
            this.layoutControlItem5.Text = "Aufbuchtung";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textPanelThickness;
            this.layoutControlItem6.Location = new System.Drawing.Point(181, 76);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem6.Text = "Dicke:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.listBoxBulges;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 202);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(54, 4);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(378, 97);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.butClose;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 689);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(171, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.butPreview;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 637);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(171, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboBoxMaterial;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem4.Text = "Material:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.butPick;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(181, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.butCreateLine;
            this.layoutControlItem2.Location = new System.Drawing.Point(181, 100);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(197, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.butCreate;
            this.layoutControlItem8.Location = new System.Drawing.Point(171, 637);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(103, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.listBoxBulgeInstances;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 447);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(54, 4);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(378, 190);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.butLV;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 663);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(171, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.butQuantity;
            this.layoutControlItem16.Location = new System.Drawing.Point(171, 663);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(207, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.butSetBulgeOnPoints;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 417);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(126, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(178, 30);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.butDelInstance;
            this.layoutControlItem15.Location = new System.Drawing.Point(178, 417);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(52, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(200, 30);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.butCancel;
            this.layoutControlItem19.Location = new System.Drawing.Point(171, 689);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(207, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textEditMassTxt;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(181, 24);
            this.layoutControlItem21.Text = "Maßtext:";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textEditMassTxtSub;
            this.layoutControlItem22.Location = new System.Drawing.Point(181, 126);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem22.Text = "Maßtext Detail:";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.comboObjects;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(262, 26);
            this.layoutControlItem13.Text = "Bauteile:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEditName;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(262, 26);
            this.layoutControlItem18.Text = "Name:";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.butDel;
            this.layoutControlItem23.Location = new System.Drawing.Point(262, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.butNew;
            this.layoutControlItem24.Location = new System.Drawing.Point(262, 26);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.butSideBulge;
            this.layoutControlItem25.Location = new System.Drawing.Point(181, 150);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(197, 26);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.comboSideBulges;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 176);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(285, 26);
            this.layoutControlItem26.Text = "Seitl. Aufbuchtungen:";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.butDelSideBulge;
            this.layoutControlItem27.Location = new System.Drawing.Point(285, 176);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(93, 26);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.butCreateLines;
            this.layoutControlItem28.Location = new System.Drawing.Point(274, 637);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(104, 26);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.buttonEditAbsolutZ;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(181, 24);
            this.layoutControlItem3.Text = "Höhe absolut:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(99, 13);
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new System.Drawing.Point(11, 309);
            this.graphicControl2D1.Margin = new System.Windows.Forms.Padding(4);
            this.graphicControl2D1.Name = "graphicControl2D1";
            this.graphicControl2D1.Size = new System.Drawing.Size(374, 114);
            this.graphicControl2D1.TabIndex = 15;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.graphicControl2D1;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 299);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(89, 19);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(378, 118);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // xCtrlCelingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlCelingPanel";
            this.Size = new System.Drawing.Size(396, 731);
            this.Load += new System.EventHandler(this.xCtrlCelingPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAbsolutZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSideBulges.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboObjects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMassTxtSub.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMassTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxBulgeInstances)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxBulges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPanelThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butSelBulge;
        private DevExpress.XtraEditors.SimpleButton butCreateLine;
        private DevExpress.XtraEditors.SimpleButton butPick;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton butClose;
        private DevExpress.XtraEditors.SimpleButton butCreate;
        private DevExpress.XtraEditors.ListBoxControl listBoxBulges;
        private DevExpress.XtraEditors.TextEdit textPanelThickness;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton butPreview;
        private DevExpress.XtraEditors.SimpleButton butSetBulgeOnPoints;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private lorlaZa.graphicControl2D graphicControl2D1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxMaterial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton butDelInstance;
        private DevExpress.XtraEditors.ListBoxControl listBoxBulgeInstances;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton butQuantity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton butLV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.TextEdit textEditMassTxtSub;
        private DevExpress.XtraEditors.TextEdit textEditMassTxt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.ComboBoxEdit comboObjects;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton butDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.SimpleButton butNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.SimpleButton butSideBulge;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.SimpleButton butDelSideBulge;
        private DevExpress.XtraEditors.ComboBoxEdit comboSideBulges;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.SimpleButton butCreateLines;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.ButtonEdit buttonEditAbsolutZ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
