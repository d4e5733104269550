namespace lorsaTra
{
  partial class xCtrlPavement3D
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
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// </summary>
    private void InitializeComponent()
    {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.butGM = new DevExpress.XtraEditors.SimpleButton();
      this.butCreate = new DevExpress.XtraEditors.SimpleButton();
      this.xctrlKonstruktionLinienzugAendernKlein1 = new lorsaTra.Basis.xctrlKonstruktionLinienzugAendernKlein();
      this.labelCalculationStatus = new DevExpress.XtraEditors.LabelControl();
      this.butCrossProfile = new DevExpress.XtraEditors.SimpleButton();
      this.checkLineGroup = new DevExpress.XtraEditors.CheckEdit();
      this.checkVolumes = new DevExpress.XtraEditors.CheckEdit();
      this.xtraTabControlSub = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
      this.xCtrlPavement3DTracks1 = new xCtrlPavement3DRoutes();
      this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
      this.xCtrlPavement3DBreaklines1 = new lorsaTra.Bauteile3D.xCtrlPavement3DBreaklines();
      this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
      this.xCtrlPAvement3DHoles1 = new lorsaTra.Bauteile3D.xCtrlPAvement3DHoles();
      this.butGap = new DevExpress.XtraEditors.SimpleButton();
      this.textEditName = new DevExpress.XtraEditors.TextEdit();
      this.butPreview = new DevExpress.XtraEditors.SimpleButton();
      this.butCal = new DevExpress.XtraEditors.SimpleButton();
      this.butEdit = new DevExpress.XtraEditors.SimpleButton();
      this.listBoxPrimaryLines = new DevExpress.XtraEditors.ListBoxControl();
      this.butClose = new DevExpress.XtraEditors.SimpleButton();
      this.butSave = new DevExpress.XtraEditors.SimpleButton();
      this.butDel = new DevExpress.XtraEditors.SimpleButton();
      this.butAdd = new DevExpress.XtraEditors.SimpleButton();
      this.comboLayerDef = new DevExpress.XtraEditors.ComboBoxEdit();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutGroupMeta = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lci_butCreate = new DevExpress.XtraLayout.LayoutControlItem();
      this.lci_butGM = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlLineList = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlLineEdit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkLineGroup.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkVolumes.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSub)).BeginInit();
      this.xtraTabControlSub.SuspendLayout();
      this.xtraTabPage1.SuspendLayout();
      this.xtraTabPage2.SuspendLayout();
      this.xtraTabPage3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.listBoxPrimaryLines)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboLayerDef.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutGroupMeta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lci_butCreate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lci_butGM)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlLineList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlLineEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.butGM);
      this.layoutControl1.Controls.Add(this.butCreate);
      this.layoutControl1.Controls.Add(this.xctrlKonstruktionLinienzugAendernKlein1);
      this.layoutControl1.Controls.Add(this.labelCalculationStatus);
      this.layoutControl1.Controls.Add(this.butCrossProfile);
      this.layoutControl1.Controls.Add(this.checkLineGroup);
      this.layoutControl1.Controls.Add(this.checkVolumes);
      this.layoutControl1.Controls.Add(this.xtraTabControlSub);
      this.layoutControl1.Controls.Add(this.butGap);
      this.layoutControl1.Controls.Add(this.textEditName);
      this.layoutControl1.Controls.Add(this.butPreview);
      this.layoutControl1.Controls.Add(this.butCal);
      this.layoutControl1.Controls.Add(this.butEdit);
      this.layoutControl1.Controls.Add(this.listBoxPrimaryLines);
      this.layoutControl1.Controls.Add(this.butClose);
      this.layoutControl1.Controls.Add(this.butSave);
      this.layoutControl1.Controls.Add(this.butDel);
      this.layoutControl1.Controls.Add(this.butAdd);
      this.layoutControl1.Controls.Add(this.comboLayerDef);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(349, 694);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // butGM
      // 
      this.butGM.Appearance.ForeColor = System.Drawing.Color.Red;
      this.butGM.Appearance.Options.UseForeColor = true;
      this.butGM.Location = new System.Drawing.Point(176, 86);
      this.butGM.Name = "butGM";
      this.butGM.Size = new System.Drawing.Size(156, 22);
      this.butGM.StyleController = this.layoutControl1;
      this.butGM.TabIndex = 35;
      this.butGM.Text = "";
      this.butGM.Click += new System.EventHandler(this.butGM_Click);
      // 
      // butCreate
      // 
      this.butCreate.Appearance.ForeColor = System.Drawing.Color.Red;
      this.butCreate.Appearance.Options.UseForeColor = true;
      this.butCreate.Location = new System.Drawing.Point(17, 86);
      this.butCreate.Name = "butCreate";
      this.butCreate.Size = new System.Drawing.Size(155, 22);
      this.butCreate.StyleController = this.layoutControl1;
      this.butCreate.TabIndex = 34;
      this.butCreate.Text = "";
      this.butCreate.Click += new System.EventHandler(this.butCreate_Click);
      // 
      // xctrlKonstruktionLinienzugAendernKlein1
      // 
      this.xctrlKonstruktionLinienzugAendernKlein1.Location = new System.Drawing.Point(17, 195);
      this.xctrlKonstruktionLinienzugAendernKlein1.Name = "xctrlKonstruktionLinienzugAendernKlein1";
      this.xctrlKonstruktionLinienzugAendernKlein1.Size = new System.Drawing.Size(315, 144);
      this.xctrlKonstruktionLinienzugAendernKlein1.TabIndex = 33;
      // 
      // labelCalculationStatus
      // 
      this.labelCalculationStatus.Location = new System.Drawing.Point(12, 617);
      this.labelCalculationStatus.Name = "labelCalculationStatus";
      this.labelCalculationStatus.Size = new System.Drawing.Size(4, 13);
      this.labelCalculationStatus.StyleController = this.layoutControl1;
      this.labelCalculationStatus.TabIndex = 32;
      this.labelCalculationStatus.Text = localization.Bauteile3D.ESC.StringTable.ERROR_CAPTION_MISSED;
      // 
      // butCrossProfile
      // 
      this.butCrossProfile.Enabled = false;
      this.butCrossProfile.Location = new System.Drawing.Point(176, 634);
      this.butCrossProfile.Name = "butCrossProfile";
      this.butCrossProfile.Size = new System.Drawing.Size(78, 22);
      this.butCrossProfile.StyleController = this.layoutControl1;
      this.butCrossProfile.TabIndex = 31;
      this.butCrossProfile.Text = "";
      this.butCrossProfile.Click += new System.EventHandler(this.butCrossProfile_Click);
      // 
      // checkLineGroup
      // 
      this.checkLineGroup.Location = new System.Drawing.Point(176, 593);
      this.checkLineGroup.Name = "checkLineGroup";
      this.checkLineGroup.Properties.Caption = "";
      this.checkLineGroup.Size = new System.Drawing.Size(161, 20);
      this.checkLineGroup.StyleController = this.layoutControl1;
      this.checkLineGroup.TabIndex = 30;
      this.checkLineGroup.CheckedChanged += new System.EventHandler(this.checkLineGroup_CheckedChanged);
      // 
      // checkVolumes
      // 
      this.checkVolumes.EditValue = true;
      this.checkVolumes.Location = new System.Drawing.Point(12, 593);
      this.checkVolumes.Name = "checkVolumes";
      this.checkVolumes.Properties.Caption = "";
      this.checkVolumes.Size = new System.Drawing.Size(160, 20);
      this.checkVolumes.StyleController = this.layoutControl1;
      this.checkVolumes.TabIndex = 29;
      this.checkVolumes.CheckedChanged += new System.EventHandler(this.checkVolumes_CheckedChanged);
      // 
      // xtraTabControlSub
      // 
      this.xtraTabControlSub.Enabled = false;
      this.xtraTabControlSub.Location = new System.Drawing.Point(12, 420);
      this.xtraTabControlSub.Name = "xtraTabControlSub";
      this.xtraTabControlSub.SelectedTabPage = this.xtraTabPage1;
      this.xtraTabControlSub.Size = new System.Drawing.Size(325, 159);
      this.xtraTabControlSub.TabIndex = 26;
      this.xtraTabControlSub.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
      // 
      // xtraTabPage1
      // 
      this.xtraTabPage1.Controls.Add(this.xCtrlPavement3DTracks1);
      this.xtraTabPage1.Name = "xtraTabPage1";
      this.xtraTabPage1.Size = new System.Drawing.Size(323, 134);
      this.xtraTabPage1.Text = "";
      // 
      // xCtrlPavement3DTracks1
      // 
      this.xCtrlPavement3DTracks1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xCtrlPavement3DTracks1.Location = new System.Drawing.Point(0, 0);
      this.xCtrlPavement3DTracks1.Name = "xCtrlPavement3DTracks1";
      this.xCtrlPavement3DTracks1.Size = new System.Drawing.Size(323, 134);
      this.xCtrlPavement3DTracks1.TabIndex = 0;
      // 
      // xtraTabPage2
      // 
      this.xtraTabPage2.Controls.Add(this.xCtrlPavement3DBreaklines1);
      this.xtraTabPage2.Name = "xtraTabPage2";
      this.xtraTabPage2.Size = new System.Drawing.Size(323, 170);
      this.xtraTabPage2.Text = "";
      // 
      // xCtrlPavement3DBreaklines1
      // 
      this.xCtrlPavement3DBreaklines1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xCtrlPavement3DBreaklines1.Location = new System.Drawing.Point(0, 0);
      this.xCtrlPavement3DBreaklines1.Name = "xCtrlPavement3DBreaklines1";
      this.xCtrlPavement3DBreaklines1.Size = new System.Drawing.Size(323, 170);
      this.xCtrlPavement3DBreaklines1.TabIndex = 0;
      // 
      // xtraTabPage3
      // 
      this.xtraTabPage3.Controls.Add(this.xCtrlPAvement3DHoles1);
      this.xtraTabPage3.Name = "xtraTabPage3";
      this.xtraTabPage3.Size = new System.Drawing.Size(323, 170);
      this.xtraTabPage3.Text = "";
      // 
      // xCtrlPAvement3DHoles1
      // 
      this.xCtrlPAvement3DHoles1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xCtrlPAvement3DHoles1.Location = new System.Drawing.Point(0, 0);
      this.xCtrlPAvement3DHoles1.Name = "xCtrlPAvement3DHoles1";
      this.xCtrlPAvement3DHoles1.Size = new System.Drawing.Size(323, 170);
      this.xCtrlPAvement3DHoles1.TabIndex = 0;
      // 
      // butGap
      // 
      this.butGap.Location = new System.Drawing.Point(176, 169);
      this.butGap.Name = "butGap";
      this.butGap.Size = new System.Drawing.Size(156, 22);
      this.butGap.StyleController = this.layoutControl1;
      this.butGap.TabIndex = 24;
      this.butGap.Text = "";
      this.butGap.Click += new System.EventHandler(this.butGap_Click);
      // 
      // textEditName
      // 
      this.textEditName.EditValue = "";
      this.textEditName.Location = new System.Drawing.Point(95, 38);
      this.textEditName.Name = "textEditName";
      this.textEditName.Size = new System.Drawing.Size(237, 20);
      this.textEditName.StyleController = this.layoutControl1;
      this.textEditName.TabIndex = 19;
      this.textEditName.EditValueChanged += new System.EventHandler(this.textEditName_EditValueChanged);
      // 
      // butPreview
      // 
      this.butPreview.Enabled = false;
      this.butPreview.Location = new System.Drawing.Point(258, 634);
      this.butPreview.Name = "butPreview";
      this.butPreview.Size = new System.Drawing.Size(79, 22);
      this.butPreview.StyleController = this.layoutControl1;
      this.butPreview.TabIndex = 18;
      this.butPreview.Text = "";
      this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
      // 
      // butCal
      // 
      this.butCal.Enabled = false;
      this.butCal.Location = new System.Drawing.Point(12, 634);
      this.butCal.Name = "butCal";
      this.butCal.Size = new System.Drawing.Size(160, 22);
      this.butCal.StyleController = this.layoutControl1;
      this.butCal.TabIndex = 17;
      this.butCal.Text = "";
      this.butCal.Click += new System.EventHandler(this.butCal_Click);
      // 
      // butEdit
      // 
      this.butEdit.Location = new System.Drawing.Point(17, 169);
      this.butEdit.Name = "butEdit";
      this.butEdit.Size = new System.Drawing.Size(155, 22);
      this.butEdit.StyleController = this.layoutControl1;
      this.butEdit.TabIndex = 12;
      this.butEdit.Text = "";
      this.butEdit.Click += new System.EventHandler(this.butEdit_Click);
      // 
      // listBoxPrimaryLines
      // 
      this.listBoxPrimaryLines.Location = new System.Drawing.Point(17, 343);
      this.listBoxPrimaryLines.Name = "listBoxPrimaryLines";
      this.listBoxPrimaryLines.Size = new System.Drawing.Size(315, 68);
      this.listBoxPrimaryLines.StyleController = this.layoutControl1;
      this.listBoxPrimaryLines.TabIndex = 11;
      this.listBoxPrimaryLines.SelectedIndexChanged += new System.EventHandler(this.listBoxPrimaryLines_SelectedIndexChanged);
      this.listBoxPrimaryLines.Click += new System.EventHandler(this.listBoxPrimaryLines_Click);
      // 
      // butClose
      // 
      this.butClose.Location = new System.Drawing.Point(176, 660);
      this.butClose.Name = "butClose";
      this.butClose.Size = new System.Drawing.Size(161, 22);
      this.butClose.StyleController = this.layoutControl1;
      this.butClose.TabIndex = 9;
      this.butClose.Text = "";
      this.butClose.Click += new System.EventHandler(this.butClose_Click);
      // 
      // butSave
      // 
      this.butSave.Enabled = false;
      this.butSave.Location = new System.Drawing.Point(12, 660);
      this.butSave.Name = "butSave";
      this.butSave.Size = new System.Drawing.Size(160, 22);
      this.butSave.StyleController = this.layoutControl1;
      this.butSave.TabIndex = 8;
      this.butSave.Text = localization.LocalInterface.StringTable.OK;
      this.butSave.Click += new System.EventHandler(this.butSave_Click);
      // 
      // butDel
      // 
      this.butDel.Location = new System.Drawing.Point(176, 143);
      this.butDel.Name = "butDel";
      this.butDel.Size = new System.Drawing.Size(156, 22);
      this.butDel.StyleController = this.layoutControl1;
      this.butDel.TabIndex = 6;
      this.butDel.Text = "";
      this.butDel.Click += new System.EventHandler(this.butDel_Click);
      // 
      // butAdd
      // 
      this.butAdd.Location = new System.Drawing.Point(17, 143);
      this.butAdd.Name = "butAdd";
      this.butAdd.Size = new System.Drawing.Size(155, 22);
      this.butAdd.StyleController = this.layoutControl1;
      this.butAdd.TabIndex = 5;
      this.butAdd.Text = "";
      this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
      // 
      // comboLayerDef
      // 
      this.comboLayerDef.Location = new System.Drawing.Point(95, 62);
      this.comboLayerDef.Name = "comboLayerDef";
      this.comboLayerDef.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboLayerDef.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboLayerDef.Size = new System.Drawing.Size(237, 20);
      this.comboLayerDef.StyleController = this.layoutControl1;
      this.comboLayerDef.TabIndex = 4;
      this.comboLayerDef.SelectedIndexChanged += new System.EventHandler(this.comboLayerDef_SelectedIndexChanged);
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem9,
            this.emptySpaceItem1,
            this.layoutGroupMeta,
            this.layoutControlGroupMain,
            this.layoutControlItem12,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem20});
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(349, 694);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.butSave;
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 648);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(164, 26);
      this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem5.TextVisible = false;
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.butClose;
      this.layoutControlItem6.Location = new System.Drawing.Point(164, 648);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(165, 26);
      this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem6.TextVisible = false;
      // 
      // layoutControlItem13
      // 
      this.layoutControlItem13.Control = this.butCal;
      this.layoutControlItem13.Location = new System.Drawing.Point(0, 622);
      this.layoutControlItem13.Name = "layoutControlItem13";
      this.layoutControlItem13.Size = new System.Drawing.Size(164, 26);
      this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem13.TextVisible = false;
      // 
      // layoutControlItem14
      // 
      this.layoutControlItem14.Control = this.butPreview;
      this.layoutControlItem14.Location = new System.Drawing.Point(246, 622);
      this.layoutControlItem14.Name = "layoutControlItem14";
      this.layoutControlItem14.Size = new System.Drawing.Size(83, 26);
      this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem14.TextVisible = false;
      // 
      // layoutControlItem9
      // 
      this.layoutControlItem9.Control = this.xtraTabControlSub;
      this.layoutControlItem9.Location = new System.Drawing.Point(0, 408);
      this.layoutControlItem9.Name = "layoutControlItem9";
      this.layoutControlItem9.Size = new System.Drawing.Size(329, 163);
      this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem9.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 571);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(329, 10);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutGroupMeta
      // 
      this.layoutGroupMeta.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.lci_butCreate,
            this.lci_butGM});
      this.layoutGroupMeta.Location = new System.Drawing.Point(0, 0);
      this.layoutGroupMeta.Name = "layoutGroupMeta";
      this.layoutGroupMeta.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutGroupMeta.Size = new System.Drawing.Size(329, 105);
      this.layoutGroupMeta.Text = "";
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.textEditName;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(319, 24);
      this.layoutControlItem4.Text = "";
      this.layoutControlItem4.TextSize = new System.Drawing.Size(66, 13);
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.comboLayerDef;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(319, 24);
      this.layoutControlItem1.Text = "";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(66, 13);
      // 
      // lci_butCreate
      // 
      this.lci_butCreate.Control = this.butCreate;
      this.lci_butCreate.Location = new System.Drawing.Point(0, 48);
      this.lci_butCreate.Name = "lci_butCreate";
      this.lci_butCreate.Size = new System.Drawing.Size(159, 26);
      this.lci_butCreate.TextSize = new System.Drawing.Size(0, 0);
      this.lci_butCreate.TextVisible = false;
      this.lci_butCreate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // lci_butGM
      // 
      this.lci_butGM.Control = this.butGM;
      this.lci_butGM.Location = new System.Drawing.Point(159, 48);
      this.lci_butGM.Name = "lci_butGM";
      this.lci_butGM.Size = new System.Drawing.Size(160, 26);
      this.lci_butGM.TextSize = new System.Drawing.Size(0, 0);
      this.lci_butGM.TextVisible = false;
      this.lci_butGM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // layoutControlGroupMain
      // 
      this.layoutControlGroupMain.Enabled = false;
      this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem19,
            this.layoutControlItem3,
            this.layoutControlItem8,
            this.layoutControlLineList,
            this.layoutControlLineEdit});
      this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 105);
      this.layoutControlGroupMain.Name = "layoutControlGroupMain";
      this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroupMain.Size = new System.Drawing.Size(329, 303);
      this.layoutControlGroupMain.Text = "";
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.butAdd;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(159, 26);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlItem19
      // 
      this.layoutControlItem19.Control = this.butGap;
      this.layoutControlItem19.Location = new System.Drawing.Point(159, 26);
      this.layoutControlItem19.Name = "layoutControlItem19";
      this.layoutControlItem19.Size = new System.Drawing.Size(160, 26);
      this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem19.TextVisible = false;
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.butDel;
      this.layoutControlItem3.Location = new System.Drawing.Point(159, 0);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(160, 26);
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // 
      // layoutControlItem8
      // 
      this.layoutControlItem8.Control = this.butEdit;
      this.layoutControlItem8.Location = new System.Drawing.Point(0, 26);
      this.layoutControlItem8.Name = "layoutControlItem8";
      this.layoutControlItem8.Size = new System.Drawing.Size(159, 26);
      this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem8.TextVisible = false;
      // 
      // layoutControlLineList
      // 
      this.layoutControlLineList.Control = this.listBoxPrimaryLines;
      this.layoutControlLineList.Location = new System.Drawing.Point(0, 200);
      this.layoutControlLineList.Name = "layoutControlLineList";
      this.layoutControlLineList.Size = new System.Drawing.Size(319, 72);
      this.layoutControlLineList.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlLineList.TextVisible = false;
      // 
      // layoutControlLineEdit
      // 
      this.layoutControlLineEdit.Control = this.xctrlKonstruktionLinienzugAendernKlein1;
      this.layoutControlLineEdit.Location = new System.Drawing.Point(0, 52);
      this.layoutControlLineEdit.Name = "layoutControlLineEdit";
      this.layoutControlLineEdit.Size = new System.Drawing.Size(319, 148);
      this.layoutControlLineEdit.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlLineEdit.TextVisible = false;
      this.layoutControlLineEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // layoutControlItem12
      // 
      this.layoutControlItem12.Control = this.checkVolumes;
      this.layoutControlItem12.Location = new System.Drawing.Point(0, 581);
      this.layoutControlItem12.Name = "layoutControlItem12";
      this.layoutControlItem12.Size = new System.Drawing.Size(164, 24);
      this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem12.TextVisible = false;
      // 
      // layoutControlItem17
      // 
      this.layoutControlItem17.Control = this.checkLineGroup;
      this.layoutControlItem17.Location = new System.Drawing.Point(164, 581);
      this.layoutControlItem17.Name = "layoutControlItem17";
      this.layoutControlItem17.Size = new System.Drawing.Size(165, 24);
      this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem17.TextVisible = false;
      // 
      // layoutControlItem18
      // 
      this.layoutControlItem18.Control = this.butCrossProfile;
      this.layoutControlItem18.Location = new System.Drawing.Point(164, 622);
      this.layoutControlItem18.Name = "layoutControlItem18";
      this.layoutControlItem18.Size = new System.Drawing.Size(82, 26);
      this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem18.TextVisible = false;
      // 
      // layoutControlItem20
      // 
      this.layoutControlItem20.Control = this.labelCalculationStatus;
      this.layoutControlItem20.Location = new System.Drawing.Point(0, 605);
      this.layoutControlItem20.Name = "layoutControlItem20";
      this.layoutControlItem20.Size = new System.Drawing.Size(329, 17);
      this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem20.TextVisible = false;
      // 
      // xCtrlPavement3D
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = "xCtrlPavement3D";
      this.Size = new System.Drawing.Size(349, 694);
      this.Load += new System.EventHandler(this.xCtrlPavemet3D_Load);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkLineGroup.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkVolumes.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSub)).EndInit();
      this.xtraTabControlSub.ResumeLayout(false);
      this.xtraTabPage1.ResumeLayout(false);
      this.xtraTabPage2.ResumeLayout(false);
      this.xtraTabPage3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.listBoxPrimaryLines)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboLayerDef.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutGroupMeta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lci_butCreate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lci_butGM)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlLineList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlLineEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.ComboBoxEdit comboLayerDef;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.ListBoxControl listBoxPrimaryLines;
    private DevExpress.XtraEditors.SimpleButton butClose;
    private DevExpress.XtraEditors.SimpleButton butSave;
    private DevExpress.XtraEditors.SimpleButton butDel;
    private DevExpress.XtraEditors.SimpleButton butAdd;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlLineList;
    private DevExpress.XtraEditors.SimpleButton butEdit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraEditors.SimpleButton butPreview;
    private DevExpress.XtraEditors.SimpleButton butCal;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    private DevExpress.XtraEditors.TextEdit textEditName;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraEditors.SimpleButton butGap;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
    private DevExpress.XtraTab.XtraTabControl xtraTabControlSub;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private lorsaTra.Bauteile3D.xCtrlPavement3DBreaklines xCtrlPavement3DBreaklines1;
    private xCtrlPavement3DRoutes xCtrlPavement3DTracks1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutGroupMeta;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
    private lorsaTra.Bauteile3D.xCtrlPAvement3DHoles xCtrlPAvement3DHoles1;
    private DevExpress.XtraEditors.CheckEdit checkLineGroup;
    private DevExpress.XtraEditors.CheckEdit checkVolumes;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    private DevExpress.XtraEditors.SimpleButton butCrossProfile;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    private DevExpress.XtraEditors.LabelControl labelCalculationStatus;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    private lorsaTra.Basis.xctrlKonstruktionLinienzugAendernKlein xctrlKonstruktionLinienzugAendernKlein1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlLineEdit;
    private DevExpress.XtraEditors.SimpleButton butCreate;
    private DevExpress.XtraLayout.LayoutControlItem lci_butCreate;
    private DevExpress.XtraEditors.SimpleButton butGM;
    private DevExpress.XtraLayout.LayoutControlItem lci_butGM;
  }
}
