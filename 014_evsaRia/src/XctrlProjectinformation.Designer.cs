namespace evsaRia
{
    partial class XctrlProjectinformation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XctrlProjectinformation));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.layoutControlProjectinformation = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.buttonEditAnouriProjectName = new DevExpress.XtraEditors.ButtonEdit();
            this.spinEditPreDecimalNorth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditPreDecimalEast = new DevExpress.XtraEditors.SpinEdit();
            this.treeListLayer = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnTitel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lookUpEditKartendienst = new DevExpress.XtraEditors.LookUpEdit();
            this.butShowMap = new DevExpress.XtraEditors.SimpleButton();
            this.butTest = new DevExpress.XtraEditors.SimpleButton();
            this.textEPSG = new DevExpress.XtraEditors.TextEdit();
            this.comboCoordinateStripe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butReset = new DevExpress.XtraEditors.SimpleButton();
            this.textOffsetHoch = new DevExpress.XtraEditors.TextEdit();
            this.textOffsetRechts = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonFolderBrwoserEasyGis = new DevExpress.XtraEditors.SimpleButton();
            this.textEditEasyGisPicturePath = new DevExpress.XtraEditors.TextEdit();
            this.checkEditEasyGisPictureDownload = new DevExpress.XtraEditors.CheckEdit();
            this.lookUpEditEasyGis = new DevExpress.XtraEditors.LookUpEdit();
            this.comboBoxEditCoordinateSystem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.lookUpEditBRZProject = new DevExpress.XtraEditors.LookUpEdit();
            this.textEditBRZNummer = new DevExpress.XtraEditors.TextEdit();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.textEditBearbeiter = new DevExpress.XtraEditors.TextEdit();
            this.textEditPLZ = new DevExpress.XtraEditors.TextEdit();
            this.textEditStrasse = new DevExpress.XtraEditors.TextEdit();
            this.textEditProjektbezeichnung = new DevExpress.XtraEditors.TextEdit();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditAuftraggeber = new DevExpress.XtraEditors.TextEdit();
            this.textEditOrt = new DevExpress.XtraEditors.TextEdit();
            this.textEditBaustelle = new DevExpress.XtraEditors.TextEdit();
            this.textEditNamenszusatz = new DevExpress.XtraEditors.TextEdit();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAdditionskonstanteRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAdditionskonstanteHoch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupEasyGis = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemEasyGisProjekte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEasygisBilderOrdner = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFolderBrowserEasyGis = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupKartendienst = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItenAnouri = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBearbeiter = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAnouriLV = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupBRZ = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemBRZProject = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBRZProjektNummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBRZProjektProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlProjectinformation)).BeginInit();
            this.layoutControlProjectinformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAnouriProjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPreDecimalNorth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPreDecimalEast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditKartendienst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEPSG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCoordinateStripe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffsetHoch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffsetRechts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisPicturePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyGisPictureDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditEasyGis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCoordinateSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditBRZProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBRZNummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBearbeiter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPLZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStrasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProjektbezeichnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuftraggeber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBaustelle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNamenszusatz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdditionskonstanteRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdditionskonstanteHoch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyGis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisProjekte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasygisBilderOrdner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFolderBrowserEasyGis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKartendienst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItenAnouri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBearbeiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnouriLV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBRZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBRZProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBRZProjektNummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBRZProjektProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlProjectinformation
            // 
            this.layoutControlProjectinformation.AllowCustomization = false;
            this.layoutControlProjectinformation.Controls.Add(this.textEdit1);
            this.layoutControlProjectinformation.Controls.Add(this.buttonEditAnouriProjectName);
            this.layoutControlProjectinformation.Controls.Add(this.spinEditPreDecimalNorth);
            this.layoutControlProjectinformation.Controls.Add(this.spinEditPreDecimalEast);
            this.layoutControlProjectinformation.Controls.Add(this.treeListLayer);
            this.layoutControlProjectinformation.Controls.Add(this.lookUpEditKartendienst);
            this.layoutControlProjectinformation.Controls.Add(this.butShowMap);
            this.layoutControlProjectinformation.Controls.Add(this.butTest);
            this.layoutControlProjectinformation.Controls.Add(this.textEPSG);
            this.layoutControlProjectinformation.Controls.Add(this.comboCoordinateStripe);
            this.layoutControlProjectinformation.Controls.Add(this.butReset);
            this.layoutControlProjectinformation.Controls.Add(this.textOffsetHoch);
            this.layoutControlProjectinformation.Controls.Add(this.textOffsetRechts);
            this.layoutControlProjectinformation.Controls.Add(this.simpleButtonFolderBrwoserEasyGis);
            this.layoutControlProjectinformation.Controls.Add(this.textEditEasyGisPicturePath);
            this.layoutControlProjectinformation.Controls.Add(this.checkEditEasyGisPictureDownload);
            this.layoutControlProjectinformation.Controls.Add(this.lookUpEditEasyGis);
            this.layoutControlProjectinformation.Controls.Add(this.comboBoxEditCoordinateSystem);
            this.layoutControlProjectinformation.Controls.Add(this.simpleButtonReset);
            this.layoutControlProjectinformation.Controls.Add(this.lookUpEditBRZProject);
            this.layoutControlProjectinformation.Controls.Add(this.textEditBRZNummer);
            this.layoutControlProjectinformation.Controls.Add(this.progressPanel1);
            this.layoutControlProjectinformation.Controls.Add(this.textEditBearbeiter);
            this.layoutControlProjectinformation.Controls.Add(this.textEditPLZ);
            this.layoutControlProjectinformation.Controls.Add(this.textEditStrasse);
            this.layoutControlProjectinformation.Controls.Add(this.textEditProjektbezeichnung);
            this.layoutControlProjectinformation.Controls.Add(this.butOK);
            this.layoutControlProjectinformation.Controls.Add(this.textEditAuftraggeber);
            this.layoutControlProjectinformation.Controls.Add(this.textEditOrt);
            this.layoutControlProjectinformation.Controls.Add(this.textEditBaustelle);
            this.layoutControlProjectinformation.Controls.Add(this.textEditNamenszusatz);
            this.layoutControlProjectinformation.Controls.Add(this.butCancel);
            this.layoutControlProjectinformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlProjectinformation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlProjectinformation.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.layoutControlProjectinformation.Name = "layoutControlProjectinformation";
            this.layoutControlProjectinformation.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1153, 172, 579, 542);
            this.layoutControlProjectinformation.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControlProjectinformation.Root = this.layoutControlGroup1;
            this.layoutControlProjectinformation.Size = new System.Drawing.Size(1753, 946);
            this.layoutControlProjectinformation.TabIndex = 0;
            this.layoutControlProjectinformation.Text = "";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(220, 108);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(1508, 44);
            this.textEdit1.StyleController = this.layoutControlProjectinformation;
            this.textEdit1.TabIndex = 56;
            // 
            // buttonEditAnouriProjectName
            // 
            this.buttonEditAnouriProjectName.Location = new System.Drawing.Point(220, 58);
            this.buttonEditAnouriProjectName.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.buttonEditAnouriProjectName.Name = "buttonEditAnouriProjectName";
            this.buttonEditAnouriProjectName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.buttonEditAnouriProjectName.Size = new System.Drawing.Size(1508, 44);
            this.buttonEditAnouriProjectName.StyleController = this.layoutControlProjectinformation;
            this.buttonEditAnouriProjectName.TabIndex = 55;
            this.buttonEditAnouriProjectName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            // 
            // spinEditPreDecimalNorth
            // 
            this.spinEditPreDecimalNorth.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinEditPreDecimalNorth.Location = new System.Drawing.Point(229, 442);
            this.spinEditPreDecimalNorth.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.spinEditPreDecimalNorth.Name = "spinEditPreDecimalNorth";
            this.spinEditPreDecimalNorth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditPreDecimalNorth.Properties.MaxValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinEditPreDecimalNorth.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.spinEditPreDecimalNorth.Size = new System.Drawing.Size(263, 44);
            this.spinEditPreDecimalNorth.StyleController = this.layoutControlProjectinformation;
            this.spinEditPreDecimalNorth.TabIndex = 54;
            this.spinEditPreDecimalNorth.EditValueChanged += new System.EventHandler(this.spinEditPreDecimalNorth_EditValueChanged);
            // 
            // spinEditPreDecimalEast
            // 
            this.spinEditPreDecimalEast.EditValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.spinEditPreDecimalEast.Location = new System.Drawing.Point(229, 392);
            this.spinEditPreDecimalEast.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.spinEditPreDecimalEast.Name = "spinEditPreDecimalEast";
            this.spinEditPreDecimalEast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditPreDecimalEast.Properties.MaxValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.spinEditPreDecimalEast.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.spinEditPreDecimalEast.Size = new System.Drawing.Size(263, 44);
            this.spinEditPreDecimalEast.StyleController = this.layoutControlProjectinformation;
            this.spinEditPreDecimalEast.TabIndex = 53;
            this.spinEditPreDecimalEast.EditValueChanged += new System.EventHandler(this.spinEditPreDecimalEast_EditValueChanged);
            // 
            // treeListLayer
            // 
            this.treeListLayer.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnTitel,
            this.treeListColumnName});
            this.treeListLayer.FixedLineWidth = 3;
            this.treeListLayer.HorzScrollStep = 5;
            this.treeListLayer.Location = new System.Drawing.Point(25, 564);
            this.treeListLayer.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.treeListLayer.MinWidth = 28;
            this.treeListLayer.Name = "treeListLayer";
            this.treeListLayer.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeListLayer.Size = new System.Drawing.Size(990, 124);
            this.treeListLayer.TabIndex = 52;
            this.treeListLayer.TreeLevelWidth = 25;
            this.treeListLayer.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeListLayer_CustomDrawNodeCheckBox);
            // 
            // treeListColumnTitel
            // 
            this.treeListColumnTitel.Caption = "Titel";
            this.treeListColumnTitel.FieldName = "Titel";
            this.treeListColumnTitel.MinWidth = 28;
            this.treeListColumnTitel.Name = "treeListColumnTitel";
            this.treeListColumnTitel.Visible = true;
            this.treeListColumnTitel.VisibleIndex = 0;
            this.treeListColumnTitel.Width = 107;
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Name";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.MinWidth = 28;
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 1;
            this.treeListColumnName.Width = 107;
            // 
            // lookUpEditKartendienst
            // 
            this.lookUpEditKartendienst.Location = new System.Drawing.Point(220, 542);
            this.lookUpEditKartendienst.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.lookUpEditKartendienst.Name = "lookUpEditKartendienst";
            this.lookUpEditKartendienst.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditKartendienst.Size = new System.Drawing.Size(795, 44);
            this.lookUpEditKartendienst.StyleController = this.layoutControlProjectinformation;
            this.lookUpEditKartendienst.TabIndex = 51;
            this.lookUpEditKartendienst.EditValueChanged += new System.EventHandler(this.lookUpEditKartendienst_EditValueChanged);
            // 
            // butShowMap
            // 
            this.butShowMap.Location = new System.Drawing.Point(888, 342);
            this.butShowMap.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.butShowMap.Name = "butShowMap";
            this.butShowMap.Size = new System.Drawing.Size(195, 34);
            this.butShowMap.StyleController = this.layoutControlProjectinformation;
            this.butShowMap.TabIndex = 50;
            this.butShowMap.Text = "";
            this.butShowMap.Click += new System.EventHandler(this.butShowMap_Click);
            // 
            // butTest
            // 
            this.butTest.Location = new System.Drawing.Point(1428, 392);
            this.butTest.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.butTest.Name = "butTest";
            this.butTest.Size = new System.Drawing.Size(291, 34);
            this.butTest.StyleController = this.layoutControlProjectinformation;
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipItem1);
            this.butTest.SuperTip = superToolTip1;
            this.butTest.TabIndex = 48;
            this.butTest.Text = "";
            this.butTest.Click += new System.EventHandler(this.butTest_Click);
            // 
            // textEPSG
            // 
            this.textEPSG.Location = new System.Drawing.Point(1284, 342);
            this.textEPSG.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textEPSG.Name = "textEPSG";
            this.textEPSG.Properties.ReadOnly = true;
            this.textEPSG.Size = new System.Drawing.Size(138, 44);
            this.textEPSG.StyleController = this.layoutControlProjectinformation;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.textEPSG.SuperTip = superToolTip2;
            this.textEPSG.TabIndex = 47;
            // 
            // comboCoordinateStripe
            // 
            this.comboCoordinateStripe.Enabled = false;
            this.comboCoordinateStripe.Location = new System.Drawing.Point(693, 342);
            this.comboCoordinateStripe.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.comboCoordinateStripe.Name = "comboCoordinateStripe";
            this.comboCoordinateStripe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCoordinateStripe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboCoordinateStripe.Size = new System.Drawing.Size(189, 44);
            this.comboCoordinateStripe.StyleController = this.layoutControlProjectinformation;
            this.comboCoordinateStripe.TabIndex = 46;
            this.comboCoordinateStripe.SelectedIndexChanged += new System.EventHandler(this.comboCoordinateStripe_SelectedIndexChanged);
            // 
            // butReset
            // 
            this.butReset.Location = new System.Drawing.Point(1428, 342);
            this.butReset.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.butReset.Name = "butReset";
            this.butReset.Size = new System.Drawing.Size(291, 34);
            this.butReset.StyleController = this.layoutControlProjectinformation;
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.butReset.SuperTip = superToolTip3;
            this.butReset.TabIndex = 45;
            this.butReset.Text = "";
            this.butReset.Click += new System.EventHandler(this.butReset_Click);
            // 
            // textOffsetHoch
            // 
            this.textOffsetHoch.EditValue = "0";
            this.textOffsetHoch.Location = new System.Drawing.Point(693, 442);
            this.textOffsetHoch.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textOffsetHoch.Name = "textOffsetHoch";
            this.textOffsetHoch.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textOffsetHoch.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textOffsetHoch.Properties.MaskSettings.Set("mask", "d");
            this.textOffsetHoch.Properties.MaskSettings.Set("valueType", typeof(int));
            this.textOffsetHoch.Properties.ReadOnly = true;
            this.textOffsetHoch.Size = new System.Drawing.Size(729, 44);
            this.textOffsetHoch.StyleController = this.layoutControlProjectinformation;
            this.textOffsetHoch.TabIndex = 44;
            // 
            // textOffsetRechts
            // 
            this.textOffsetRechts.EditValue = "0";
            this.textOffsetRechts.Location = new System.Drawing.Point(693, 392);
            this.textOffsetRechts.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textOffsetRechts.Name = "textOffsetRechts";
            this.textOffsetRechts.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textOffsetRechts.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textOffsetRechts.Properties.MaskSettings.Set("mask", "d");
            this.textOffsetRechts.Properties.MaskSettings.Set("valueType", typeof(int));
            this.textOffsetRechts.Properties.ReadOnly = true;
            this.textOffsetRechts.Size = new System.Drawing.Size(729, 44);
            this.textOffsetRechts.StyleController = this.layoutControlProjectinformation;
            this.textOffsetRechts.TabIndex = 43;
            this.textOffsetRechts.Validating += new System.ComponentModel.CancelEventHandler(this.textEditAddkonstanteRechts_Validating);
            // 
            // simpleButtonFolderBrwoserEasyGis
            // 
            this.simpleButtonFolderBrwoserEasyGis.Location = new System.Drawing.Point(1647, 677);
            this.simpleButtonFolderBrwoserEasyGis.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.simpleButtonFolderBrwoserEasyGis.Name = "simpleButtonFolderBrwoserEasyGis";
            this.simpleButtonFolderBrwoserEasyGis.Size = new System.Drawing.Size(72, 34);
            this.simpleButtonFolderBrwoserEasyGis.StyleController = this.layoutControlProjectinformation;
            this.simpleButtonFolderBrwoserEasyGis.TabIndex = 42;
            this.simpleButtonFolderBrwoserEasyGis.Text = "";
            this.simpleButtonFolderBrwoserEasyGis.Click += new System.EventHandler(this.simpleButtonFolderBrwoserEasyGis_Click);
            // 
            // textEditEasyGisPicturePath
            // 
            this.textEditEasyGisPicturePath.Enabled = false;
            this.textEditEasyGisPicturePath.Location = new System.Drawing.Point(229, 677);
            this.textEditEasyGisPicturePath.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textEditEasyGisPicturePath.Name = "textEditEasyGisPicturePath";
            this.textEditEasyGisPicturePath.Properties.AutoHeight = false;
            this.textEditEasyGisPicturePath.Size = new System.Drawing.Size(1412, 44);
            this.textEditEasyGisPicturePath.StyleController = this.layoutControlProjectinformation;
            this.textEditEasyGisPicturePath.TabIndex = 41;
            // 
            // checkEditEasyGisPictureDownload
            // 
            this.checkEditEasyGisPictureDownload.EditValue = true;
            this.checkEditEasyGisPictureDownload.Location = new System.Drawing.Point(34, 727);
            this.checkEditEasyGisPictureDownload.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.checkEditEasyGisPictureDownload.Name = "checkEditEasyGisPictureDownload";
            this.checkEditEasyGisPictureDownload.Properties.Caption = "";
            this.checkEditEasyGisPictureDownload.Size = new System.Drawing.Size(1685, 29);
            this.checkEditEasyGisPictureDownload.StyleController = this.layoutControlProjectinformation;
            this.checkEditEasyGisPictureDownload.TabIndex = 40;
            // 
            // lookUpEditEasyGis
            // 
            this.lookUpEditEasyGis.Location = new System.Drawing.Point(229, 627);
            this.lookUpEditEasyGis.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.lookUpEditEasyGis.Name = "lookUpEditEasyGis";
            this.lookUpEditEasyGis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditEasyGis.Properties.NullText = "<empty>";
            this.lookUpEditEasyGis.Size = new System.Drawing.Size(1490, 44);
            this.lookUpEditEasyGis.StyleController = this.layoutControlProjectinformation;
            this.lookUpEditEasyGis.TabIndex = 39;
            this.lookUpEditEasyGis.EditValueChanged += new System.EventHandler(this.lookUpEditEasyGis_EditValueChanged);
            // 
            // comboBoxEditCoordinateSystem
            // 
            this.comboBoxEditCoordinateSystem.Location = new System.Drawing.Point(229, 342);
            this.comboBoxEditCoordinateSystem.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.comboBoxEditCoordinateSystem.Name = "comboBoxEditCoordinateSystem";
            this.comboBoxEditCoordinateSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditCoordinateSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditCoordinateSystem.Size = new System.Drawing.Size(263, 44);
            this.comboBoxEditCoordinateSystem.StyleController = this.layoutControlProjectinformation;
            this.comboBoxEditCoordinateSystem.TabIndex = 36;
            this.comboBoxEditCoordinateSystem.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditCoordinateSystem_SelectedIndexChanged_1);
            this.comboBoxEditCoordinateSystem.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxEditCoordinateSystem_EditValueChanging);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1660, 500);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(38, 44);
            this.simpleButtonReset.StyleController = this.layoutControlProjectinformation;
            this.simpleButtonReset.TabIndex = 33;
            this.simpleButtonReset.ToolTip = "";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            // 
            // lookUpEditBRZProject
            // 
            this.lookUpEditBRZProject.Location = new System.Drawing.Point(220, 539);
            this.lookUpEditBRZProject.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.lookUpEditBRZProject.Name = "lookUpEditBRZProject";
            this.lookUpEditBRZProject.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lookUpEditBRZProject.Properties.Appearance.Options.UseForeColor = true;
            this.lookUpEditBRZProject.Properties.AutoHeight = false;
            this.lookUpEditBRZProject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditBRZProject.Properties.NullText = "";
            this.lookUpEditBRZProject.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lookUpEditBRZProject.Size = new System.Drawing.Size(723, 44);
            this.lookUpEditBRZProject.StyleController = this.layoutControlProjectinformation;
            this.lookUpEditBRZProject.TabIndex = 32;
            this.lookUpEditBRZProject.EditValueChanged += new System.EventHandler(this.lookUpEditBRZProject_EditValueChanged);
            this.lookUpEditBRZProject.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.lookUpEditBRZProject_CustomDisplayText);
            this.lookUpEditBRZProject.Enter += new System.EventHandler(this.lookUpEditBRZProject_Enter);
            this.lookUpEditBRZProject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // textEditBRZNummer
            // 
            this.textEditBRZNummer.Location = new System.Drawing.Point(1144, 539);
            this.textEditBRZNummer.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditBRZNummer.Name = "textEditBRZNummer";
            this.textEditBRZNummer.Properties.ReadOnly = true;
            this.textEditBRZNummer.Size = new System.Drawing.Size(510, 44);
            this.textEditBRZNummer.StyleController = this.layoutControlProjectinformation;
            this.textEditBRZNummer.TabIndex = 31;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F);
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.Location = new System.Drawing.Point(25, 500);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(1629, 33);
            this.progressPanel1.StyleController = this.layoutControlProjectinformation;
            this.progressPanel1.TabIndex = 30;
            this.progressPanel1.Text = "progressPanel1";
            // 
            // textEditBearbeiter
            // 
            this.textEditBearbeiter.Location = new System.Drawing.Point(1160, 158);
            this.textEditBearbeiter.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditBearbeiter.Name = "textEditBearbeiter";
            this.textEditBearbeiter.Size = new System.Drawing.Size(568, 44);
            this.textEditBearbeiter.StyleController = this.layoutControlProjectinformation;
            this.textEditBearbeiter.TabIndex = 20;
            this.textEditBearbeiter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // textEditPLZ
            // 
            this.textEditPLZ.Location = new System.Drawing.Point(220, 306);
            this.textEditPLZ.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditPLZ.Name = "textEditPLZ";
            this.textEditPLZ.Size = new System.Drawing.Size(122, 44);
            this.textEditPLZ.StyleController = this.layoutControlProjectinformation;
            this.textEditPLZ.TabIndex = 24;
            this.textEditPLZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // textEditStrasse
            // 
            this.textEditStrasse.Location = new System.Drawing.Point(220, 282);
            this.textEditStrasse.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditStrasse.Name = "textEditStrasse";
            this.textEditStrasse.Size = new System.Drawing.Size(978, 44);
            this.textEditStrasse.StyleController = this.layoutControlProjectinformation;
            this.textEditStrasse.TabIndex = 23;
            this.textEditStrasse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // textEditProjektbezeichnung
            // 
            this.textEditProjektbezeichnung.Location = new System.Drawing.Point(220, 158);
            this.textEditProjektbezeichnung.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditProjektbezeichnung.Name = "textEditProjektbezeichnung";
            this.textEditProjektbezeichnung.Properties.EditValueChangedDelay = 2000;
            this.textEditProjektbezeichnung.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textEditProjektbezeichnung.Size = new System.Drawing.Size(739, 44);
            this.textEditProjektbezeichnung.StyleController = this.layoutControlProjectinformation;
            this.textEditProjektbezeichnung.TabIndex = 18;
            this.textEditProjektbezeichnung.TextChanged += new System.EventHandler(this.textEditProjektbezeichnung_TextChanged);
            this.textEditProjektbezeichnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(878, 888);
            this.butOK.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(850, 34);
            this.butOK.StyleController = this.layoutControlProjectinformation;
            this.butOK.TabIndex = 27;
            this.butOK.Text = "";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // textEditAuftraggeber
            // 
            this.textEditAuftraggeber.Location = new System.Drawing.Point(220, 258);
            this.textEditAuftraggeber.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditAuftraggeber.Name = "textEditAuftraggeber";
            this.textEditAuftraggeber.Size = new System.Drawing.Size(388, 44);
            this.textEditAuftraggeber.StyleController = this.layoutControlProjectinformation;
            this.textEditAuftraggeber.TabIndex = 21;
            this.textEditAuftraggeber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // textEditOrt
            // 
            this.textEditOrt.Location = new System.Drawing.Point(543, 306);
            this.textEditOrt.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditOrt.Name = "textEditOrt";
            this.textEditOrt.Size = new System.Drawing.Size(655, 44);
            this.textEditOrt.StyleController = this.layoutControlProjectinformation;
            this.textEditOrt.TabIndex = 25;
            this.textEditOrt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // textEditBaustelle
            // 
            this.textEditBaustelle.Location = new System.Drawing.Point(220, 208);
            this.textEditBaustelle.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditBaustelle.Name = "textEditBaustelle";
            this.textEditBaustelle.Size = new System.Drawing.Size(739, 44);
            this.textEditBaustelle.StyleController = this.layoutControlProjectinformation;
            this.textEditBaustelle.TabIndex = 19;
            this.textEditBaustelle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // textEditNamenszusatz
            // 
            this.textEditNamenszusatz.Location = new System.Drawing.Point(809, 258);
            this.textEditNamenszusatz.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditNamenszusatz.Name = "textEditNamenszusatz";
            this.textEditNamenszusatz.Size = new System.Drawing.Size(389, 44);
            this.textEditNamenszusatz.StyleController = this.layoutControlProjectinformation;
            this.textEditNamenszusatz.TabIndex = 22;
            this.textEditNamenszusatz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(25, 888);
            this.butCancel.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(847, 34);
            this.butCancel.StyleController = this.layoutControlProjectinformation;
            this.butCancel.TabIndex = 26;
            this.butCancel.Text = "";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1753, 946);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlItem10,
            this.layoutControlGroupEasyGis,
            this.emptySpaceItem1,
            this.simpleSeparator1,
            this.layoutControlItem1,
            this.layoutControlItem12,
            this.layoutControlItem2,
            this.layoutControlGroupKartendienst,
            this.layoutControlItenAnouri,
            this.layoutControlItemBearbeiter,
            this.layoutControlItemAnouriLV,
            this.layoutControlGroupBRZ});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 4, 4);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1727, 920);
            this.layoutControlGroup2.Text = "";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "";
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Expanded = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem18,
            this.layoutControlItem11,
            this.layoutControlItem13});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 200);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 4, 4);
            this.layoutControlGroup3.Size = new System.Drawing.Size(1709, 42);
            this.layoutControlGroup3.Text = "";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEditAuftraggeber;
            this.layoutControlItem14.CustomizationFormText = "";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(589, 24);
            this.layoutControlItem14.Text = "";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEditStrasse;
            this.layoutControlItem16.CustomizationFormText = "";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(1179, 24);
            this.layoutControlItem16.Text = "";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEditPLZ;
            this.layoutControlItem18.CustomizationFormText = "";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(323, 24);
            this.layoutControlItem18.Text = "";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEditNamenszusatz;
            this.layoutControlItem11.CustomizationFormText = "";
            this.layoutControlItem11.Location = new System.Drawing.Point(589, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(590, 24);
            this.layoutControlItem11.Text = "";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEditOrt;
            this.layoutControlItem13.CustomizationFormText = "";
            this.layoutControlItem13.Location = new System.Drawing.Point(323, 48);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(856, 24);
            this.layoutControlItem13.Text = "";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.ExpandButtonVisible = true;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItemAdditionskonstanteRechts,
            this.layoutControlItemAdditionskonstanteHoch,
            this.layoutControlItem7,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem17,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.emptySpaceItem3});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 242);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 4, 4);
            this.layoutControlGroup4.Size = new System.Drawing.Size(1709, 200);
            this.layoutControlGroup4.Text = "";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEditCoordinateSystem;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(464, 50);
            this.layoutControlItem6.Text = "";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItemAdditionskonstanteRechts
            // 
            this.layoutControlItemAdditionskonstanteRechts.Control = this.textOffsetRechts;
            this.layoutControlItemAdditionskonstanteRechts.Location = new System.Drawing.Point(464, 50);
            this.layoutControlItemAdditionskonstanteRechts.Name = "layoutControlItemAdditionskonstanteRechts";
            this.layoutControlItemAdditionskonstanteRechts.Size = new System.Drawing.Size(930, 50);
            this.layoutControlItemAdditionskonstanteRechts.Text = "";
            this.layoutControlItemAdditionskonstanteRechts.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItemAdditionskonstanteHoch
            // 
            this.layoutControlItemAdditionskonstanteHoch.Control = this.textOffsetHoch;
            this.layoutControlItemAdditionskonstanteHoch.Location = new System.Drawing.Point(464, 100);
            this.layoutControlItemAdditionskonstanteHoch.Name = "layoutControlItemAdditionskonstanteHoch";
            this.layoutControlItemAdditionskonstanteHoch.Size = new System.Drawing.Size(930, 50);
            this.layoutControlItemAdditionskonstanteHoch.Text = "";
            this.layoutControlItemAdditionskonstanteHoch.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butReset;
            this.layoutControlItem7.Location = new System.Drawing.Point(1394, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(297, 50);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboCoordinateStripe;
            this.layoutControlItem5.Location = new System.Drawing.Point(464, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(390, 50);
            this.layoutControlItem5.Text = "";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEPSG;
            this.layoutControlItem8.Location = new System.Drawing.Point(1055, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(339, 50);
            this.layoutControlItem8.Text = "";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.butTest;
            this.layoutControlItem9.Location = new System.Drawing.Point(1394, 50);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(297, 50);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.butShowMap;
            this.layoutControlItem17.Location = new System.Drawing.Point(854, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(201, 50);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.spinEditPreDecimalEast;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(464, 50);
            this.layoutControlItem21.Text = "";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.spinEditPreDecimalNorth;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(464, 50);
            this.layoutControlItem22.Text = "";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(179, 25);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(1394, 100);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(297, 50);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.butCancel;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 830);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(853, 40);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroupEasyGis
            // 
            this.layoutControlGroupEasyGis.ExpandButtonVisible = true;
            this.layoutControlGroupEasyGis.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEasyGisProjekte,
            this.layoutControlItemEasygisBilderOrdner,
            this.layoutControlItemFolderBrowserEasyGis,
            this.layoutControlItem4});
            this.layoutControlGroupEasyGis.Location = new System.Drawing.Point(0, 527);
            this.layoutControlGroupEasyGis.Name = "layoutControlGroupEasyGis";
            this.layoutControlGroupEasyGis.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroupEasyGis.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 4, 4);
            this.layoutControlGroupEasyGis.Size = new System.Drawing.Size(1709, 185);
            this.layoutControlGroupEasyGis.Text = "";
            // 
            // layoutControlItemEasyGisProjekte
            // 
            this.layoutControlItemEasyGisProjekte.Control = this.lookUpEditEasyGis;
            this.layoutControlItemEasyGisProjekte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEasyGisProjekte.Name = "layoutControlItemEasyGisProjekte";
            this.layoutControlItemEasyGisProjekte.Size = new System.Drawing.Size(1691, 50);
            this.layoutControlItemEasyGisProjekte.Text = "";
            this.layoutControlItemEasyGisProjekte.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItemEasygisBilderOrdner
            // 
            this.layoutControlItemEasygisBilderOrdner.Control = this.textEditEasyGisPicturePath;
            this.layoutControlItemEasygisBilderOrdner.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemEasygisBilderOrdner.Name = "layoutControlItemEasygisBilderOrdner";
            this.layoutControlItemEasygisBilderOrdner.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemEasygisBilderOrdner.Size = new System.Drawing.Size(1613, 50);
            this.layoutControlItemEasygisBilderOrdner.Text = "";
            this.layoutControlItemEasygisBilderOrdner.TextSize = new System.Drawing.Size(179, 25);
            this.layoutControlItemEasygisBilderOrdner.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemFolderBrowserEasyGis
            // 
            this.layoutControlItemFolderBrowserEasyGis.Control = this.simpleButtonFolderBrwoserEasyGis;
            this.layoutControlItemFolderBrowserEasyGis.Location = new System.Drawing.Point(1613, 50);
            this.layoutControlItemFolderBrowserEasyGis.Name = "layoutControlItemFolderBrowserEasyGis";
            this.layoutControlItemFolderBrowserEasyGis.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItemFolderBrowserEasyGis.Size = new System.Drawing.Size(78, 50);
            this.layoutControlItemFolderBrowserEasyGis.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFolderBrowserEasyGis.TextVisible = false;
            this.layoutControlItemFolderBrowserEasyGis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEditEasyGisPictureDownload;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem4.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem4.Size = new System.Drawing.Size(1691, 35);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 712);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1709, 118);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 526);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1709, 1);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditProjektbezeichnung;
            this.layoutControlItem1.CustomizationFormText = "";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(940, 50);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEditBaustelle;
            this.layoutControlItem12.CustomizationFormText = "";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(940, 50);
            this.layoutControlItem12.Text = "";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.butOK;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(853, 830);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(856, 40);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroupKartendienst
            // 
            this.layoutControlGroupKartendienst.ExpandButtonVisible = true;
            this.layoutControlGroupKartendienst.Expanded = false;
            this.layoutControlGroupKartendienst.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.layoutControlItem20});
            this.layoutControlGroupKartendienst.Location = new System.Drawing.Point(0, 484);
            this.layoutControlGroupKartendienst.Name = "layoutControlGroupKartendienst";
            this.layoutControlGroupKartendienst.Size = new System.Drawing.Size(1709, 42);
            this.layoutControlGroupKartendienst.Text = "";
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.lookUpEditKartendienst;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(278, 44);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(996, 22);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.treeListLayer;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 22);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(0, 250);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(173, 250);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(996, 130);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItenAnouri
            // 
            this.layoutControlItenAnouri.Control = this.buttonEditAnouriProjectName;
            this.layoutControlItenAnouri.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItenAnouri.Name = "layoutControlItenAnouri";
            this.layoutControlItenAnouri.Size = new System.Drawing.Size(1709, 50);
            this.layoutControlItenAnouri.Text = "";
            this.layoutControlItenAnouri.TextSize = new System.Drawing.Size(179, 25);
            this.layoutControlItenAnouri.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemBearbeiter
            // 
            this.layoutControlItemBearbeiter.Control = this.textEditBearbeiter;
            this.layoutControlItemBearbeiter.CustomizationFormText = "";
            this.layoutControlItemBearbeiter.Location = new System.Drawing.Point(940, 100);
            this.layoutControlItemBearbeiter.Name = "layoutControlItemBearbeiter";
            this.layoutControlItemBearbeiter.Size = new System.Drawing.Size(769, 100);
            this.layoutControlItemBearbeiter.Text = "";
            this.layoutControlItemBearbeiter.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItemAnouriLV
            // 
            this.layoutControlItemAnouriLV.Control = this.textEdit1;
            this.layoutControlItemAnouriLV.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemAnouriLV.Name = "layoutControlItemAnouriLV";
            this.layoutControlItemAnouriLV.Size = new System.Drawing.Size(1709, 50);
            this.layoutControlItemAnouriLV.Text = "";
            this.layoutControlItemAnouriLV.TextSize = new System.Drawing.Size(179, 25);
            this.layoutControlItemAnouriLV.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroupBRZ
            // 
            this.layoutControlGroupBRZ.ExpandButtonVisible = true;
            this.layoutControlGroupBRZ.Expanded = false;
            this.layoutControlGroupBRZ.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBRZProject,
            this.layoutControlItemBRZProjektNummer,
            this.layoutControlItem3,
            this.layoutControlItemBRZProjektProgress});
            this.layoutControlGroupBRZ.Location = new System.Drawing.Point(0, 442);
            this.layoutControlGroupBRZ.Name = "layoutControlGroupBRZ";
            this.layoutControlGroupBRZ.Size = new System.Drawing.Size(1709, 42);
            this.layoutControlGroupBRZ.Text = "";
            // 
            // layoutControlItemBRZProject
            // 
            this.layoutControlItemBRZProject.Control = this.lookUpEditBRZProject;
            this.layoutControlItemBRZProject.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItemBRZProject.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItemBRZProject.Name = "layoutControlItemBRZProject";
            this.layoutControlItemBRZProject.Size = new System.Drawing.Size(924, 50);
            this.layoutControlItemBRZProject.Text = "";
            this.layoutControlItemBRZProject.TextSize = new System.Drawing.Size(179, 25);
            // 
            // layoutControlItemBRZProjektNummer
            // 
            this.layoutControlItemBRZProjektNummer.Control = this.textEditBRZNummer;
            this.layoutControlItemBRZProjektNummer.CustomizationFormText = "";
            this.layoutControlItemBRZProjektNummer.Location = new System.Drawing.Point(924, 39);
            this.layoutControlItemBRZProjektNummer.Name = "layoutControlItemBRZProjektNummer";
            this.layoutControlItemBRZProjektNummer.Size = new System.Drawing.Size(711, 50);
            this.layoutControlItemBRZProjektNummer.Text = "";
            this.layoutControlItemBRZProjektNummer.TextSize = new System.Drawing.Size(179, 25);
            this.layoutControlItemBRZProjektNummer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonReset;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(1635, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(45, 50);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(45, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(44, 89);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItemBRZProjektProgress
            // 
            this.layoutControlItemBRZProjektProgress.Control = this.progressPanel1;
            this.layoutControlItemBRZProjektProgress.CustomizationFormText = "layoutControlItemBRZProjektProgress";
            this.layoutControlItemBRZProjektProgress.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemBRZProjektProgress.MinSize = new System.Drawing.Size(90, 38);
            this.layoutControlItemBRZProjektProgress.Name = "layoutControlItemBRZProjektProgress";
            this.layoutControlItemBRZProjektProgress.Size = new System.Drawing.Size(1635, 39);
            this.layoutControlItemBRZProjektProgress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBRZProjektProgress.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBRZProjektProgress.TextVisible = false;
            this.layoutControlItemBRZProjektProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // XctrlProjectinformation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.layoutControlProjectinformation);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "XctrlProjectinformation";
            this.Size = new System.Drawing.Size(1753, 946);
            this.Load += new System.EventHandler(this.XctrlProjectinformation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XctrlProjectinformation_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlProjectinformation)).EndInit();
            this.layoutControlProjectinformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAnouriProjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPreDecimalNorth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPreDecimalEast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditKartendienst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEPSG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCoordinateStripe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffsetHoch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffsetRechts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisPicturePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyGisPictureDownload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditEasyGis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCoordinateSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditBRZProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBRZNummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBearbeiter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPLZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStrasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProjektbezeichnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuftraggeber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBaustelle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNamenszusatz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdditionskonstanteRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdditionskonstanteHoch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyGis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisProjekte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasygisBilderOrdner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFolderBrowserEasyGis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKartendienst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItenAnouri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBearbeiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnouriLV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBRZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBRZProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBRZProjektNummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBRZProjektProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlProjectinformation;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditPLZ;
        private DevExpress.XtraEditors.TextEdit textEditStrasse;
        private DevExpress.XtraEditors.TextEdit textEditProjektbezeichnung;
        private DevExpress.XtraEditors.TextEdit textEditAuftraggeber;
        private DevExpress.XtraEditors.TextEdit textEditOrt;
        private DevExpress.XtraEditors.TextEdit textEditBaustelle;
        private DevExpress.XtraEditors.TextEdit textEditNamenszusatz;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.TextEdit textEditBearbeiter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBearbeiter;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBRZProjektProgress;
        private DevExpress.XtraEditors.TextEdit textEditBRZNummer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBRZProjektNummer;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditBRZProject;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBRZProject;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        public DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCoordinateSystem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEasyGis;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditEasyGis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasyGisProjekte;
        private DevExpress.XtraEditors.TextEdit textEditEasyGisPicturePath;
        private DevExpress.XtraEditors.CheckEdit checkEditEasyGisPictureDownload;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasygisBilderOrdner;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFolderBrwoserEasyGis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFolderBrowserEasyGis;
        private DevExpress.XtraEditors.TextEdit textOffsetHoch;
        private DevExpress.XtraEditors.TextEdit textOffsetRechts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAdditionskonstanteRechts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAdditionskonstanteHoch;
        private DevExpress.XtraEditors.SimpleButton butReset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.ComboBoxEdit comboCoordinateStripe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEPSG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton butTest;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton butShowMap;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditKartendienst;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKartendienst;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraTreeList.TreeList treeListLayer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnTitel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraEditors.SpinEdit spinEditPreDecimalNorth;
        private DevExpress.XtraEditors.SpinEdit spinEditPreDecimalEast;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.ButtonEdit buttonEditAnouriProjectName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItenAnouri;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAnouriLV;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBRZ;
    }
}
