namespace WeldeLin {

partial class frmEditSchachtDX {
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;

    #region Windows Form Designer generated code

    private void InitializeComponent() {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditSchachtDX));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butEntryShafts = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCutArc = new DevExpress.XtraEditors.SimpleButton();
            this.comboGerinneTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.butRotate = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPickManholeCenter = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPickManholeCoverCenter = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.cBisAutomaticFall = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxFall = new DevExpress.XtraEditors.TextEdit();
            this.textBoxCeilingThickness = new DevExpress.XtraEditors.TextEdit();
            this.textBoxBuildingTop = new DevExpress.XtraEditors.TextEdit();
            this.bAxisPoints = new DevExpress.XtraEditors.SimpleButton();
            this.checkPanel = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxMatUp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonPolygon = new DevExpress.XtraEditors.SimpleButton();
            this.checkBoxExisting = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxArbeitsraum = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDickeBoden = new DevExpress.XtraEditors.TextEdit();
            this.checkBoxNN = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxDrainType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textBoxWandstaerke = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonPickBottomText = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPickManholeText = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxSD = new DevExpress.XtraEditors.TextEdit();
            this.textBoxSZ = new DevExpress.XtraEditors.TextEdit();
            this.textBoxSY = new DevExpress.XtraEditors.TextEdit();
            this.textBoxSX = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDD = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDZ = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDY = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDX = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxS_Type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBoxPnumber = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxOrt = new DevExpress.XtraEditors.TextEdit();
            this.textBoxAZ = new DevExpress.XtraEditors.TextEdit();
            this.buttonSoilText = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxSoilHeigth = new DevExpress.XtraEditors.TextEdit();
            this.buttonManholeName = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxNumber = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSchachtnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupSchachtmitte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSchachtRechtswert = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSchachtHochwert = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSchachtHöhe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSchachtDurchmesser = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFestesGefälle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupDeckelmitte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDeckelRechtswert = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDeckelHochert = new DevExpress.XtraLayout.LayoutControlItem();
            this.lCIDeckelHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDeckelDurchmesser = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUrgeländeHöhe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEntwässerungsart = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAZOrt = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSchachtttyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemOKBauwerk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1DickeDecke = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSchachttyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemWandstärke = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDickeBodenteil = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemArbeitsraum = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMaterialUnterteil = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMaterialAufbau = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboGerinneTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBisAutomaticFall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCeilingThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBuildingTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPanel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMatUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExisting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArbeitsraum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDickeBoden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxNN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDrainType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWandstaerke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxS_Type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPnumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOrt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSoilHeigth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchachtmitte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtRechtswert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtHochwert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtHöhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtDurchmesser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFestesGefälle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDeckelmitte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeckelRechtswert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeckelHochert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCIDeckelHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeckelDurchmesser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUrgeländeHöhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEntwässerungsart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAZOrt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtttyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOKBauwerk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1DickeDecke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachttyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWandstärke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDickeBodenteil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemArbeitsraum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterialUnterteil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterialAufbau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.butEntryShafts);
            this.layoutControl1.Controls.Add(this.buttonCutArc);
            this.layoutControl1.Controls.Add(this.comboGerinneTyp);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.butRotate);
            this.layoutControl1.Controls.Add(this.buttonPickManholeCenter);
            this.layoutControl1.Controls.Add(this.buttonPickManholeCoverCenter);
            this.layoutControl1.Controls.Add(this.buttonCancel);
            this.layoutControl1.Controls.Add(this.buttonSave);
            this.layoutControl1.Controls.Add(this.cBisAutomaticFall);
            this.layoutControl1.Controls.Add(this.textBoxFall);
            this.layoutControl1.Controls.Add(this.textBoxCeilingThickness);
            this.layoutControl1.Controls.Add(this.textBoxBuildingTop);
            this.layoutControl1.Controls.Add(this.bAxisPoints);
            this.layoutControl1.Controls.Add(this.checkPanel);
            this.layoutControl1.Controls.Add(this.comboBoxMatUp);
            this.layoutControl1.Controls.Add(this.comboBoxMat);
            this.layoutControl1.Controls.Add(this.buttonPolygon);
            this.layoutControl1.Controls.Add(this.checkBoxExisting);
            this.layoutControl1.Controls.Add(this.textBoxArbeitsraum);
            this.layoutControl1.Controls.Add(this.textBoxDickeBoden);
            this.layoutControl1.Controls.Add(this.checkBoxNN);
            this.layoutControl1.Controls.Add(this.comboBoxDrainType);
            this.layoutControl1.Controls.Add(this.textBoxWandstaerke);
            this.layoutControl1.Controls.Add(this.comboBoxTyp);
            this.layoutControl1.Controls.Add(this.buttonPickBottomText);
            this.layoutControl1.Controls.Add(this.buttonPickManholeText);
            this.layoutControl1.Controls.Add(this.textBoxSD);
            this.layoutControl1.Controls.Add(this.textBoxSZ);
            this.layoutControl1.Controls.Add(this.textBoxSY);
            this.layoutControl1.Controls.Add(this.textBoxSX);
            this.layoutControl1.Controls.Add(this.textBoxDD);
            this.layoutControl1.Controls.Add(this.textBoxDZ);
            this.layoutControl1.Controls.Add(this.textBoxDY);
            this.layoutControl1.Controls.Add(this.textBoxDX);
            this.layoutControl1.Controls.Add(this.comboBoxS_Type);
            this.layoutControl1.Controls.Add(this.checkBoxPnumber);
            this.layoutControl1.Controls.Add(this.textBoxOrt);
            this.layoutControl1.Controls.Add(this.textBoxAZ);
            this.layoutControl1.Controls.Add(this.buttonSoilText);
            this.layoutControl1.Controls.Add(this.textBoxSoilHeigth);
            this.layoutControl1.Controls.Add(this.buttonManholeName);
            this.layoutControl1.Controls.Add(this.textBoxNumber);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1024, 0, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(672, 579);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butEntryShafts
            // 
            this.butEntryShafts.Location = new System.Drawing.Point(337, 382);
            this.butEntryShafts.Name = "butEntryShafts";
            this.butEntryShafts.Size = new System.Drawing.Size(325, 22);
            this.butEntryShafts.StyleController = this.layoutControl1;
            this.butEntryShafts.TabIndex = 48;
            this.butEntryShafts.Text = "m1 Schächte hinzufügen";
            this.butEntryShafts.Click += new System.EventHandler(this.butEntryShafts_Click);
            // 
            // buttonCutArc
            // 
            this.buttonCutArc.Location = new System.Drawing.Point(144, 105);
            this.buttonCutArc.Name = "buttonCutArc";
            this.buttonCutArc.Size = new System.Drawing.Size(130, 22);
            this.buttonCutArc.StyleController = this.layoutControl1;
            this.buttonCutArc.TabIndex = 47;
            this.buttonCutArc.Text = "Rechteck mit Bogen";
            this.buttonCutArc.Click += new System.EventHandler(this.buttonCutArc_Click);
            // 
            // comboGerinneTyp
            // 
            this.comboGerinneTyp.Location = new System.Drawing.Point(470, 434);
            this.comboGerinneTyp.Name = "comboGerinneTyp";
            this.comboGerinneTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboGerinneTyp.Size = new System.Drawing.Size(192, 20);
            this.comboGerinneTyp.StyleController = this.layoutControl1;
            this.comboGerinneTyp.TabIndex = 46;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(338, 105);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(2, 4, 2, 2);
            this.labelControl2.Size = new System.Drawing.Size(137, 20);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 45;
            this.labelControl2.Text = "Schächte + Sonderbauw.:";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(10, 107);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 13);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 44;
            this.labelControl1.Text = "Detailproj.-Import";
            // 
            // butRotate
            // 
            this.butRotate.Appearance.Options.UseTextOptions = true;
            this.butRotate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.butRotate.Location = new System.Drawing.Point(278, 105);
            this.butRotate.Name = "butRotate";
            this.butRotate.Size = new System.Drawing.Size(24, 22);
            this.butRotate.StyleController = this.layoutControl1;
            toolTipItem1.Text = global::WeldeLin.Properties.Resources.Text_K_Drehen_Schacht;
            superToolTip1.Items.Add(toolTipItem1);
            this.butRotate.SuperTip = superToolTip1;
            this.butRotate.TabIndex = 43;
            this.butRotate.Click += new System.EventHandler(this.butRotate_Click);
            // 
            // buttonPickManholeCenter
            // 
            this.buttonPickManholeCenter.Location = new System.Drawing.Point(642, 105);
            this.buttonPickManholeCenter.Name = "buttonPickManholeCenter";
            this.buttonPickManholeCenter.Size = new System.Drawing.Size(20, 20);
            this.buttonPickManholeCenter.StyleController = this.layoutControl1;
            this.buttonPickManholeCenter.TabIndex = 42;
            this.buttonPickManholeCenter.ToolTip = "Abbild in die Karte zeichnen";
            this.buttonPickManholeCenter.Click += new System.EventHandler(this.buttonPickManholeCenter_Click);
            // 
            // buttonPickManholeCoverCenter
            // 
            this.buttonPickManholeCoverCenter.Location = new System.Drawing.Point(304, 103);
            this.buttonPickManholeCoverCenter.Margin = new System.Windows.Forms.Padding(1);
            this.buttonPickManholeCoverCenter.Name = "buttonPickManholeCoverCenter";
            this.buttonPickManholeCoverCenter.Size = new System.Drawing.Size(24, 24);
            this.buttonPickManholeCoverCenter.StyleController = this.layoutControl1;
            toolTipItem2.Text = global::WeldeLin.Properties.Resources.Text_K_Deckel_zeichnen;
            superToolTip2.Items.Add(toolTipItem2);
            this.buttonPickManholeCoverCenter.SuperTip = superToolTip2;
            this.buttonPickManholeCoverCenter.TabIndex = 41;
            this.buttonPickManholeCoverCenter.Click += new System.EventHandler(this.buttonPickManholeCoverCenter_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(335, 552);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(332, 22);
            this.buttonCancel.StyleController = this.layoutControl1;
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(5, 552);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(326, 22);
            this.buttonSave.StyleController = this.layoutControl1;
            this.buttonSave.TabIndex = 19;
            this.buttonSave.Text = "Speichern";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // cBisAutomaticFall
            // 
            this.cBisAutomaticFall.Location = new System.Drawing.Point(525, 227);
            this.cBisAutomaticFall.Name = "cBisAutomaticFall";
            this.cBisAutomaticFall.Properties.Caption = "automatisch";
            this.cBisAutomaticFall.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.cBisAutomaticFall.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.cBisAutomaticFall.Size = new System.Drawing.Size(137, 22);
            this.cBisAutomaticFall.StyleController = this.layoutControl1;
            this.cBisAutomaticFall.TabIndex = 37;
            this.cBisAutomaticFall.CheckedChanged += new System.EventHandler(this.cBisAutomaticFall_CheckedChanged);
            // 
            // textBoxFall
            // 
            this.textBoxFall.Location = new System.Drawing.Point(471, 227);
            this.textBoxFall.Name = "textBoxFall";
            this.textBoxFall.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxFall.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxFall.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxFall.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxFall.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxFall.Size = new System.Drawing.Size(50, 20);
            this.textBoxFall.StyleController = this.layoutControl1;
            this.textBoxFall.TabIndex = 13;
            // 
            // textBoxCeilingThickness
            // 
            this.textBoxCeilingThickness.EditValue = ".";
            this.textBoxCeilingThickness.Location = new System.Drawing.Point(470, 358);
            this.textBoxCeilingThickness.Name = "textBoxCeilingThickness";
            this.textBoxCeilingThickness.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxCeilingThickness.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxCeilingThickness.Properties.MaskSettings.Set("culture", "en-US");
            this.textBoxCeilingThickness.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxCeilingThickness.Size = new System.Drawing.Size(192, 20);
            this.textBoxCeilingThickness.StyleController = this.layoutControl1;
            toolTipItem3.Text = global::WeldeLin.Properties.Resources.Text_K_OK_Bauwerk;
            superToolTip3.Items.Add(toolTipItem3);
            this.textBoxCeilingThickness.SuperTip = superToolTip3;
            this.textBoxCeilingThickness.TabIndex = 18;
            // 
            // textBoxBuildingTop
            // 
            this.textBoxBuildingTop.Location = new System.Drawing.Point(470, 334);
            this.textBoxBuildingTop.Name = "textBoxBuildingTop";
            this.textBoxBuildingTop.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxBuildingTop.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxBuildingTop.Properties.MaskSettings.Set("culture", "en-US");
            this.textBoxBuildingTop.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxBuildingTop.Size = new System.Drawing.Size(192, 20);
            this.textBoxBuildingTop.StyleController = this.layoutControl1;
            this.textBoxBuildingTop.TabIndex = 17;
            this.textBoxBuildingTop.ToolTip = "Bsp. 123.45";
            // 
            // bAxisPoints
            // 
            this.bAxisPoints.Location = new System.Drawing.Point(337, 408);
            this.bAxisPoints.Name = "bAxisPoints";
            this.bAxisPoints.Size = new System.Drawing.Size(325, 22);
            this.bAxisPoints.StyleController = this.layoutControl1;
            this.bAxisPoints.TabIndex = 33;
            this.bAxisPoints.Text = "m1 Achspunkte unterstützen";
            this.bAxisPoints.Click += new System.EventHandler(this.bAxisPoints_Click);
            // 
            // checkPanel
            // 
            this.checkPanel.Location = new System.Drawing.Point(181, 420);
            this.checkPanel.Name = "checkPanel";
            this.checkPanel.Properties.Caption = "Alle Aufbauten addieren";
            this.checkPanel.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkPanel.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkPanel.Size = new System.Drawing.Size(142, 22);
            this.checkPanel.StyleController = this.layoutControl1;
            toolTipItem4.Text = "Alle Aufbauten addieren.";
            superToolTip4.Items.Add(toolTipItem4);
            this.checkPanel.SuperTip = superToolTip4;
            this.checkPanel.TabIndex = 32;
            // 
            // comboBoxMatUp
            // 
            this.comboBoxMatUp.Location = new System.Drawing.Point(143, 394);
            this.comboBoxMatUp.Name = "comboBoxMatUp";
            this.comboBoxMatUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxMatUp.Size = new System.Drawing.Size(180, 20);
            this.comboBoxMatUp.StyleController = this.layoutControl1;
            this.comboBoxMatUp.TabIndex = 31;
            // 
            // comboBoxMat
            // 
            this.comboBoxMat.Location = new System.Drawing.Point(143, 366);
            this.comboBoxMat.Name = "comboBoxMat";
            this.comboBoxMat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxMat.Size = new System.Drawing.Size(180, 20);
            this.comboBoxMat.StyleController = this.layoutControl1;
            this.comboBoxMat.TabIndex = 30;
            // 
            // buttonPolygon
            // 
            this.buttonPolygon.Location = new System.Drawing.Point(337, 308);
            this.buttonPolygon.Name = "buttonPolygon";
            this.buttonPolygon.Size = new System.Drawing.Size(325, 22);
            this.buttonPolygon.StyleController = this.layoutControl1;
            this.buttonPolygon.TabIndex = 29;
            this.buttonPolygon.Text = "m1 Grundriss Monitoring ";
            this.buttonPolygon.ToolTip = "Grundriss muss bei den Eigenschaften der Schächte eingetragen sein.";
            this.buttonPolygon.Click += new System.EventHandler(this.buttonPolygon_Click);
            // 
            // checkBoxExisting
            // 
            this.checkBoxExisting.Location = new System.Drawing.Point(10, 420);
            this.checkBoxExisting.Name = "checkBoxExisting";
            this.checkBoxExisting.Properties.Caption = "DB i.O.";
            this.checkBoxExisting.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkBoxExisting.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxExisting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxExisting.Size = new System.Drawing.Size(167, 22);
            this.checkBoxExisting.StyleController = this.layoutControl1;
            toolTipItem6.Text = "Damit Inspektionen an der Haltung durchgeführt werden können muss eine \"Eigentume" +
    "rgrenze\"  und wenn Inspektionen an den Schächten durchgeführt werden sollen die " +
    "\"Schächte\" am ersten Schacht der Haltung beauftragt werden.";
            superToolTip5.Items.Add(toolTipItem5);
            superToolTip5.Items.Add(toolTipItem6);
            this.checkBoxExisting.SuperTip = superToolTip5;
            this.checkBoxExisting.TabIndex = 28;
            // 
            // textBoxArbeitsraum
            // 
            this.textBoxArbeitsraum.Location = new System.Drawing.Point(143, 339);
            this.textBoxArbeitsraum.Name = "textBoxArbeitsraum";
            this.textBoxArbeitsraum.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxArbeitsraum.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxArbeitsraum.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxArbeitsraum.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxArbeitsraum.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxArbeitsraum.Size = new System.Drawing.Size(180, 20);
            this.textBoxArbeitsraum.StyleController = this.layoutControl1;
            this.textBoxArbeitsraum.TabIndex = 16;
            // 
            // textBoxDickeBoden
            // 
            this.textBoxDickeBoden.Location = new System.Drawing.Point(143, 311);
            this.textBoxDickeBoden.Name = "textBoxDickeBoden";
            this.textBoxDickeBoden.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxDickeBoden.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxDickeBoden.Properties.MaskSettings.Set("Mask", "##,#0\\m");
            this.textBoxDickeBoden.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxDickeBoden.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxDickeBoden.Size = new System.Drawing.Size(180, 20);
            this.textBoxDickeBoden.StyleController = this.layoutControl1;
            this.textBoxDickeBoden.TabIndex = 15;
            // 
            // checkBoxNN
            // 
            this.checkBoxNN.EditValue = true;
            this.checkBoxNN.Location = new System.Drawing.Point(526, 177);
            this.checkBoxNN.Name = "checkBoxNN";
            this.checkBoxNN.Properties.Caption = "NN";
            this.checkBoxNN.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkBoxNN.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxNN.Size = new System.Drawing.Size(112, 22);
            this.checkBoxNN.StyleController = this.layoutControl1;
            toolTipItem7.Text = "Wenn NN ausgewählt wird, dann wird die anzugebene Höhe auf NN bezogen.";
            superToolTip6.Items.Add(toolTipItem7);
            this.checkBoxNN.SuperTip = superToolTip6;
            this.checkBoxNN.TabIndex = 25;
            this.checkBoxNN.CheckedChanged += new System.EventHandler(this.checkBoxNN_CheckedChanged);
            // 
            // comboBoxDrainType
            // 
            this.comboBoxDrainType.Location = new System.Drawing.Point(470, 284);
            this.comboBoxDrainType.Name = "comboBoxDrainType";
            this.comboBoxDrainType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxDrainType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxDrainType.Size = new System.Drawing.Size(192, 20);
            this.comboBoxDrainType.StyleController = this.layoutControl1;
            this.comboBoxDrainType.TabIndex = 24;
            this.comboBoxDrainType.ToolTip = "Gerinneneigung";
            this.comboBoxDrainType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDrainType_SelectedIndexChanged);
            // 
            // textBoxWandstaerke
            // 
            this.textBoxWandstaerke.EditValue = "0,20";
            this.textBoxWandstaerke.Location = new System.Drawing.Point(143, 284);
            this.textBoxWandstaerke.Name = "textBoxWandstaerke";
            this.textBoxWandstaerke.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxWandstaerke.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxWandstaerke.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxWandstaerke.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxWandstaerke.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxWandstaerke.Size = new System.Drawing.Size(180, 20);
            this.textBoxWandstaerke.StyleController = this.layoutControl1;
            this.textBoxWandstaerke.TabIndex = 14;
            this.textBoxWandstaerke.ToolTip = "Wandstärke in Meter";
            // 
            // comboBoxTyp
            // 
            this.comboBoxTyp.Location = new System.Drawing.Point(138, 29);
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxTyp.Size = new System.Drawing.Size(196, 20);
            this.comboBoxTyp.StyleController = this.layoutControl1;
            this.comboBoxTyp.TabIndex = 2;
            // 
            // buttonPickBottomText
            // 
            this.buttonPickBottomText.Location = new System.Drawing.Point(642, 177);
            this.buttonPickBottomText.Name = "buttonPickBottomText";
            this.buttonPickBottomText.Size = new System.Drawing.Size(20, 20);
            this.buttonPickBottomText.StyleController = this.layoutControl1;
            this.buttonPickBottomText.TabIndex = 21;
            this.buttonPickBottomText.ToolTip = "Beschriftung zeichnen";
            this.buttonPickBottomText.Click += new System.EventHandler(this.buttonPickBottomText_Click);
            // 
            // buttonPickManholeText
            // 
            this.buttonPickManholeText.Location = new System.Drawing.Point(306, 179);
            this.buttonPickManholeText.Name = "buttonPickManholeText";
            this.buttonPickManholeText.Size = new System.Drawing.Size(20, 20);
            this.buttonPickManholeText.StyleController = this.layoutControl1;
            this.buttonPickManholeText.TabIndex = 20;
            this.buttonPickManholeText.ToolTip = "Beschriftung zeichnen";
            this.buttonPickManholeText.Click += new System.EventHandler(this.buttonPickManholeText_Click);
            // 
            // textBoxSD
            // 
            this.textBoxSD.Location = new System.Drawing.Point(471, 203);
            this.textBoxSD.Name = "textBoxSD";
            this.textBoxSD.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxSD.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxSD.Properties.MaskSettings.Set("Mask", "##,#0\\m");
            this.textBoxSD.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxSD.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxSD.Size = new System.Drawing.Size(50, 20);
            this.textBoxSD.StyleController = this.layoutControl1;
            toolTipItem8.Text = "Zieldeckelhöhe unterhalb Deckel";
            superToolTip7.Items.Add(toolTipItem8);
            this.textBoxSD.SuperTip = superToolTip7;
            this.textBoxSD.TabIndex = 12;
            this.textBoxSD.Enter += new System.EventHandler(this.textBoxSD_Enter);
            this.textBoxSD.Leave += new System.EventHandler(this.textBoxSD_Leave);
            // 
            // textBoxSZ
            // 
            this.textBoxSZ.Location = new System.Drawing.Point(471, 177);
            this.textBoxSZ.Name = "textBoxSZ";
            this.textBoxSZ.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxSZ.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxSZ.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxSZ.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxSZ.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxSZ.Size = new System.Drawing.Size(51, 20);
            this.textBoxSZ.StyleController = this.layoutControl1;
            this.textBoxSZ.TabIndex = 11;
            this.textBoxSZ.EditValueChanged += new System.EventHandler(this.textBoxCenter_EditValueChanged);
            this.textBoxSZ.Leave += new System.EventHandler(this.textBoxSZ_Leave);
            // 
            // textBoxSY
            // 
            this.textBoxSY.Location = new System.Drawing.Point(471, 153);
            this.textBoxSY.Name = "textBoxSY";
            this.textBoxSY.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxSY.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxSY.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxSY.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxSY.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxSY.Size = new System.Drawing.Size(191, 20);
            this.textBoxSY.StyleController = this.layoutControl1;
            this.textBoxSY.TabIndex = 10;
            this.textBoxSY.EditValueChanged += new System.EventHandler(this.textBoxes_EditValueChanged);
            this.textBoxSY.Leave += new System.EventHandler(this.textBoxSY_Leave);
            // 
            // textBoxSX
            // 
            this.textBoxSX.Location = new System.Drawing.Point(471, 129);
            this.textBoxSX.Name = "textBoxSX";
            this.textBoxSX.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxSX.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxSX.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxSX.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxSX.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxSX.Size = new System.Drawing.Size(191, 20);
            this.textBoxSX.StyleController = this.layoutControl1;
            this.textBoxSX.TabIndex = 9;
            this.textBoxSX.EditValueChanged += new System.EventHandler(this.textBoxes_EditValueChanged);
            this.textBoxSX.Leave += new System.EventHandler(this.textBoxSX_Leave);
            // 
            // textBoxDD
            // 
            this.textBoxDD.Location = new System.Drawing.Point(143, 203);
            this.textBoxDD.Name = "textBoxDD";
            this.textBoxDD.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxDD.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxDD.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxDD.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxDD.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxDD.Size = new System.Drawing.Size(183, 20);
            this.textBoxDD.StyleController = this.layoutControl1;
            this.textBoxDD.TabIndex = 7;
            // 
            // textBoxDZ
            // 
            this.textBoxDZ.Location = new System.Drawing.Point(143, 179);
            this.textBoxDZ.Name = "textBoxDZ";
            this.textBoxDZ.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxDZ.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxDZ.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxDZ.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxDZ.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxDZ.Size = new System.Drawing.Size(159, 20);
            this.textBoxDZ.StyleController = this.layoutControl1;
            this.textBoxDZ.TabIndex = 6;
            this.textBoxDZ.EditValueChanged += new System.EventHandler(this.textBoxCover_EditValueChanged);
            this.textBoxDZ.Leave += new System.EventHandler(this.textBoxDZ_Leave);
            // 
            // textBoxDY
            // 
            this.textBoxDY.Location = new System.Drawing.Point(143, 155);
            this.textBoxDY.Name = "textBoxDY";
            this.textBoxDY.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxDY.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxDY.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxDY.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxDY.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxDY.Size = new System.Drawing.Size(183, 20);
            this.textBoxDY.StyleController = this.layoutControl1;
            this.textBoxDY.TabIndex = 5;
            this.textBoxDY.EditValueChanged += new System.EventHandler(this.textBoxes_EditValueChanged);
            this.textBoxDY.Leave += new System.EventHandler(this.textBoxDY_Leave);
            // 
            // textBoxDX
            // 
            this.textBoxDX.Location = new System.Drawing.Point(143, 131);
            this.textBoxDX.Name = "textBoxDX";
            this.textBoxDX.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxDX.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxDX.Properties.MaskSettings.Set("Mask", "f3");
            this.textBoxDX.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxDX.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxDX.Size = new System.Drawing.Size(183, 20);
            this.textBoxDX.StyleController = this.layoutControl1;
            this.textBoxDX.TabIndex = 4;
            this.textBoxDX.EditValueChanged += new System.EventHandler(this.textBoxes_EditValueChanged);
            this.textBoxDX.Leave += new System.EventHandler(this.textBoxDX_Leave);
            // 
            // comboBoxS_Type
            // 
            this.comboBoxS_Type.Location = new System.Drawing.Point(471, 29);
            this.comboBoxS_Type.Name = "comboBoxS_Type";
            this.comboBoxS_Type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxS_Type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxS_Type.Size = new System.Drawing.Size(196, 20);
            this.comboBoxS_Type.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Schachttyp:";
            toolTipItem9.Text = "m1\r\nMonitoring-Funktion für Profile. Das Profil muss dafür 4-eckig sein.\r\nBenötig" +
    "t wird ein Grundriss und oder eine übernommene Wand wie z.B. 1 Bogenwerkzeug. ";
            superToolTip8.Items.Add(toolTipTitleItem1);
            superToolTip8.Items.Add(toolTipItem9);
            this.comboBoxS_Type.SuperTip = superToolTip8;
            this.comboBoxS_Type.TabIndex = 3;
            // 
            // checkBoxPnumber
            // 
            this.checkBoxPnumber.Location = new System.Drawing.Point(5, 53);
            this.checkBoxPnumber.Name = "checkBoxPnumber";
            this.checkBoxPnumber.Properties.Caption = "P-Nummer einschließen";
            this.checkBoxPnumber.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkBoxPnumber.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxPnumber.Size = new System.Drawing.Size(662, 22);
            this.checkBoxPnumber.StyleController = this.layoutControl1;
            this.checkBoxPnumber.TabIndex = 10;
            this.checkBoxPnumber.ToolTip = "P-Nummer einschließen, P-Nummer enthält nur die letzten 6 Ziffern, davor stehen 0" +
    ".";
            // 
            // textBoxOrt
            // 
            this.textBoxOrt.Location = new System.Drawing.Point(334, 513);
            this.textBoxOrt.Name = "textBoxOrt";
            this.textBoxOrt.Properties.ReadOnly = true;
            this.textBoxOrt.Size = new System.Drawing.Size(328, 20);
            this.textBoxOrt.StyleController = this.layoutControl1;
            this.textBoxOrt.TabIndex = 9;
            // 
            // textBoxAZ
            // 
            this.textBoxAZ.Location = new System.Drawing.Point(143, 513);
            this.textBoxAZ.Name = "textBoxAZ";
            this.textBoxAZ.Properties.ReadOnly = true;
            this.textBoxAZ.Size = new System.Drawing.Size(187, 20);
            this.textBoxAZ.StyleController = this.layoutControl1;
            this.textBoxAZ.TabIndex = 8;
            // 
            // buttonSoilText
            // 
            this.buttonSoilText.Location = new System.Drawing.Point(306, 227);
            this.buttonSoilText.Name = "buttonSoilText";
            this.buttonSoilText.Size = new System.Drawing.Size(20, 22);
            this.buttonSoilText.StyleController = this.layoutControl1;
            this.buttonSoilText.TabIndex = 7;
            this.buttonSoilText.ToolTip = "Beschriftung zeichnen";
            this.buttonSoilText.Click += new System.EventHandler(this.buttonSoilText_Click);
            // 
            // textBoxSoilHeigth
            // 
            this.textBoxSoilHeigth.Location = new System.Drawing.Point(143, 227);
            this.textBoxSoilHeigth.Name = "textBoxSoilHeigth";
            this.textBoxSoilHeigth.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxSoilHeigth.Properties.MaskSettings.Set("MaskManagerSignature", "allowPositive");
            this.textBoxSoilHeigth.Properties.MaskSettings.Set("Mask", "##,#0\\m");
            this.textBoxSoilHeigth.Properties.MaskSettings.Set("culture", "de-DE");
            this.textBoxSoilHeigth.Properties.MaskSettings.Set("type", typeof(double));
            this.textBoxSoilHeigth.Size = new System.Drawing.Size(159, 20);
            this.textBoxSoilHeigth.StyleController = this.layoutControl1;
            this.textBoxSoilHeigth.TabIndex = 8;
            this.textBoxSoilHeigth.EditValueChanged += new System.EventHandler(this.textBoxes_EditValueChanged);
            // 
            // buttonManholeName
            // 
            this.buttonManholeName.Location = new System.Drawing.Point(316, 5);
            this.buttonManholeName.Name = "buttonManholeName";
            this.buttonManholeName.Size = new System.Drawing.Size(21, 20);
            this.buttonManholeName.StyleController = this.layoutControl1;
            this.buttonManholeName.TabIndex = 5;
            this.buttonManholeName.ToolTip = "Haltung automatisch aus Nachfolgehaltung generieren";
            this.buttonManholeName.Click += new System.EventHandler(this.buttonManholeName_Click);
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(138, 5);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(174, 20);
            this.textBoxNumber.StyleController = this.layoutControl1;
            this.textBoxNumber.TabIndex = 1;
            this.textBoxNumber.EditValueChanged += new System.EventHandler(this.textBoxes_EditValueChanged);
            this.textBoxNumber.Leave += new System.EventHandler(this.textBoxNumber_Leave);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSchachtnummer,
            this.layoutControlItem3,
            this.layoutControlGroupSchachtmitte,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlGroupDeckelmitte,
            this.layoutControlItemEntwässerungsart,
            this.emptySpaceItem1,
            this.layoutControlGroup3,
            this.layoutControlItemSchachtttyp,
            this.layoutControlGroup2,
            this.layoutControlGroup1,
            this.layoutControlItem1,
            this.emptySpaceItem5});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(672, 579);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemSchachtnummer
            // 
            this.layoutControlItemSchachtnummer.Control = this.textBoxNumber;
            this.layoutControlItemSchachtnummer.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSchachtnummer.Name = "lciShaftNumber";
            this.layoutControlItemSchachtnummer.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItemSchachtnummer.Text = "Schachtnummer:";
            this.layoutControlItemSchachtnummer.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkBoxPnumber;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "lciPNumber";
            this.layoutControlItem3.Size = new System.Drawing.Size(666, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroupSchachtmitte
            // 
            this.layoutControlGroupSchachtmitte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSchachtRechtswert,
            this.layoutControlItemSchachtHochwert,
            this.layoutControlItemSchachtHöhe,
            this.layoutControlItemSchachtDurchmesser,
            this.layoutControlItem9,
            this.layoutControlItemFestesGefälle,
            this.layoutControlItem6,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem19,
            this.emptySpaceItem2,
            this.emptySpaceItem7});
            this.layoutControlGroupSchachtmitte.Location = new System.Drawing.Point(328, 74);
            this.layoutControlGroupSchachtmitte.Name = "layoutControlGroupSchachtmitte";
            this.layoutControlGroupSchachtmitte.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupSchachtmitte.Size = new System.Drawing.Size(338, 179);
            this.layoutControlGroupSchachtmitte.Text = "Schachtmitte";
            // 
            // layoutControlItemSchachtRechtswert
            // 
            this.layoutControlItemSchachtRechtswert.Control = this.textBoxSX;
            this.layoutControlItemSchachtRechtswert.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemSchachtRechtswert.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemSchachtRechtswert.Name = "lciSchachtRechtswert";
            this.layoutControlItemSchachtRechtswert.Size = new System.Drawing.Size(328, 24);
            this.layoutControlItemSchachtRechtswert.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSchachtRechtswert.Text = "Rechtswert       (X):";
            this.layoutControlItemSchachtRechtswert.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemSchachtHochwert
            // 
            this.layoutControlItemSchachtHochwert.Control = this.textBoxSY;
            this.layoutControlItemSchachtHochwert.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemSchachtHochwert.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemSchachtHochwert.Name = "lciSchachtHochwert";
            this.layoutControlItemSchachtHochwert.Size = new System.Drawing.Size(328, 24);
            this.layoutControlItemSchachtHochwert.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSchachtHochwert.Text = "Hochwert           (Y):";
            this.layoutControlItemSchachtHochwert.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemSchachtHöhe
            // 
            this.layoutControlItemSchachtHöhe.Control = this.textBoxSZ;
            this.layoutControlItemSchachtHöhe.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemSchachtHöhe.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemSchachtHöhe.Name = "lciShaftHeight";
            this.layoutControlItemSchachtHöhe.Size = new System.Drawing.Size(188, 26);
            this.layoutControlItemSchachtHöhe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSchachtHöhe.Text = "Höhe / NN     (Z):";
            this.layoutControlItemSchachtHöhe.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemSchachtDurchmesser
            // 
            this.layoutControlItemSchachtDurchmesser.Control = this.textBoxSD;
            this.layoutControlItemSchachtDurchmesser.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItemSchachtDurchmesser.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemSchachtDurchmesser.Name = "lciShaftDiameter";
            this.layoutControlItemSchachtDurchmesser.Size = new System.Drawing.Size(187, 24);
            this.layoutControlItemSchachtDurchmesser.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSchachtDurchmesser.Text = "Durchmesser @ Deckel (D):";
            this.layoutControlItemSchachtDurchmesser.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkBoxNN;
            this.layoutControlItem9.Location = new System.Drawing.Point(188, 72);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(115, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItemFestesGefälle
            // 
            this.layoutControlItemFestesGefälle.Control = this.textBoxFall;
            this.layoutControlItemFestesGefälle.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItemFestesGefälle.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemFestesGefälle.Name = "lciFestesGefaelle";
            this.layoutControlItemFestesGefälle.Size = new System.Drawing.Size(187, 26);
            this.layoutControlItemFestesGefälle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemFestesGefälle.Text = "Festes Gefälle:";
            this.layoutControlItemFestesGefälle.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.buttonPickBottomText;
            this.layoutControlItem6.Location = new System.Drawing.Point(304, 72);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(24, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.buttonPickManholeCenter;
            this.layoutControlItem13.Location = new System.Drawing.Point(304, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cBisAutomaticFall;
            this.layoutControlItem15.Location = new System.Drawing.Point(187, 122);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(125, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.labelControl2;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(125, 23);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(141, 24);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(141, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(163, 24);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(187, 98);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(141, 24);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.buttonSave;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 547);
            this.layoutControlItem16.Name = "layoutControlItemSave";
            this.layoutControlItem16.Size = new System.Drawing.Size(330, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.buttonCancel;
            this.layoutControlItem17.Location = new System.Drawing.Point(330, 547);
            this.layoutControlItem17.Name = "layoutControlItemCancel";
            this.layoutControlItem17.Size = new System.Drawing.Size(336, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroupDeckelmitte
            // 
            this.layoutControlGroupDeckelmitte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDeckelRechtswert,
            this.layoutControlItemDeckelHochert,
            this.lCIDeckelHoehe,
            this.layoutControlItemDeckelDurchmesser,
            this.layoutControlItemUrgeländeHöhe,
            this.layoutControlItem12,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.emptySpaceItem3,
            this.layoutControlItem18,
            this.layoutControlItem21,
            this.layoutControlItem14});
            this.layoutControlGroupDeckelmitte.Location = new System.Drawing.Point(0, 74);
            this.layoutControlGroupDeckelmitte.Name = "layoutControlGroupDeckelmitte";
            this.layoutControlGroupDeckelmitte.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 2, 2);
            this.layoutControlGroupDeckelmitte.Size = new System.Drawing.Size(328, 179);
            this.layoutControlGroupDeckelmitte.Text = "Deckelmitte";
            // 
            // layoutControlItemDeckelRechtswert
            // 
            this.layoutControlItemDeckelRechtswert.Control = this.textBoxDX;
            this.layoutControlItemDeckelRechtswert.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemDeckelRechtswert.Name = "layoutControlItemDeckelRechtswert";
            this.layoutControlItemDeckelRechtswert.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItemDeckelRechtswert.Text = "Rechtswert       (X):";
            this.layoutControlItemDeckelRechtswert.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemDeckelHochert
            // 
            this.layoutControlItemDeckelHochert.Control = this.textBoxDY;
            this.layoutControlItemDeckelHochert.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemDeckelHochert.Name = "layoutControlItemDeckelHochert";
            this.layoutControlItemDeckelHochert.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItemDeckelHochert.Text = "Hochwert           (Y):";
            this.layoutControlItemDeckelHochert.TextSize = new System.Drawing.Size(121, 13);
            // 
            // lCIDeckelHoehe
            // 
            this.lCIDeckelHoehe.Control = this.textBoxDZ;
            this.lCIDeckelHoehe.Location = new System.Drawing.Point(0, 74);
            this.lCIDeckelHoehe.MinSize = new System.Drawing.Size(164, 24);
            this.lCIDeckelHoehe.Name = "lCIDeckelHoehe";
            this.lCIDeckelHoehe.Size = new System.Drawing.Size(296, 24);
            this.lCIDeckelHoehe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lCIDeckelHoehe.Text = "Höhe / NN     (Z):";
            this.lCIDeckelHoehe.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemDeckelDurchmesser
            // 
            this.layoutControlItemDeckelDurchmesser.Control = this.textBoxDD;
            this.layoutControlItemDeckelDurchmesser.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItemDeckelDurchmesser.Name = "layoutControlItemDeckelDurchmesser";
            this.layoutControlItemDeckelDurchmesser.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItemDeckelDurchmesser.Text = "Durchmesser @ Deckel (D):";
            this.layoutControlItemDeckelDurchmesser.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemUrgeländeHöhe
            // 
            this.layoutControlItemUrgeländeHöhe.Control = this.textBoxSoilHeigth;
            this.layoutControlItemUrgeländeHöhe.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItemUrgeländeHöhe.MinSize = new System.Drawing.Size(171, 24);
            this.layoutControlItemUrgeländeHöhe.Name = "layoutControlItemUrgeländeHöhe";
            this.layoutControlItemUrgeländeHöhe.Size = new System.Drawing.Size(296, 26);
            this.layoutControlItemUrgeländeHöhe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemUrgeländeHöhe.Text = "Urgelände Höhe NN:";
            this.layoutControlItemUrgeländeHöhe.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.buttonPickManholeCoverCenter;
            this.layoutControlItem12.Location = new System.Drawing.Point(296, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem12.Size = new System.Drawing.Size(24, 26);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.buttonSoilText;
            this.layoutControlItem2.Location = new System.Drawing.Point(296, 122);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(14, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(24, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.buttonPickManholeText;
            this.layoutControlItem5.Location = new System.Drawing.Point(296, 74);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(85, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(49, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.labelControl1;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem18.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.buttonCutArc;
            this.layoutControlItem21.Location = new System.Drawing.Point(134, 0);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(134, 26);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(134, 26);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.butRotate;
            this.layoutControlItem14.Location = new System.Drawing.Point(268, 0);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(28, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItemEntwässerungsart
            // 
            this.layoutControlItemEntwässerungsart.Control = this.comboBoxTyp;
            this.layoutControlItemEntwässerungsart.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemEntwässerungsart.Name = "lciProfileType";
            this.layoutControlItemEntwässerungsart.Size = new System.Drawing.Size(333, 24);
            this.layoutControlItemEntwässerungsart.Text = "Profilbauart:";
            this.layoutControlItemEntwässerungsart.TextSize = new System.Drawing.Size(121, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 537);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(666, 10);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAZOrt,
            this.layoutControlItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 482);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new System.Drawing.Size(666, 55);
            this.layoutControlGroup3.Text = "Autorname";
            // 
            // layoutControlItemAZOrt
            // 
            this.layoutControlItemAZOrt.Control = this.textBoxAZ;
            this.layoutControlItemAZOrt.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAZOrt.Name = "layoutControlItemAZOrt";
            this.layoutControlItemAZOrt.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItemAZOrt.Text = "A-Zahl:";
            this.layoutControlItemAZOrt.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textBoxOrt;
            this.layoutControlItem4.Location = new System.Drawing.Point(324, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(332, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemSchachtttyp
            // 
            this.layoutControlItemSchachtttyp.Control = this.comboBoxS_Type;
            this.layoutControlItemSchachtttyp.Location = new System.Drawing.Point(333, 24);
            this.layoutControlItemSchachtttyp.Name = "lciShaftType";
            this.layoutControlItemSchachtttyp.Size = new System.Drawing.Size(333, 24);
            this.layoutControlItemSchachtttyp.Text = "Schachttyp:";
            this.layoutControlItemSchachtttyp.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemOKBauwerk,
            this.layoutControlItem1DickeDecke,
            this.layoutControlItem8,
            this.layoutControlItemSchachttyp,
            this.layoutControlItem11,
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.emptySpaceItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(327, 253);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(339, 229);
            this.layoutControlGroup2.Text = "Sonstiges";
            // 
            // layoutControlItemOKBauwerk
            // 
            this.layoutControlItemOKBauwerk.Control = this.textBoxBuildingTop;
            this.layoutControlItemOKBauwerk.CustomizationFormText = "Oberkante Bauwerk";
            this.layoutControlItemOKBauwerk.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemOKBauwerk.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemOKBauwerk.Name = "lciOKBauwerk";
            this.layoutControlItemOKBauwerk.Size = new System.Drawing.Size(329, 24);
            this.layoutControlItemOKBauwerk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOKBauwerk.Text = "Oberkante Bauwerk: ";
            this.layoutControlItemOKBauwerk.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem1DickeDecke
            // 
            this.layoutControlItem1DickeDecke.Control = this.textBoxCeilingThickness;
            this.layoutControlItem1DickeDecke.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem1DickeDecke.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItem1DickeDecke.Name = "lciThicknessCeiling";
            this.layoutControlItem1DickeDecke.Size = new System.Drawing.Size(329, 24);
            this.layoutControlItem1DickeDecke.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1DickeDecke.Text = "Ausbruch Kappendicke: ";
            this.layoutControlItem1DickeDecke.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.buttonPolygon;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(126, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(329, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItemSchachttyp
            // 
            this.layoutControlItemSchachttyp.Control = this.comboBoxDrainType;
            this.layoutControlItemSchachttyp.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSchachttyp.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemSchachttyp.Name = "lciSchachttyp";
            this.layoutControlItemSchachttyp.Size = new System.Drawing.Size(329, 24);
            this.layoutControlItemSchachttyp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSchachttyp.Text = "Typ: ";
            this.layoutControlItemSchachttyp.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.bAxisPoints;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(141, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(329, 26);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem20.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem20.Control = this.comboGerinneTyp;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItem20.Name = "layoutControlItemGerinneTyp";
            this.layoutControlItem20.Size = new System.Drawing.Size(329, 24);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "Gerinne:";
            this.layoutControlItem20.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.butEntryShafts;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(95, 26);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(329, 26);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 174);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(329, 24);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemWandstärke,
            this.layoutControlItemDickeBodenteil,
            this.layoutControlItemArbeitsraum,
            this.layoutControlItemMaterialUnterteil,
            this.layoutControlItemMaterialAufbau,
            this.layoutControlItem7,
            this.layoutControlItem10,
            this.emptySpaceItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 253);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 229);
            this.layoutControlGroup1.Text = "Schachtboden";
            // 
            // layoutControlItemWandstärke
            // 
            this.layoutControlItemWandstärke.Control = this.textBoxWandstaerke;
            this.layoutControlItemWandstärke.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemWandstärke.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemWandstärke.Name = "lciWallThickness";
            this.layoutControlItemWandstärke.Size = new System.Drawing.Size(317, 27);
            this.layoutControlItemWandstärke.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemWandstärke.Text = "Wandstärke:";
            this.layoutControlItemWandstärke.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemDickeBodenteil
            // 
            this.layoutControlItemDickeBodenteil.Control = this.textBoxDickeBoden;
            this.layoutControlItemDickeBodenteil.Location = new System.Drawing.Point(0, 27);
            this.layoutControlItemDickeBodenteil.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemDickeBodenteil.Name = "lciThicknessBottomPart";
            this.layoutControlItemDickeBodenteil.Size = new System.Drawing.Size(317, 28);
            this.layoutControlItemDickeBodenteil.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDickeBodenteil.Text = "Bodenstärke:";
            this.layoutControlItemDickeBodenteil.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemArbeitsraum
            // 
            this.layoutControlItemArbeitsraum.Control = this.textBoxArbeitsraum;
            this.layoutControlItemArbeitsraum.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItemArbeitsraum.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemArbeitsraum.Name = "lciArbeitsraum";
            this.layoutControlItemArbeitsraum.Size = new System.Drawing.Size(317, 27);
            this.layoutControlItemArbeitsraum.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemArbeitsraum.Text = "Arbeitsraum:";
            this.layoutControlItemArbeitsraum.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemMaterialUnterteil
            // 
            this.layoutControlItemMaterialUnterteil.Control = this.comboBoxMat;
            this.layoutControlItemMaterialUnterteil.Location = new System.Drawing.Point(0, 82);
            this.layoutControlItemMaterialUnterteil.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemMaterialUnterteil.Name = "lciMatBody";
            this.layoutControlItemMaterialUnterteil.Size = new System.Drawing.Size(317, 28);
            this.layoutControlItemMaterialUnterteil.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMaterialUnterteil.Text = "Material Unterteil:";
            this.layoutControlItemMaterialUnterteil.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItemMaterialAufbau
            // 
            this.layoutControlItemMaterialAufbau.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemMaterialAufbau.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItemMaterialAufbau.Control = this.comboBoxMatUp;
            this.layoutControlItemMaterialAufbau.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItemMaterialAufbau.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItemMaterialAufbau.Name = "lciMatAufbau";
            this.layoutControlItemMaterialAufbau.Size = new System.Drawing.Size(317, 26);
            this.layoutControlItemMaterialAufbau.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMaterialAufbau.Text = "Material Aufbau: ";
            this.layoutControlItemMaterialAufbau.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkBoxExisting;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(83, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(171, 29);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkPanel;
            this.layoutControlItem10.Location = new System.Drawing.Point(171, 136);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(111, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(146, 29);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 165);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(317, 33);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.buttonManholeName;
            this.layoutControlItem1.Location = new System.Drawing.Point(311, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(337, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(329, 24);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmEditSchacht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 579);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmEditSchacht.IconOptions.SvgImage")));
            this.Name = "frmEditSchacht";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schacht bearbeiten";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditSchacht_FormClosing);
            this.Load += new System.EventHandler(this.frmEditSchacht_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboGerinneTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBisAutomaticFall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCeilingThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBuildingTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPanel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMatUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExisting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArbeitsraum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDickeBoden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxNN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDrainType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWandstaerke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxS_Type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPnumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOrt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSoilHeigth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchachtmitte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtRechtswert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtHochwert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtHöhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtDurchmesser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFestesGefälle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDeckelmitte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeckelRechtswert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeckelHochert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCIDeckelHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeckelDurchmesser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUrgeländeHöhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEntwässerungsart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAZOrt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtttyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOKBauwerk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1DickeDecke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachttyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWandstärke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDickeBodenteil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemArbeitsraum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterialUnterteil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterialAufbau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);
        }

    #endregion
    }
}
