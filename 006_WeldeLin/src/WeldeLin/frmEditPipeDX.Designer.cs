namespace WeldeLin
{
    public sealed partial class frmEditPipeDX : global::DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            global::DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new global::DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmEditPipeDX));
            this.layoutControl1 = new global::DevExpress.XtraLayout.LayoutControl();
            this.butElevationEnd = new global::DevExpress.XtraEditors.SimpleButton();
            this.butElevationStart = new global::DevExpress.XtraEditors.SimpleButton();
            this.checkBoxPitSlope = new global::DevExpress.XtraEditors.CheckEdit();
            this.checkBoxEN = new global::DevExpress.XtraEditors.CheckEdit();
            this.labelPipeDescr = new global::DevExpress.XtraEditors.LabelControl();
            this.checkBoxSplittText = new global::DevExpress.XtraEditors.CheckEdit();
            this.buttonTextStandard = new global::DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new global::DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new global::DevExpress.XtraEditors.SimpleButton();
            this.buttonCopyExt = new global::DevExpress.XtraEditors.SimpleButton();
            this.textBoxGrabenVerl = new global::DevExpress.XtraEditors.TextEdit();
            this.buttonPipeResults = new global::DevExpress.XtraEditors.SimpleButton();
            this.buttonInfo = new global::DevExpress.XtraEditors.SimpleButton();
            this.buttonKinks = new global::DevExpress.XtraEditors.SimpleButton();
            this.buttonSearchPoint = new global::DevExpress.XtraEditors.SimpleButton();
            this.labelTotalLength = new global::DevExpress.XtraEditors.LabelControl();
            this.labelPipeLength = new global::DevExpress.XtraEditors.LabelControl();
            this.button1Options = new global::DevExpress.XtraEditors.SimpleButton();
            this.comboType = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonSearchMaterial = new global::DevExpress.XtraEditors.SimpleButton();
            this.buttonSearchFrom = new global::DevExpress.XtraEditors.SimpleButton();
            this.buttonSearchTo = new global::DevExpress.XtraEditors.SimpleButton();
            this.checkBoxDrainWater = new global::DevExpress.XtraEditors.CheckEdit();
            this.checkBoxTrennSys = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbExisting = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbendFix = new global::DevExpress.XtraEditors.CheckEdit();
            this.checkBoxAlwaysShoring = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbStartFix = new global::DevExpress.XtraEditors.CheckEdit();
            this.textBoxThickness = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxWidth = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxProfileType = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxHeight2 = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxHeight1 = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxAZ = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxPitSlope = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxTrenchWidth = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxHigth = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxMaterial = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxToManhole = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxFromManhole = new global::DevExpress.XtraEditors.TextEdit();
            this.textBoxPipeNumber = new global::DevExpress.XtraEditors.TextEdit();
            this.Root = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMaterial = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProfilhöhe = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemWandstärkeKämpfer = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProfiltyp = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProfilbreite = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupOptionen = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBöschungsneigung = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGrabenbreite = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupHaltung = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemVonSchacht = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHaltungsNummer = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBisSchacht = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupHaltungspunkte = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem19 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupInformationen = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemRohrlänge = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHaltungslänge = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrt = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupTexte = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem22 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupSohlhöhe = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSohlhöheAnfang = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSohlhöheEnde = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new global::DevExpress.XtraLayout.LayoutControlItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxPitSlope.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxEN.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxSplittText.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxGrabenVerl.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboType.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxDrainWater.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxTrennSys.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbExisting.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbendFix.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxAlwaysShoring.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbStartFix.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxThickness.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxWidth.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxProfileType.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxHeight2.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxHeight1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxAZ.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxPitSlope.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxTrenchWidth.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxHigth.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxMaterial.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxToManhole.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxFromManhole.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxPipeNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterial)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemProfilhöhe)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemWandstärkeKämpfer)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemProfiltyp)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemProfilbreite)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionen)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemBöschungsneigung)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenbreite)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHaltung)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemVonSchacht)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemHaltungsNummer)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemBisSchacht)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHaltungspunkte)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInformationen)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemRohrlänge)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemHaltungslänge)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrt)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTexte)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSohlhöhe)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemSohlhöheAnfang)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemSohlhöheEnde)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.butElevationEnd);
            this.layoutControl1.Controls.Add(this.butElevationStart);
            this.layoutControl1.Controls.Add(this.checkBoxPitSlope);
            this.layoutControl1.Controls.Add(this.checkBoxEN);
            this.layoutControl1.Controls.Add(this.labelPipeDescr);
            this.layoutControl1.Controls.Add(this.checkBoxSplittText);
            this.layoutControl1.Controls.Add(this.buttonTextStandard);
            this.layoutControl1.Controls.Add(this.buttonClose);
            this.layoutControl1.Controls.Add(this.buttonSave);
            this.layoutControl1.Controls.Add(this.buttonCopyExt);
            this.layoutControl1.Controls.Add(this.textBoxGrabenVerl);
            this.layoutControl1.Controls.Add(this.buttonPipeResults);
            this.layoutControl1.Controls.Add(this.buttonInfo);
            this.layoutControl1.Controls.Add(this.buttonKinks);
            this.layoutControl1.Controls.Add(this.buttonSearchPoint);
            this.layoutControl1.Controls.Add(this.labelTotalLength);
            this.layoutControl1.Controls.Add(this.labelPipeLength);
            this.layoutControl1.Controls.Add(this.button1Options);
            this.layoutControl1.Controls.Add(this.comboType);
            this.layoutControl1.Controls.Add(this.buttonSearchMaterial);
            this.layoutControl1.Controls.Add(this.buttonSearchFrom);
            this.layoutControl1.Controls.Add(this.buttonSearchTo);
            this.layoutControl1.Controls.Add(this.checkBoxDrainWater);
            this.layoutControl1.Controls.Add(this.checkBoxTrennSys);
            this.layoutControl1.Controls.Add(this.cbExisting);
            this.layoutControl1.Controls.Add(this.cbendFix);
            this.layoutControl1.Controls.Add(this.checkBoxAlwaysShoring);
            this.layoutControl1.Controls.Add(this.cbStartFix);
            this.layoutControl1.Controls.Add(this.textBoxThickness);
            this.layoutControl1.Controls.Add(this.textBoxWidth);
            this.layoutControl1.Controls.Add(this.textBoxProfileType);
            this.layoutControl1.Controls.Add(this.textBoxHeight2);
            this.layoutControl1.Controls.Add(this.textBoxHeight1);
            this.layoutControl1.Controls.Add(this.textBoxAZ);
            this.layoutControl1.Controls.Add(this.textBoxPitSlope);
            this.layoutControl1.Controls.Add(this.textBoxTrenchWidth);
            this.layoutControl1.Controls.Add(this.textBoxHigth);
            this.layoutControl1.Controls.Add(this.textBoxMaterial);
            this.layoutControl1.Controls.Add(this.textBoxToManhole);
            this.layoutControl1.Controls.Add(this.textBoxFromManhole);
            this.layoutControl1.Controls.Add(this.textBoxPipeNumber);
            this.layoutControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new global::System.Drawing.Rectangle(1005, 0, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new global::System.Drawing.Size(565, 626);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butElevationEnd
            // 
            this.butElevationEnd.Location = new global::System.Drawing.Point(531, 140);
            this.butElevationEnd.Name = "butElevationEnd";
            this.butElevationEnd.Size = new global::System.Drawing.Size(24, 20);
            this.butElevationEnd.StyleController = this.layoutControl1;
            this.butElevationEnd.TabIndex = 47;
            this.butElevationEnd.Click += new global::System.EventHandler(this.butElevationEnd_Click);
            // 
            // butElevationStart
            // 
            this.butElevationStart.Location = new global::System.Drawing.Point(531, 116);
            this.butElevationStart.Name = "butElevationStart";
            this.butElevationStart.Size = new global::System.Drawing.Size(24, 20);
            this.butElevationStart.StyleController = this.layoutControl1;
            this.butElevationStart.TabIndex = 46;
            this.butElevationStart.Click += new global::System.EventHandler(this.butElevationStart_Click);
            // 
            // checkBoxPitSlope
            // 
            this.checkBoxPitSlope.Location = new global::System.Drawing.Point(190, 288);
            this.checkBoxPitSlope.Name = "checkBoxPitSlope";
            this.checkBoxPitSlope.Properties.Caption = "Auto";
            this.checkBoxPitSlope.Properties.CheckBoxOptions.Style = global::DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxPitSlope.Properties.CheckBoxOptions.SvgColorUnchecked = global::System.Drawing.Color.Gray;
            this.checkBoxPitSlope.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxPitSlope.Size = new global::System.Drawing.Size(91, 22);
            this.checkBoxPitSlope.StyleController = this.layoutControl1;
            this.checkBoxPitSlope.TabIndex = 45;
            this.checkBoxPitSlope.CheckedChanged += new global::System.EventHandler(this.checkBoxPitSlope_CheckedChanged);
            // 
            // checkBoxEN
            // 
            this.checkBoxEN.Location = new global::System.Drawing.Point(191, 314);
            this.checkBoxEN.Name = "checkBoxEN";
            this.checkBoxEN.Properties.Caption = "Grabenbreite";
            this.checkBoxEN.Properties.CheckBoxOptions.Style = global::DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxEN.Properties.CheckBoxOptions.SvgColorUnchecked = global::System.Drawing.Color.Gray;
            this.checkBoxEN.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxEN.Size = new global::System.Drawing.Size(90, 22);
            this.checkBoxEN.StyleController = this.layoutControl1;
            this.checkBoxEN.TabIndex = 44;
            this.checkBoxEN.CheckedChanged += new global::System.EventHandler(this.checkBoxEN_CheckedChanged);
            // 
            // labelPipeDescr
            // 
            this.labelPipeDescr.AllowHtmlString = true;
            this.labelPipeDescr.Location = new global::System.Drawing.Point(10, 139);
            this.labelPipeDescr.Name = "labelPipeDescr";
            this.labelPipeDescr.Size = new global::System.Drawing.Size(234, 14);
            this.labelPipeDescr.StyleController = this.layoutControl1;
            this.labelPipeDescr.TabIndex = 43;
            // 
            // checkBoxSplittText
            // 
            this.checkBoxSplittText.Location = new global::System.Drawing.Point(10, 556);
            this.checkBoxSplittText.Name = "checkBoxSplittText";
            this.checkBoxSplittText.Properties.Caption = "Text für Decke und Sohle getrennt";
            this.checkBoxSplittText.Properties.CheckBoxOptions.Style = global::DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxSplittText.Properties.CheckBoxOptions.SvgColorUnchecked = global::System.Drawing.Color.Gray;
            this.checkBoxSplittText.Size = new global::System.Drawing.Size(270, 22);
            this.checkBoxSplittText.StyleController = this.layoutControl1;
            this.checkBoxSplittText.TabIndex = 42;
            this.checkBoxSplittText.CheckedChanged += new global::System.EventHandler(this.checkBoxSplittText_CheckedChanged);
            // 
            // buttonTextStandard
            // 
            this.buttonTextStandard.Location = new global::System.Drawing.Point(284, 556);
            this.buttonTextStandard.Name = "buttonTextStandard";
            this.buttonTextStandard.Size = new global::System.Drawing.Size(271, 22);
            this.buttonTextStandard.StyleController = this.layoutControl1;
            this.buttonTextStandard.TabIndex = 41;
            this.buttonTextStandard.Text = "Texte zurücksetzen";
            this.buttonTextStandard.Click += new global::System.EventHandler(this.buttonTextStandard_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new global::System.Drawing.Point(284, 600);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new global::System.Drawing.Size(277, 22);
            this.buttonClose.StyleController = this.layoutControl1;
            this.buttonClose.TabIndex = 40;
            this.buttonClose.Text = "Abbrechen";
            this.buttonClose.Click += new global::System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new global::System.Drawing.Point(4, 600);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new global::System.Drawing.Size(276, 22);
            this.buttonSave.StyleController = this.layoutControl1;
            this.buttonSave.TabIndex = 39;
            this.buttonSave.Text = "Speichern";
            this.buttonSave.Click += new global::System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCopyExt
            // 
            this.buttonCopyExt.Location = new global::System.Drawing.Point(534, 314);
            this.buttonCopyExt.Name = "buttonCopyExt";
            this.buttonCopyExt.Size = new global::System.Drawing.Size(21, 22);
            this.buttonCopyExt.StyleController = this.layoutControl1;
            this.buttonCopyExt.TabIndex = 38;
            this.buttonCopyExt.Click += new global::System.EventHandler(this.buttonCopyExt_Click);
            // 
            // textBoxGrabenVerl
            // 
            this.textBoxGrabenVerl.Location = new global::System.Drawing.Point(402, 314);
            this.textBoxGrabenVerl.Name = "textBoxGrabenVerl";
            this.textBoxGrabenVerl.Size = new global::System.Drawing.Size(128, 20);
            this.textBoxGrabenVerl.StyleController = this.layoutControl1;
            this.textBoxGrabenVerl.TabIndex = 37;
            this.textBoxGrabenVerl.DoubleClick += new global::System.EventHandler(this.textBoxGrabenVerl_DoubleClick);
            // 
            // buttonPipeResults
            // 
            this.buttonPipeResults.Location = new global::System.Drawing.Point(10, 495);
            this.buttonPipeResults.Name = "buttonPipeResults";
            this.buttonPipeResults.Size = new global::System.Drawing.Size(270, 22);
            this.buttonPipeResults.StyleController = this.layoutControl1;
            this.buttonPipeResults.TabIndex = 36;
            this.buttonPipeResults.Text = "Ergebnisse Haltungstabelle";
            this.buttonPipeResults.Click += new global::System.EventHandler(this.buttonPipeResults_Click);
            // 
            // buttonInfo
            // 
            this.buttonInfo.Location = new global::System.Drawing.Point(284, 495);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new global::System.Drawing.Size(271, 22);
            this.buttonInfo.StyleController = this.layoutControl1;
            this.buttonInfo.TabIndex = 35;
            this.buttonInfo.Text = "Haltungstabelle bearbeiten";
            this.buttonInfo.Click += new global::System.EventHandler(this.buttonInfo_Click);
            // 
            // buttonKinks
            // 
            this.buttonKinks.Location = new global::System.Drawing.Point(380, 226);
            this.buttonKinks.MinimumSize = new global::System.Drawing.Size(25, 0);
            this.buttonKinks.Name = "buttonKinks";
            this.buttonKinks.Size = new global::System.Drawing.Size(25, 23);
            this.buttonKinks.StyleController = this.layoutControl1;
            this.buttonKinks.TabIndex = 34;
            this.buttonKinks.Click += new global::System.EventHandler(this.buttonKinks_Click);
            // 
            // buttonSearchPoint
            // 
            this.buttonSearchPoint.Location = new global::System.Drawing.Point(380, 200);
            this.buttonSearchPoint.MinimumSize = new global::System.Drawing.Size(25, 0);
            this.buttonSearchPoint.Name = "buttonSearchPoint";
            this.buttonSearchPoint.Size = new global::System.Drawing.Size(25, 22);
            this.buttonSearchPoint.StyleController = this.layoutControl1;
            this.buttonSearchPoint.TabIndex = 33;
            this.buttonSearchPoint.Click += new global::System.EventHandler(this.buttonSearchPoint_Click);
            // 
            // labelTotalLength
            // 
            this.labelTotalLength.AllowHtmlString = true;
            this.labelTotalLength.Location = new global::System.Drawing.Point(127, 453);
            this.labelTotalLength.Name = "labelTotalLength";
            this.labelTotalLength.Size = new global::System.Drawing.Size(152, 14);
            this.labelTotalLength.StyleController = this.layoutControl1;
            this.labelTotalLength.TabIndex = 32;
            this.labelTotalLength.Text = "Haltungslänge:";
            // 
            // labelPipeLength
            // 
            this.labelPipeLength.AllowHtmlString = true;
            this.labelPipeLength.Location = new global::System.Drawing.Point(400, 453);
            this.labelPipeLength.Name = "labelPipeLength";
            this.labelPipeLength.Size = new global::System.Drawing.Size(155, 14);
            this.labelPipeLength.StyleController = this.layoutControl1;
            this.labelPipeLength.TabIndex = 31;
            this.labelPipeLength.Text = "Rohrlänge:";
            // 
            // button1Options
            // 
            this.button1Options.Location = new global::System.Drawing.Point(10, 392);
            this.button1Options.Name = "button1Options";
            this.button1Options.Size = new global::System.Drawing.Size(545, 22);
            this.button1Options.StyleController = this.layoutControl1;
            this.button1Options.TabIndex = 30;
            this.button1Options.Text = "Optionen Haltung andere Profile synchronisieren";
            this.button1Options.Click += new global::System.EventHandler(this.buttonOptions_Click);
            // 
            // comboType
            // 
            this.comboType.Location = new global::System.Drawing.Point(402, 288);
            this.comboType.Name = "comboType";
            this.comboType.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboType.Size = new global::System.Drawing.Size(153, 20);
            this.comboType.StyleController = this.layoutControl1;
            this.comboType.TabIndex = 28;
            this.comboType.SelectedIndexChanged += new global::System.EventHandler(this.comboType_SelectedIndexChanged);
            // 
            // buttonSearchMaterial
            // 
            this.buttonSearchMaterial.Location = new global::System.Drawing.Point(223, 115);
            this.buttonSearchMaterial.Name = "buttonSearchMaterial";
            this.buttonSearchMaterial.Size = new global::System.Drawing.Size(21, 20);
            this.buttonSearchMaterial.StyleController = this.layoutControl1;
            this.buttonSearchMaterial.TabIndex = 26;
            this.buttonSearchMaterial.Click += new global::System.EventHandler(this.buttonSearchMaterial_Click);
            // 
            // buttonSearchFrom
            // 
            this.buttonSearchFrom.Location = new global::System.Drawing.Point(256, 32);
            this.buttonSearchFrom.Name = "buttonSearchFrom";
            this.buttonSearchFrom.Size = new global::System.Drawing.Size(21, 20);
            this.buttonSearchFrom.StyleController = this.layoutControl1;
            this.buttonSearchFrom.TabIndex = 24;
            this.buttonSearchFrom.Click += new global::System.EventHandler(this.buttonSearchFrom_Click);
            // 
            // buttonSearchTo
            // 
            this.buttonSearchTo.Location = new global::System.Drawing.Point(535, 32);
            this.buttonSearchTo.Name = "buttonSearchTo";
            this.buttonSearchTo.Size = new global::System.Drawing.Size(20, 20);
            this.buttonSearchTo.StyleController = this.layoutControl1;
            this.buttonSearchTo.TabIndex = 23;
            this.buttonSearchTo.Click += new global::System.EventHandler(this.buttonSearchTo_Click);
            // 
            // checkBoxDrainWater
            // 
            this.checkBoxDrainWater.EditValue = true;
            this.checkBoxDrainWater.Location = new global::System.Drawing.Point(285, 366);
            this.checkBoxDrainWater.Name = "checkBoxDrainWater";
            this.checkBoxDrainWater.Properties.Caption = "Schmutzwasser";
            this.checkBoxDrainWater.Properties.CheckBoxOptions.Style = global::DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxDrainWater.Properties.CheckBoxOptions.SvgColorUnchecked = global::System.Drawing.Color.Gray;
            this.checkBoxDrainWater.Size = new global::System.Drawing.Size(270, 22);
            this.checkBoxDrainWater.StyleController = this.layoutControl1;
            this.checkBoxDrainWater.TabIndex = 22;
            // 
            // checkBoxTrennSys
            // 
            this.checkBoxTrennSys.Location = new global::System.Drawing.Point(10, 366);
            this.checkBoxTrennSys.Name = "checkBoxTrennSys";
            this.checkBoxTrennSys.Properties.Caption = "Abfluss auf Trennsystem umschalten";
            this.checkBoxTrennSys.Properties.CheckBoxOptions.Style = global::DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxTrennSys.Properties.CheckBoxOptions.SvgColorUnchecked = global::System.Drawing.Color.Gray;
            this.checkBoxTrennSys.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxTrennSys.Size = new global::System.Drawing.Size(271, 22);
            this.checkBoxTrennSys.StyleController = this.layoutControl1;
            this.checkBoxTrennSys.TabIndex = 21;
            // 
            // cbExisting
            // 
            this.cbExisting.Location = new global::System.Drawing.Point(285, 340);
            this.cbExisting.Name = "cbExisting";
            this.cbExisting.Properties.Caption = "Natürliches Profil verwenden";
            this.cbExisting.Properties.CheckBoxOptions.Style = global::DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.cbExisting.Properties.CheckBoxOptions.SvgColorUnchecked = global::System.Drawing.Color.Gray;
            this.cbExisting.Size = new global::System.Drawing.Size(270, 22);
            this.cbExisting.StyleController = this.layoutControl1;
            this.cbExisting.TabIndex = 20;
            // 
            // cbendFix
            // 
            this.cbendFix.Location = new global::System.Drawing.Point(439, 140);
            this.cbendFix.Name = "cbendFix";
            this.cbendFix.Properties.Caption = "manuell";
            this.cbendFix.Properties.CheckBoxOptions.Style = global::DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.cbendFix.Properties.CheckBoxOptions.SvgColorUnchecked = global::System.Drawing.Color.Gray;
            this.cbendFix.Size = new global::System.Drawing.Size(88, 22);
            this.cbendFix.StyleController = this.layoutControl1;
            this.cbendFix.TabIndex = 19;
            // 
            // checkBoxAlwaysShoring
            // 
            this.checkBoxAlwaysShoring.Location = new global::System.Drawing.Point(10, 340);
            this.checkBoxAlwaysShoring.Name = "checkBoxAlwaysShoring";
            this.checkBoxAlwaysShoring.Properties.Caption = "Verbau immer berücksichtigen";
            this.checkBoxAlwaysShoring.Properties.CheckBoxOptions.Style = global::DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxAlwaysShoring.Properties.CheckBoxOptions.SvgColorUnchecked = global::System.Drawing.Color.Gray;
            this.checkBoxAlwaysShoring.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxAlwaysShoring.Size = new global::System.Drawing.Size(271, 22);
            this.checkBoxAlwaysShoring.StyleController = this.layoutControl1;
            this.checkBoxAlwaysShoring.TabIndex = 18;
            // 
            // cbStartFix
            // 
            this.cbStartFix.Location = new global::System.Drawing.Point(439, 116);
            this.cbStartFix.Name = "cbStartFix";
            this.cbStartFix.Properties.Caption = "manuell";
            this.cbStartFix.Properties.CheckBoxOptions.Style = global::DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.cbStartFix.Properties.CheckBoxOptions.SvgColorUnchecked = global::System.Drawing.Color.Gray;
            this.cbStartFix.Size = new global::System.Drawing.Size(88, 22);
            this.cbStartFix.StyleController = this.layoutControl1;
            this.cbStartFix.TabIndex = 17;
            // 
            // textBoxThickness
            // 
            this.textBoxThickness.Location = new global::System.Drawing.Point(127, 229);
            this.textBoxThickness.Name = "textBoxThickness";
            this.textBoxThickness.Properties.ReadOnly = true;
            this.textBoxThickness.Size = new global::System.Drawing.Size(117, 20);
            this.textBoxThickness.StyleController = this.layoutControl1;
            this.textBoxThickness.TabIndex = 16;
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new global::System.Drawing.Point(127, 205);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Properties.ReadOnly = true;
            this.textBoxWidth.Size = new global::System.Drawing.Size(117, 20);
            this.textBoxWidth.StyleController = this.layoutControl1;
            this.textBoxWidth.TabIndex = 15;
            // 
            // textBoxProfileType
            // 
            this.textBoxProfileType.Location = new global::System.Drawing.Point(127, 181);
            this.textBoxProfileType.Name = "textBoxProfileType";
            this.textBoxProfileType.Properties.ReadOnly = true;
            this.textBoxProfileType.Size = new global::System.Drawing.Size(117, 20);
            this.textBoxProfileType.StyleController = this.layoutControl1;
            this.textBoxProfileType.TabIndex = 14;
            // 
            // textBoxHeight2
            // 
            this.textBoxHeight2.Location = new global::System.Drawing.Point(374, 140);
            this.textBoxHeight2.Name = "textBoxHeight2";
            this.textBoxHeight2.Size = new global::System.Drawing.Size(61, 20);
            this.textBoxHeight2.StyleController = this.layoutControl1;
            this.textBoxHeight2.TabIndex = 13;
            this.textBoxHeight2.Enter += new global::System.EventHandler(this.textBoxHeigth2_Enter);
            this.textBoxHeight2.Leave += new global::System.EventHandler(this.textBoxHeigth2_Leave);
            // 
            // textBoxHeight1
            // 
            this.textBoxHeight1.Location = new global::System.Drawing.Point(374, 116);
            this.textBoxHeight1.Name = "textBoxHeight1";
            this.textBoxHeight1.Size = new global::System.Drawing.Size(61, 20);
            this.textBoxHeight1.StyleController = this.layoutControl1;
            this.textBoxHeight1.TabIndex = 12;
            this.textBoxHeight1.Enter += new global::System.EventHandler(this.textBoxHeigth1_Enter);
            this.textBoxHeight1.Leave += new global::System.EventHandler(this.textBoxHeigth1_Leave);
            // 
            // textBoxAZ
            // 
            this.textBoxAZ.Location = new global::System.Drawing.Point(127, 471);
            this.textBoxAZ.Name = "textBoxAZ";
            this.textBoxAZ.Properties.ReadOnly = true;
            this.textBoxAZ.Size = new global::System.Drawing.Size(428, 20);
            this.textBoxAZ.StyleController = this.layoutControl1;
            this.textBoxAZ.TabIndex = 11;
            // 
            // textBoxPitSlope
            // 
            this.textBoxPitSlope.Location = new global::System.Drawing.Point(127, 288);
            this.textBoxPitSlope.Name = "textBoxPitSlope";
            this.textBoxPitSlope.Properties.MaskSettings.Set("MaskManagerType", typeof(global::DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxPitSlope.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textBoxPitSlope.Properties.MaskSettings.Set("MaskType", "Numeric");
            this.textBoxPitSlope.Properties.MaskSettings.Set("Mask", "#,#");
            this.textBoxPitSlope.Properties.MaskSettings.Set("Culture", typeof(double));
            this.textBoxPitSlope.Size = new global::System.Drawing.Size(59, 20);
            this.textBoxPitSlope.StyleController = this.layoutControl1;
            this.textBoxPitSlope.TabIndex = 10;
            this.textBoxPitSlope.EditValueChanged += new global::System.EventHandler(this.textBoxPitSlope_EditValueChanged);
            // 
            // textBoxTrenchWidth
            // 
            this.textBoxTrenchWidth.EditValue = "";
            this.textBoxTrenchWidth.Location = new global::System.Drawing.Point(10, 314);
            this.textBoxTrenchWidth.Name = "textBoxTrenchWidth";
            this.textBoxTrenchWidth.Properties.ReadOnly = true;
            this.textBoxTrenchWidth.Size = new global::System.Drawing.Size(177, 20);
            this.textBoxTrenchWidth.StyleController = this.layoutControl1;
            this.textBoxTrenchWidth.TabIndex = 9;
            this.textBoxTrenchWidth.ToolTip = "flush/max/min/bk";
            // 
            // textBoxHigth
            // 
            this.textBoxHigth.Location = new global::System.Drawing.Point(127, 157);
            this.textBoxHigth.Name = "textBoxHigth";
            this.textBoxHigth.Properties.ReadOnly = true;
            this.textBoxHigth.Size = new global::System.Drawing.Size(117, 20);
            this.textBoxHigth.StyleController = this.layoutControl1;
            this.textBoxHigth.TabIndex = 8;
            // 
            // textBoxMaterial
            // 
            this.textBoxMaterial.Location = new global::System.Drawing.Point(127, 115);
            this.textBoxMaterial.Name = "textBoxMaterial";
            this.textBoxMaterial.Properties.ReadOnly = true;
            this.textBoxMaterial.Size = new global::System.Drawing.Size(92, 20);
            this.textBoxMaterial.StyleController = this.layoutControl1;
            this.textBoxMaterial.TabIndex = 7;
            // 
            // textBoxToManhole
            // 
            this.textBoxToManhole.Location = new global::System.Drawing.Point(398, 32);
            this.textBoxToManhole.Name = "textBoxToManhole";
            this.textBoxToManhole.Properties.ReadOnly = true;
            this.textBoxToManhole.Size = new global::System.Drawing.Size(133, 20);
            this.textBoxToManhole.StyleController = this.layoutControl1;
            this.textBoxToManhole.TabIndex = 6;
            // 
            // textBoxFromManhole
            // 
            this.textBoxFromManhole.Location = new global::System.Drawing.Point(127, 32);
            this.textBoxFromManhole.Name = "textBoxFromManhole";
            this.textBoxFromManhole.Properties.ReadOnly = true;
            this.textBoxFromManhole.Size = new global::System.Drawing.Size(125, 20);
            this.textBoxFromManhole.StyleController = this.layoutControl1;
            this.textBoxFromManhole.TabIndex = 5;
            // 
            // textBoxPipeNumber
            // 
            this.textBoxPipeNumber.Location = new global::System.Drawing.Point(127, 56);
            this.textBoxPipeNumber.Name = "textBoxPipeNumber";
            this.textBoxPipeNumber.Size = new global::System.Drawing.Size(428, 20);
            this.textBoxPipeNumber.StyleController = this.layoutControl1;
            this.textBoxPipeNumber.TabIndex = 4;
            this.textBoxPipeNumber.Leave += new global::System.EventHandler(this.textBoxPipeNumber_Leave);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = global::DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroupOptionen,
            this.layoutControlGroupHaltung,
            this.layoutControlGroupHaltungspunkte,
            this.layoutControlItem19,
            this.layoutControlGroupInformationen,
            this.layoutControlGroupTexte,
            this.layoutControlItem20,
            this.emptySpaceItem1,
            this.layoutControlGroupSohlhöhe});
            this.Root.Name = "Root";
            this.Root.Padding = new global::DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new global::System.Drawing.Size(565, 626);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMaterial,
            this.layoutControlItem10,
            this.layoutControlItemProfilhöhe,
            this.layoutControlItemWandstärkeKämpfer,
            this.layoutControlItemProfiltyp,
            this.layoutControlItemProfilbreite,
            this.layoutControlItem9});
            this.layoutControlGroup2.Location = new global::System.Drawing.Point(0, 83);
            this.layoutControlGroup2.Name = "Group2";
            this.layoutControlGroup2.Padding = new global::DevExpress.XtraLayout.Utils.Padding(3, 0, 4, 4);
            this.layoutControlGroup2.Size = new global::System.Drawing.Size(247, 173);
            this.layoutControlGroup2.Text = "Profil";
            // 
            // layoutControlItemMaterial
            // 
            this.layoutControlItemMaterial.Control = this.textBoxMaterial;
            this.layoutControlItemMaterial.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItemMaterial.Name = "layoutControlItemMaterial";
            this.layoutControlItemMaterial.Size = new global::System.Drawing.Size(213, 24);
            this.layoutControlItemMaterial.Text = "Material:";
            this.layoutControlItemMaterial.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.buttonSearchMaterial;
            this.layoutControlItem10.Location = new global::System.Drawing.Point(213, 0);
            this.layoutControlItem10.MaxSize = new global::System.Drawing.Size(25, 24);
            this.layoutControlItem10.MinSize = new global::System.Drawing.Size(25, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new global::System.Drawing.Size(25, 24);
            this.layoutControlItem10.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItemProfilhöhe
            // 
            this.layoutControlItemProfilhöhe.Control = this.textBoxHigth;
            this.layoutControlItemProfilhöhe.Location = new global::System.Drawing.Point(0, 42);
            this.layoutControlItemProfilhöhe.Name = "layoutControlItemProfilhöhe";
            this.layoutControlItemProfilhöhe.Size = new global::System.Drawing.Size(238, 24);
            this.layoutControlItemProfilhöhe.Text = "Profilhöhe-Breite:";
            this.layoutControlItemProfilhöhe.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItemWandstärkeKämpfer
            // 
            this.layoutControlItemWandstärkeKämpfer.Control = this.textBoxThickness;
            this.layoutControlItemWandstärkeKämpfer.Location = new global::System.Drawing.Point(0, 114);
            this.layoutControlItemWandstärkeKämpfer.Name = "layoutControlItemWandstärkeKämpfer";
            this.layoutControlItemWandstärkeKämpfer.Size = new global::System.Drawing.Size(238, 24);
            this.layoutControlItemWandstärkeKämpfer.Text = "Wandstärke, Kämpferhöhe:";
            this.layoutControlItemWandstärkeKämpfer.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItemProfiltyp
            // 
            this.layoutControlItemProfiltyp.Control = this.textBoxProfileType;
            this.layoutControlItemProfiltyp.Location = new global::System.Drawing.Point(0, 66);
            this.layoutControlItemProfiltyp.Name = "layoutControlItemProfiltyp";
            this.layoutControlItemProfiltyp.Size = new global::System.Drawing.Size(238, 24);
            this.layoutControlItemProfiltyp.Text = "Profiltyp:";
            this.layoutControlItemProfiltyp.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItemProfilbreite
            // 
            this.layoutControlItemProfilbreite.Control = this.textBoxWidth;
            this.layoutControlItemProfilbreite.Location = new global::System.Drawing.Point(0, 90);
            this.layoutControlItemProfilbreite.Name = "layoutControlItemProfilbreite";
            this.layoutControlItemProfilbreite.Size = new global::System.Drawing.Size(238, 24);
            this.layoutControlItemProfilbreite.Text = "Rohrdurchmesser, Sohlbreite:";
            this.layoutControlItemProfilbreite.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.labelPipeDescr;
            this.layoutControlItem9.Location = new global::System.Drawing.Point(0, 24);
            this.layoutControlItem9.MinSize = new global::System.Drawing.Size(4, 17);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new global::System.Drawing.Size(238, 18);
            this.layoutControlItem9.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroupOptionen
            // 
            this.layoutControlGroupOptionen.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem11,
            this.layoutControlItemBöschungsneigung,
            this.layoutControlItemGrabenbreite,
            this.layoutControlItem12,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem24,
            this.layoutControlItem23});
            this.layoutControlGroupOptionen.Location = new global::System.Drawing.Point(0, 256);
            this.layoutControlGroupOptionen.Name = "layoutControlGroup1";
            this.layoutControlGroupOptionen.Padding = new global::DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroupOptionen.Size = new global::System.Drawing.Size(561, 165);
            this.layoutControlGroupOptionen.Text = "Optionen";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkBoxAlwaysShoring;
            this.layoutControlItem2.Location = new global::System.Drawing.Point(0, 52);
            this.layoutControlItem2.MaxSize = new global::System.Drawing.Size(275, 26);
            this.layoutControlItem2.MinSize = new global::System.Drawing.Size(275, 26);
            this.layoutControlItem2.Name = "layoutControlItem1";
            this.layoutControlItem2.Size = new global::System.Drawing.Size(275, 26);
            this.layoutControlItem2.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cbExisting;
            this.layoutControlItem4.Location = new global::System.Drawing.Point(275, 52);
            this.layoutControlItem4.MaxSize = new global::System.Drawing.Size(274, 26);
            this.layoutControlItem4.MinSize = new global::System.Drawing.Size(274, 26);
            this.layoutControlItem4.Name = "layoutControlItem3";
            this.layoutControlItem4.Size = new global::System.Drawing.Size(274, 26);
            this.layoutControlItem4.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkBoxTrennSys;
            this.layoutControlItem5.Location = new global::System.Drawing.Point(0, 78);
            this.layoutControlItem5.MaxSize = new global::System.Drawing.Size(275, 26);
            this.layoutControlItem5.MinSize = new global::System.Drawing.Size(275, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new global::System.Drawing.Size(275, 26);
            this.layoutControlItem5.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkBoxDrainWater;
            this.layoutControlItem6.Location = new global::System.Drawing.Point(275, 78);
            this.layoutControlItem6.MaxSize = new global::System.Drawing.Size(274, 26);
            this.layoutControlItem6.MinSize = new global::System.Drawing.Size(274, 26);
            this.layoutControlItem6.Name = "layoutControlItem7";
            this.layoutControlItem6.Size = new global::System.Drawing.Size(274, 26);
            this.layoutControlItem6.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.button1Options;
            this.layoutControlItem11.Location = new global::System.Drawing.Point(0, 104);
            this.layoutControlItem11.MaxSize = new global::System.Drawing.Size(549, 26);
            this.layoutControlItem11.MinSize = new global::System.Drawing.Size(549, 26);
            this.layoutControlItem11.Name = "layoutControlItem10";
            this.layoutControlItem11.Size = new global::System.Drawing.Size(549, 26);
            this.layoutControlItem11.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItemBöschungsneigung
            // 
            this.layoutControlItemBöschungsneigung.Control = this.textBoxPitSlope;
            this.layoutControlItemBöschungsneigung.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItemBöschungsneigung.MinSize = new global::System.Drawing.Size(171, 24);
            this.layoutControlItemBöschungsneigung.Name = "layoutControlItemBöschungsneigung";
            this.layoutControlItemBöschungsneigung.Size = new global::System.Drawing.Size(180, 26);
            this.layoutControlItemBöschungsneigung.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBöschungsneigung.Text = "Böschungsneigung 1:n:";
            this.layoutControlItemBöschungsneigung.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItemGrabenbreite
            // 
            this.layoutControlItemGrabenbreite.Control = this.textBoxTrenchWidth;
            this.layoutControlItemGrabenbreite.Location = new global::System.Drawing.Point(0, 26);
            this.layoutControlItemGrabenbreite.MinSize = new global::System.Drawing.Size(54, 24);
            this.layoutControlItemGrabenbreite.Name = "layoutControlItemGrabenbreite";
            this.layoutControlItemGrabenbreite.Size = new global::System.Drawing.Size(181, 26);
            this.layoutControlItemGrabenbreite.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemGrabenbreite.Text = "Grabenbreite";
            this.layoutControlItemGrabenbreite.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItemGrabenbreite.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboType;
            this.layoutControlItem12.Location = new global::System.Drawing.Point(275, 0);
            this.layoutControlItem12.MinSize = new global::System.Drawing.Size(171, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new global::System.Drawing.Size(274, 26);
            this.layoutControlItem12.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Auf Wert setzen:";
            this.layoutControlItem12.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textBoxGrabenVerl;
            this.layoutControlItem17.Location = new global::System.Drawing.Point(275, 26);
            this.layoutControlItem17.MinSize = new global::System.Drawing.Size(171, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new global::System.Drawing.Size(249, 26);
            this.layoutControlItem17.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "auf Rohrgraben verlegen";
            this.layoutControlItem17.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.buttonCopyExt;
            this.layoutControlItem18.Location = new global::System.Drawing.Point(524, 26);
            this.layoutControlItem18.MinSize = new global::System.Drawing.Size(14, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new global::System.Drawing.Size(25, 26);
            this.layoutControlItem18.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.ContentVertAlignment = global::DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem24.Control = this.checkBoxPitSlope;
            this.layoutControlItem24.Location = new global::System.Drawing.Point(180, 0);
            this.layoutControlItem24.MinSize = new global::System.Drawing.Size(87, 26);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new global::System.Drawing.Size(95, 26);
            this.layoutControlItem24.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.ContentVertAlignment = global::DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem23.Control = this.checkBoxEN;
            this.layoutControlItem23.Location = new global::System.Drawing.Point(181, 26);
            this.layoutControlItem23.MinSize = new global::System.Drawing.Size(94, 26);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new global::System.Drawing.Size(94, 26);
            this.layoutControlItem23.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlGroupHaltung
            // 
            this.layoutControlGroupHaltung.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemVonSchacht,
            this.layoutControlItem7,
            this.layoutControlItemHaltungsNummer,
            this.layoutControlItemBisSchacht,
            this.layoutControlItem8});
            this.layoutControlGroupHaltung.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroupHaltung.Name = "Group1";
            this.layoutControlGroupHaltung.Padding = new global::DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroupHaltung.Size = new global::System.Drawing.Size(561, 83);
            this.layoutControlGroupHaltung.Text = "Haltung";
            // 
            // layoutControlItemVonSchacht
            // 
            this.layoutControlItemVonSchacht.Control = this.textBoxFromManhole;
            this.layoutControlItemVonSchacht.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItemVonSchacht.MaxSize = new global::System.Drawing.Size(0, 22);
            this.layoutControlItemVonSchacht.MinSize = new global::System.Drawing.Size(150, 22);
            this.layoutControlItemVonSchacht.Name = "layoutControlItemFromManhole";
            this.layoutControlItemVonSchacht.Size = new global::System.Drawing.Size(246, 24);
            this.layoutControlItemVonSchacht.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemVonSchacht.Text = "Von Schacht:";
            this.layoutControlItemVonSchacht.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.buttonSearchTo;
            this.layoutControlItem7.Location = new global::System.Drawing.Point(525, 0);
            this.layoutControlItem7.MaxSize = new global::System.Drawing.Size(24, 24);
            this.layoutControlItem7.MinSize = new global::System.Drawing.Size(24, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new global::System.Drawing.Size(24, 24);
            this.layoutControlItem7.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItemHaltungsNummer
            // 
            this.layoutControlItemHaltungsNummer.Control = this.textBoxPipeNumber;
            this.layoutControlItemHaltungsNummer.Location = new global::System.Drawing.Point(0, 24);
            this.layoutControlItemHaltungsNummer.Name = "layoutControlItemPipeNumber";
            this.layoutControlItemHaltungsNummer.Size = new global::System.Drawing.Size(549, 24);
            this.layoutControlItemHaltungsNummer.Text = "Haltungsnummer";
            this.layoutControlItemHaltungsNummer.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItemBisSchacht
            // 
            this.layoutControlItemBisSchacht.Control = this.textBoxToManhole;
            this.layoutControlItemBisSchacht.Location = new global::System.Drawing.Point(271, 0);
            this.layoutControlItemBisSchacht.MaxSize = new global::System.Drawing.Size(0, 22);
            this.layoutControlItemBisSchacht.MinSize = new global::System.Drawing.Size(150, 22);
            this.layoutControlItemBisSchacht.Name = "layoutControlItemToManhole";
            this.layoutControlItemBisSchacht.Size = new global::System.Drawing.Size(254, 24);
            this.layoutControlItemBisSchacht.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBisSchacht.Text = "Bis Schacht:";
            this.layoutControlItemBisSchacht.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.buttonSearchFrom;
            this.layoutControlItem8.Location = new global::System.Drawing.Point(246, 0);
            this.layoutControlItem8.MaxSize = new global::System.Drawing.Size(25, 24);
            this.layoutControlItem8.MinSize = new global::System.Drawing.Size(25, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new global::System.Drawing.Size(25, 24);
            this.layoutControlItem8.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroupHaltungspunkte
            // 
            this.layoutControlGroupHaltungspunkte.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.emptySpaceItem2,
            this.emptySpaceItem3});
            this.layoutControlGroupHaltungspunkte.Location = new global::System.Drawing.Point(247, 168);
            this.layoutControlGroupHaltungspunkte.Name = "Group13";
            this.layoutControlGroupHaltungspunkte.Padding = new global::DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroupHaltungspunkte.Size = new global::System.Drawing.Size(314, 88);
            this.layoutControlGroupHaltungspunkte.Text = "Haltungspunkte";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.buttonSearchPoint;
            this.layoutControlItem14.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem14.MinSize = new global::System.Drawing.Size(122, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new global::System.Drawing.Size(139, 26);
            this.layoutControlItem14.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Haltungspunkt";
            this.layoutControlItem14.TextAlignMode = global::DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new global::System.Drawing.Size(105, 13);
            this.layoutControlItem14.TextToControlDistance = 18;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.buttonKinks;
            this.layoutControlItem15.Location = new global::System.Drawing.Point(0, 26);
            this.layoutControlItem15.MinSize = new global::System.Drawing.Size(122, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new global::System.Drawing.Size(139, 27);
            this.layoutControlItem15.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Knickpunkte";
            this.layoutControlItem15.TextAlignMode = global::DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new global::System.Drawing.Size(105, 13);
            this.layoutControlItem15.TextToControlDistance = 18;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new global::System.Drawing.Point(139, 0);
            this.emptySpaceItem2.MinSize = new global::System.Drawing.Size(104, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new global::System.Drawing.Size(163, 26);
            this.emptySpaceItem2.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new global::System.Drawing.Point(139, 26);
            this.emptySpaceItem3.MinSize = new global::System.Drawing.Size(104, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new global::System.Drawing.Size(163, 27);
            this.emptySpaceItem3.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.buttonSave;
            this.layoutControlItem19.Location = new global::System.Drawing.Point(0, 596);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new global::System.Drawing.Size(280, 26);
            this.layoutControlItem19.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlGroupInformationen
            // 
            this.layoutControlGroupInformationen.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemRohrlänge,
            this.layoutControlItemHaltungslänge,
            this.layoutControlItem13,
            this.layoutControlItem16,
            this.layoutControlItemOrt});
            this.layoutControlGroupInformationen.Location = new global::System.Drawing.Point(0, 421);
            this.layoutControlGroupInformationen.Name = "Group4";
            this.layoutControlGroupInformationen.Padding = new global::DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroupInformationen.Size = new global::System.Drawing.Size(561, 103);
            this.layoutControlGroupInformationen.Text = "Informationen";
            // 
            // layoutControlItemRohrlänge
            // 
            this.layoutControlItemRohrlänge.Control = this.labelPipeLength;
            this.layoutControlItemRohrlänge.Location = new global::System.Drawing.Point(273, 0);
            this.layoutControlItemRohrlänge.MinSize = new global::System.Drawing.Size(159, 17);
            this.layoutControlItemRohrlänge.Name = "layoutControlItemRohrlänge";
            this.layoutControlItemRohrlänge.Size = new global::System.Drawing.Size(276, 18);
            this.layoutControlItemRohrlänge.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemRohrlänge.Text = "Rohrlänge:";
            this.layoutControlItemRohrlänge.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItemHaltungslänge
            // 
            this.layoutControlItemHaltungslänge.Control = this.labelTotalLength;
            this.layoutControlItemHaltungslänge.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItemHaltungslänge.MinSize = new global::System.Drawing.Size(159, 17);
            this.layoutControlItemHaltungslänge.Name = "layoutControlItemTotalLength";
            this.layoutControlItemHaltungslänge.Size = new global::System.Drawing.Size(273, 18);
            this.layoutControlItemHaltungslänge.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemHaltungslänge.Text = "Haltungslänge:";
            this.layoutControlItemHaltungslänge.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.buttonInfo;
            this.layoutControlItem13.Location = new global::System.Drawing.Point(274, 42);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new global::System.Drawing.Size(275, 26);
            this.layoutControlItem13.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.buttonPipeResults;
            this.layoutControlItem16.Location = new global::System.Drawing.Point(0, 42);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new global::System.Drawing.Size(274, 26);
            this.layoutControlItem16.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItemOrt
            // 
            this.layoutControlItemOrt.Control = this.textBoxAZ;
            this.layoutControlItemOrt.Location = new global::System.Drawing.Point(0, 18);
            this.layoutControlItemOrt.Name = "layoutControlItemLocation";
            this.layoutControlItemOrt.Size = new global::System.Drawing.Size(549, 24);
            this.layoutControlItemOrt.Text = "Ort:";
            this.layoutControlItemOrt.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlGroupTexte
            // 
            this.layoutControlGroupTexte.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem22,
            this.layoutControlItem21});
            this.layoutControlGroupTexte.Location = new global::System.Drawing.Point(0, 524);
            this.layoutControlGroupTexte.Name = "Group8";
            this.layoutControlGroupTexte.Padding = new global::DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroupTexte.Size = new global::System.Drawing.Size(561, 61);
            this.layoutControlGroupTexte.Text = "Texte";
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.checkBoxSplittText;
            this.layoutControlItem22.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new global::System.Drawing.Size(274, 26);
            this.layoutControlItem22.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.buttonTextStandard;
            this.layoutControlItem21.Location = new global::System.Drawing.Point(274, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new global::System.Drawing.Size(275, 26);
            this.layoutControlItem21.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.buttonClose;
            this.layoutControlItem20.Location = new global::System.Drawing.Point(280, 596);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new global::System.Drawing.Size(281, 26);
            this.layoutControlItem20.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new global::System.Drawing.Point(0, 585);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new global::System.Drawing.Size(561, 11);
            this.emptySpaceItem1.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupSohlhöhe
            // 
            this.layoutControlGroupSohlhöhe.CustomHeaderButtons.AddRange(new global::DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new global::DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Button", true, buttonImageOptions1, global::DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1)});
            this.layoutControlGroupSohlhöhe.HeaderButtonsLocation = global::DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroupSohlhöhe.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSohlhöheAnfang,
            this.layoutControlItem1,
            this.layoutControlItemSohlhöheEnde,
            this.layoutControlItem3,
            this.layoutControlItem25,
            this.layoutControlItem26});
            this.layoutControlGroupSohlhöhe.Location = new global::System.Drawing.Point(247, 83);
            this.layoutControlGroupSohlhöhe.Name = "Group3";
            this.layoutControlGroupSohlhöhe.Padding = new global::DevExpress.XtraLayout.Utils.Padding(3, 3, 5, 5);
            this.layoutControlGroupSohlhöhe.Size = new global::System.Drawing.Size(314, 85);
            this.layoutControlGroupSohlhöhe.Text = "Sohlhöhe";
            this.layoutControlGroupSohlhöhe.CustomButtonClick += new global::DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.layoutControlGroupSohlhöhe_CustomButtonClick);
            // 
            // layoutControlItemSohlhöheAnfang
            // 
            this.layoutControlItemSohlhöheAnfang.Control = this.textBoxHeight1;
            this.layoutControlItemSohlhöheAnfang.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItemSohlhöheAnfang.MaxSize = new global::System.Drawing.Size(182, 0);
            this.layoutControlItemSohlhöheAnfang.MinSize = new global::System.Drawing.Size(182, 22);
            this.layoutControlItemSohlhöheAnfang.Name = "layoutControlItemHeight1";
            this.layoutControlItemSohlhöheAnfang.Size = new global::System.Drawing.Size(182, 24);
            this.layoutControlItemSohlhöheAnfang.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSohlhöheAnfang.Text = "Anfang:";
            this.layoutControlItemSohlhöheAnfang.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cbStartFix;
            this.layoutControlItem1.Location = new global::System.Drawing.Point(182, 0);
            this.layoutControlItem1.MinSize = new global::System.Drawing.Size(37, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new global::System.Drawing.Size(92, 24);
            this.layoutControlItem1.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemSohlhöheEnde
            // 
            this.layoutControlItemSohlhöheEnde.Control = this.textBoxHeight2;
            this.layoutControlItemSohlhöheEnde.Location = new global::System.Drawing.Point(0, 24);
            this.layoutControlItemSohlhöheEnde.MaxSize = new global::System.Drawing.Size(182, 0);
            this.layoutControlItemSohlhöheEnde.MinSize = new global::System.Drawing.Size(182, 22);
            this.layoutControlItemSohlhöheEnde.Name = "layoutControlItemHeight2";
            this.layoutControlItemSohlhöheEnde.Size = new global::System.Drawing.Size(182, 24);
            this.layoutControlItemSohlhöheEnde.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSohlhöheEnde.Text = "Ende:";
            this.layoutControlItemSohlhöheEnde.TextSize = new global::System.Drawing.Size(105, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cbendFix;
            this.layoutControlItem3.Location = new global::System.Drawing.Point(182, 24);
            this.layoutControlItem3.MinSize = new global::System.Drawing.Size(37, 24);
            this.layoutControlItem3.Name = "layoutControlItem2";
            this.layoutControlItem3.Size = new global::System.Drawing.Size(92, 24);
            this.layoutControlItem3.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.butElevationStart;
            this.layoutControlItem25.Location = new global::System.Drawing.Point(274, 0);
            this.layoutControlItem25.MaxSize = new global::System.Drawing.Size(28, 24);
            this.layoutControlItem25.MinSize = new global::System.Drawing.Size(28, 24);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new global::System.Drawing.Size(28, 24);
            this.layoutControlItem25.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.butElevationEnd;
            this.layoutControlItem26.Location = new global::System.Drawing.Point(274, 24);
            this.layoutControlItem26.MaxSize = new global::System.Drawing.Size(28, 24);
            this.layoutControlItem26.MinSize = new global::System.Drawing.Size(28, 24);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new global::System.Drawing.Size(28, 24);
            this.layoutControlItem26.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // frmEditPipeDX
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(565, 626);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmEditPipeDX.IconOptions.SvgImage")));
            this.Name = "frmEditPipeDX";
            this.Text = "Haltung";
            this.TopMost = true;
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.frmEditPipe_FormClosing);
            this.Load += new global::System.EventHandler(this.frmEditPipe_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxPitSlope.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxEN.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxSplittText.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxGrabenVerl.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboType.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxDrainWater.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxTrennSys.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbExisting.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbendFix.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxAlwaysShoring.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbStartFix.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxThickness.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxWidth.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxProfileType.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxHeight2.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxHeight1.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxAZ.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxPitSlope.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxTrenchWidth.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxHigth.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxMaterial.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxToManhole.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxFromManhole.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textBoxPipeNumber.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterial)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemProfilhöhe)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemWandstärkeKämpfer)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemProfiltyp)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemProfilbreite)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionen)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemBöschungsneigung)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenbreite)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHaltung)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemVonSchacht)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemHaltungsNummer)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemBisSchacht)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHaltungspunkte)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInformationen)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemRohrlänge)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemHaltungslänge)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrt)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTexte)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSohlhöhe)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemSohlhöheAnfang)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemSohlhöheEnde)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
