namespace lorsaTra
{
    partial class xctrlSkalierungEinpassenVerschieben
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.comboPointPairs = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditDescription = new DevExpress.XtraEditors.TextEdit();
            this.butSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonQuick = new DevExpress.XtraEditors.SimpleButton();
            this.xctrlSkalierungEinpassenVerschiebenObjektWahl1 = new lorsaTra.xctrlSkalierungEinpassenVerschiebenObjektWahl();
            this.but_PasspunktpaarHinzufuegen = new DevExpress.XtraEditors.SimpleButton();
            this.butNeuerPasspunktPicken = new DevExpress.XtraEditors.SimpleButton();
            this.butAlterPasspunktPicken = new DevExpress.XtraEditors.SimpleButton();
            this.textEditNeuerPasspunktHoch = new DevExpress.XtraEditors.TextEdit();
            this.textEditNeuerPasspunktRechts = new DevExpress.XtraEditors.TextEdit();
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            this.textEditAlterPasspunktHoch = new DevExpress.XtraEditors.TextEdit();
            this.textEditAlterPasspunktRechts = new DevExpress.XtraEditors.TextEdit();
            this.but_PasspunktpaarLoeschen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupPasspunktpaar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_PasspunktpaarHinzufuegen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAlterPasspunkt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditAlterPasspunktHoch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditAlterPasspunktRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_butAlterPasspunktPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupNeuerPasspunkt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditNeuerPasspunktHoch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditNeuerPasspunktRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_butNeuerPasspunktPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_PasspunktpaarLoeschen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAuswahl = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_undo = new DevExpress.XtraEditors.SimpleButton();
            this.but_SkalierungAusfuehren = new DevExpress.XtraEditors.SimpleButton();
            this.but_Auswahl = new DevExpress.XtraEditors.SimpleButton();
            this.but_Back = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_butBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_butAuswahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_SkalierungAusfuehren = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPointPairs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeuerPasspunktHoch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeuerPasspunktRechts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAlterPasspunktHoch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAlterPasspunktRechts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPasspunktpaar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PasspunktpaarHinzufuegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAlterPasspunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAlterPasspunktHoch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAlterPasspunktRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butAlterPasspunktPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNeuerPasspunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeuerPasspunktHoch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeuerPasspunktRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butNeuerPasspunktPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PasspunktpaarLoeschen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_SkalierungAusfuehren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.comboPointPairs);
            this.layoutControl1.Controls.Add(this.textEditDescription);
            this.layoutControl1.Controls.Add(this.butSave);
            this.layoutControl1.Controls.Add(this.simpleButtonQuick);
            this.layoutControl1.Controls.Add(this.xctrlSkalierungEinpassenVerschiebenObjektWahl1);
            this.layoutControl1.Controls.Add(this.but_PasspunktpaarHinzufuegen);
            this.layoutControl1.Controls.Add(this.butNeuerPasspunktPicken);
            this.layoutControl1.Controls.Add(this.butAlterPasspunktPicken);
            this.layoutControl1.Controls.Add(this.textEditNeuerPasspunktHoch);
            this.layoutControl1.Controls.Add(this.textEditNeuerPasspunktRechts);
            this.layoutControl1.Controls.Add(this.labelControlInfo);
            this.layoutControl1.Controls.Add(this.textEditAlterPasspunktHoch);
            this.layoutControl1.Controls.Add(this.textEditAlterPasspunktRechts);
            this.layoutControl1.Controls.Add(this.but_PasspunktpaarLoeschen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1361, 107, 915, 644);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(400, 399);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(10, 274);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit});
            this.gridControl1.Size = new System.Drawing.Size(363, 20);
            this.gridControl1.TabIndex = 27;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            // 
            // repositoryItemButtonEdit
            // 
            this.repositoryItemButtonEdit.AutoHeight = false;
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "plus", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit.DisplayFormat.FormatString = "d 3";
            this.repositoryItemButtonEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemButtonEdit.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemButtonEdit.MaskSettings.Set("MaskManagerSignature", "CbveAEYE/+se/KwAAAAAAA==");
            this.repositoryItemButtonEdit.MaskSettings.Set("MaskManageringType", typeof(double));
            this.repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            this.repositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit_ButtonClick);
            // 
            // comboPointPairs
            // 
            this.comboPointPairs.Location = new System.Drawing.Point(305, 30);
            this.comboPointPairs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPointPairs.Name = "comboPointPairs";
            this.comboPointPairs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboPointPairs.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboPointPairs.Size = new System.Drawing.Size(68, 20);
            this.comboPointPairs.StyleController = this.layoutControl1;
            this.comboPointPairs.TabIndex = 26;
            this.comboPointPairs.SelectedIndexChanged += new System.EventHandler(this.comboPointPairs_SelectedIndexChanged);
            // 
            // textEditDescription
            // 
            this.textEditDescription.Location = new System.Drawing.Point(124, 56);
            this.textEditDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditDescription.Name = "textEditDescription";
            this.textEditDescription.Size = new System.Drawing.Size(249, 20);
            this.textEditDescription.StyleController = this.layoutControl1;
            this.textEditDescription.TabIndex = 25;
            this.textEditDescription.EditValueChanged += new System.EventHandler(this.textEditDescription_EditValueChanged);
            // 
            // butSave
            // 
            this.butSave.Location = new System.Drawing.Point(10, 30);
            this.butSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(177, 22);
            this.butSave.StyleController = this.layoutControl1;
            this.butSave.TabIndex = 24;
            this.butSave.Text = "Punktpaar speichern";
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // simpleButtonQuick
            // 
            this.simpleButtonQuick.Location = new System.Drawing.Point(10, 248);
            this.simpleButtonQuick.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButtonQuick.Name = "simpleButtonQuick";
            this.simpleButtonQuick.Size = new System.Drawing.Size(363, 22);
            this.simpleButtonQuick.StyleController = this.layoutControl1;
            toolTipItem1.Text = "Alten und neuen Passpunkt abwechselnd picken, bis die Eingabe abgebrochen wird.";
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButtonQuick.SuperTip = superToolTip1;
            this.simpleButtonQuick.TabIndex = 22;
            this.simpleButtonQuick.Text = "alle Passpunktpaare im Zweipunktmodus eingeben";
            this.simpleButtonQuick.Click += new System.EventHandler(this.simpleButtonQuick_Click);
            // 
            // xctrlSkalierungEinpassenVerschiebenObjektWahl1
            // 
            this.xctrlSkalierungEinpassenVerschiebenObjektWahl1.Location = new System.Drawing.Point(10, 331);
            this.xctrlSkalierungEinpassenVerschiebenObjektWahl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.xctrlSkalierungEinpassenVerschiebenObjektWahl1.Name = "xctrlSkalierungEinpassenVerschiebenObjektWahl1";
            this.xctrlSkalierungEinpassenVerschiebenObjektWahl1.Size = new System.Drawing.Size(363, 190);
            this.xctrlSkalierungEinpassenVerschiebenObjektWahl1.TabIndex = 18;
            // 
            // but_PasspunktpaarHinzufuegen
            // 
            this.but_PasspunktpaarHinzufuegen.Location = new System.Drawing.Point(10, 222);
            this.but_PasspunktpaarHinzufuegen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.but_PasspunktpaarHinzufuegen.Name = "but_PasspunktpaarHinzufuegen";
            this.but_PasspunktpaarHinzufuegen.Size = new System.Drawing.Size(176, 22);
            this.but_PasspunktpaarHinzufuegen.StyleController = this.layoutControl1;
            this.but_PasspunktpaarHinzufuegen.TabIndex = 11;
            this.but_PasspunktpaarHinzufuegen.Text = "Paar hinzufügen";
            this.but_PasspunktpaarHinzufuegen.Click += new System.EventHandler(this.but_PasspunktpaarHinzufuegen_Click);
            // 
            // butNeuerPasspunktPicken
            // 
            this.butNeuerPasspunktPicken.Location = new System.Drawing.Point(195, 111);
            this.butNeuerPasspunktPicken.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.butNeuerPasspunktPicken.Name = "butNeuerPasspunktPicken";
            this.butNeuerPasspunktPicken.Size = new System.Drawing.Size(175, 22);
            this.butNeuerPasspunktPicken.StyleController = this.layoutControl1;
            this.butNeuerPasspunktPicken.TabIndex = 8;
            this.butNeuerPasspunktPicken.Text = "pn";
            this.butNeuerPasspunktPicken.Click += new System.EventHandler(this.butNeuerPasspunktPicken_Click);
            // 
            // butAlterPasspunktPicken
            // 
            this.butAlterPasspunktPicken.Location = new System.Drawing.Point(13, 111);
            this.butAlterPasspunktPicken.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.butAlterPasspunktPicken.Name = "butAlterPasspunktPicken";
            this.butAlterPasspunktPicken.Size = new System.Drawing.Size(172, 22);
            this.butAlterPasspunktPicken.StyleController = this.layoutControl1;
            this.butAlterPasspunktPicken.TabIndex = 7;
            this.butAlterPasspunktPicken.Text = "pn";
            this.butAlterPasspunktPicken.Click += new System.EventHandler(this.butAlterPasspunktPicken_Click);
            // 
            // textEditNeuerPasspunktHoch
            // 
            this.textEditNeuerPasspunktHoch.Location = new System.Drawing.Point(309, 171);
            this.textEditNeuerPasspunktHoch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditNeuerPasspunktHoch.Name = "textEditNeuerPasspunktHoch";
            this.textEditNeuerPasspunktHoch.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditNeuerPasspunktHoch.Properties.MaskSettings.Set("Mask", "d");
            this.textEditNeuerPasspunktHoch.Properties.MaskSettings.Set("MaskManageringType", typeof(double));
            this.textEditNeuerPasspunktHoch.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.False;
            this.textEditNeuerPasspunktHoch.Properties.UseMaskAsDisplayFormat = true;
            this.textEditNeuerPasspunktHoch.Size = new System.Drawing.Size(61, 20);
            this.textEditNeuerPasspunktHoch.StyleController = this.layoutControl1;
            this.textEditNeuerPasspunktHoch.TabIndex = 6;
            // 
            // textEditNeuerPasspunktRechts
            // 
            this.textEditNeuerPasspunktRechts.Location = new System.Drawing.Point(309, 147);
            this.textEditNeuerPasspunktRechts.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditNeuerPasspunktRechts.Name = "textEditNeuerPasspunktRechts";
            this.textEditNeuerPasspunktRechts.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditNeuerPasspunktRechts.Properties.MaskSettings.Set("Mask", "d");
            this.textEditNeuerPasspunktRechts.Properties.MaskSettings.Set("MaskManageringType", typeof(double));
            this.textEditNeuerPasspunktRechts.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.False;
            this.textEditNeuerPasspunktRechts.Properties.UseMaskAsDisplayFormat = true;
            this.textEditNeuerPasspunktRechts.Size = new System.Drawing.Size(61, 20);
            this.textEditNeuerPasspunktRechts.StyleController = this.layoutControl1;
            this.textEditNeuerPasspunktRechts.TabIndex = 5;
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlInfo.Appearance.Options.UseFont = true;
            this.labelControlInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlInfo.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
            this.labelControlInfo.Location = new System.Drawing.Point(10, 205);
            this.labelControlInfo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Size = new System.Drawing.Size(363, 13);
            this.labelControlInfo.StyleController = this.layoutControl1;
            this.labelControlInfo.TabIndex = 9;
            this.labelControlInfo.Text = "Paar hinzufügen schaltet in den Auswahl-Modus";
            // 
            // textEditAlterPasspunktHoch
            // 
            this.textEditAlterPasspunktHoch.Location = new System.Drawing.Point(127, 171);
            this.textEditAlterPasspunktHoch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditAlterPasspunktHoch.Name = "textEditAlterPasspunktHoch";
            this.textEditAlterPasspunktHoch.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditAlterPasspunktHoch.Properties.MaskSettings.Set("Mask", "d");
            this.textEditAlterPasspunktHoch.Properties.MaskSettings.Set("MaskManageringType", typeof(double));
            this.textEditAlterPasspunktHoch.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.False;
            this.textEditAlterPasspunktHoch.Properties.UseMaskAsDisplayFormat = true;
            this.textEditAlterPasspunktHoch.Size = new System.Drawing.Size(58, 20);
            this.textEditAlterPasspunktHoch.StyleController = this.layoutControl1;
            this.textEditAlterPasspunktHoch.TabIndex = 1;
            // 
            // textEditAlterPasspunktRechts
            // 
            this.textEditAlterPasspunktRechts.Location = new System.Drawing.Point(127, 147);
            this.textEditAlterPasspunktRechts.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditAlterPasspunktRechts.Name = "textEditAlterPasspunktRechts";
            this.textEditAlterPasspunktRechts.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditAlterPasspunktRechts.Properties.MaskSettings.Set("Mask", "d");
            this.textEditAlterPasspunktRechts.Properties.MaskSettings.Set("MaskManageringType", typeof(double));
            this.textEditAlterPasspunktRechts.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.False;
            this.textEditAlterPasspunktRechts.Properties.UseMaskAsDisplayFormat = true;
            this.textEditAlterPasspunktRechts.Size = new System.Drawing.Size(58, 20);
            this.textEditAlterPasspunktRechts.StyleController = this.layoutControl1;
            this.textEditAlterPasspunktRechts.TabIndex = 4;
            this.textEditAlterPasspunktRechts.DoubleClick += new System.EventHandler(this.textEditAlterPasspunktRechts_DoubleClick);
            // 
            // but_PasspunktpaarLoeschen
            // 
            this.but_PasspunktpaarLoeschen.Location = new System.Drawing.Point(190, 222);
            this.but_PasspunktpaarLoeschen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.but_PasspunktpaarLoeschen.Name = "but_PasspunktpaarLoeschen";
            this.but_PasspunktpaarLoeschen.Size = new System.Drawing.Size(183, 22);
            this.but_PasspunktpaarLoeschen.StyleController = this.layoutControl1;
            this.but_PasspunktpaarLoeschen.TabIndex = 12;
            this.but_PasspunktpaarLoeschen.Text = "Paar löschen";
            this.but_PasspunktpaarLoeschen.Click += new System.EventHandler(this.but_PasspunktpaarLoeschen_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupPasspunktpaar,
            this.layoutControlGroupAuswahl});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(383, 530);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupPasspunktpaar
            // 
            this.layoutControlGroupPasspunktpaar.CustomizationFormText = "layoutControlGroupPasspunktpaar";
            this.layoutControlGroupPasspunktpaar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_PasspunktpaarHinzufuegen,
            this.layoutControlGroupAlterPasspunkt,
            this.layoutControlGroupNeuerPasspunkt,
            this.lc_but_PasspunktpaarLoeschen,
            this.lc_labelControlInfo,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.layoutControlItem8});
            this.layoutControlGroupPasspunktpaar.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPasspunktpaar.Name = "layoutControlGroupPasspunktpaar";
            this.layoutControlGroupPasspunktpaar.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 3, 3);
            this.layoutControlGroupPasspunktpaar.Size = new System.Drawing.Size(381, 301);
            this.layoutControlGroupPasspunktpaar.Text = "Passpunktpaare";
            // 
            // lc_but_PasspunktpaarHinzufuegen
            // 
            this.lc_but_PasspunktpaarHinzufuegen.Control = this.but_PasspunktpaarHinzufuegen;
            this.lc_but_PasspunktpaarHinzufuegen.CustomizationFormText = "layoutControlItem9";
            this.lc_but_PasspunktpaarHinzufuegen.Location = new System.Drawing.Point(0, 192);
            this.lc_but_PasspunktpaarHinzufuegen.Name = "lc_but_PasspunktpaarHinzufuegen";
            this.lc_but_PasspunktpaarHinzufuegen.Size = new System.Drawing.Size(180, 26);
            this.lc_but_PasspunktpaarHinzufuegen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PasspunktpaarHinzufuegen.TextVisible = false;
            // 
            // layoutControlGroupAlterPasspunkt
            // 
            this.layoutControlGroupAlterPasspunkt.CustomizationFormText = "alter Passpunkt";
            this.layoutControlGroupAlterPasspunkt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditAlterPasspunktHoch,
            this.lc_textEditAlterPasspunktRechts,
            this.lc_butAlterPasspunktPicken,
            this.emptySpaceItem1});
            this.layoutControlGroupAlterPasspunkt.Location = new System.Drawing.Point(0, 50);
            this.layoutControlGroupAlterPasspunkt.Name = "layoutControlGroupAlterPasspunkt";
            this.layoutControlGroupAlterPasspunkt.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 7, 7);
            this.layoutControlGroupAlterPasspunkt.Size = new System.Drawing.Size(182, 125);
            this.layoutControlGroupAlterPasspunkt.Text = "alter Passpunkt";
            // 
            // lc_textEditAlterPasspunktHoch
            // 
            this.lc_textEditAlterPasspunktHoch.Control = this.textEditAlterPasspunktHoch;
            this.lc_textEditAlterPasspunktHoch.CustomizationFormText = "Hochwert";
            this.lc_textEditAlterPasspunktHoch.Location = new System.Drawing.Point(0, 60);
            this.lc_textEditAlterPasspunktHoch.Name = "lc_textEditAlterPasspunktHoch";
            this.lc_textEditAlterPasspunktHoch.Size = new System.Drawing.Size(176, 24);
            this.lc_textEditAlterPasspunktHoch.Text = "Hochwert";
            this.lc_textEditAlterPasspunktHoch.TextSize = new System.Drawing.Size(102, 13);
            // 
            // lc_textEditAlterPasspunktRechts
            // 
            this.lc_textEditAlterPasspunktRechts.Control = this.textEditAlterPasspunktRechts;
            this.lc_textEditAlterPasspunktRechts.CustomizationFormText = "Rechtswert";
            this.lc_textEditAlterPasspunktRechts.Location = new System.Drawing.Point(0, 36);
            this.lc_textEditAlterPasspunktRechts.Name = "lc_textEditAlterPasspunktRechts";
            this.lc_textEditAlterPasspunktRechts.Size = new System.Drawing.Size(176, 24);
            this.lc_textEditAlterPasspunktRechts.Text = "Rechtswert";
            this.lc_textEditAlterPasspunktRechts.TextSize = new System.Drawing.Size(102, 13);
            // 
            // lc_butAlterPasspunktPicken
            // 
            this.lc_butAlterPasspunktPicken.Control = this.butAlterPasspunktPicken;
            this.lc_butAlterPasspunktPicken.CustomizationFormText = "layoutControlItem5";
            this.lc_butAlterPasspunktPicken.Location = new System.Drawing.Point(0, 0);
            this.lc_butAlterPasspunktPicken.Name = "lc_butAlterPasspunktPicken";
            this.lc_butAlterPasspunktPicken.Size = new System.Drawing.Size(176, 26);
            this.lc_butAlterPasspunktPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_butAlterPasspunktPicken.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(8, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(176, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupNeuerPasspunkt
            // 
            this.layoutControlGroupNeuerPasspunkt.CustomizationFormText = "neuer Passpunkt";
            this.layoutControlGroupNeuerPasspunkt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditNeuerPasspunktHoch,
            this.lc_textEditNeuerPasspunktRechts,
            this.lc_butNeuerPasspunktPicken,
            this.emptySpaceItem2});
            this.layoutControlGroupNeuerPasspunkt.Location = new System.Drawing.Point(182, 50);
            this.layoutControlGroupNeuerPasspunkt.Name = "layoutControlGroupNeuerPasspunkt";
            this.layoutControlGroupNeuerPasspunkt.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 7, 7);
            this.layoutControlGroupNeuerPasspunkt.Size = new System.Drawing.Size(185, 125);
            this.layoutControlGroupNeuerPasspunkt.Text = "neuer Passpunkt";
            // 
            // lc_textEditNeuerPasspunktHoch
            // 
            this.lc_textEditNeuerPasspunktHoch.Control = this.textEditNeuerPasspunktHoch;
            this.lc_textEditNeuerPasspunktHoch.CustomizationFormText = "Hochwert";
            this.lc_textEditNeuerPasspunktHoch.Location = new System.Drawing.Point(0, 60);
            this.lc_textEditNeuerPasspunktHoch.Name = "lc_textEditNeuerPasspunktHoch";
            this.lc_textEditNeuerPasspunktHoch.Size = new System.Drawing.Size(179, 24);
            this.lc_textEditNeuerPasspunktHoch.Text = "Hochwert";
            this.lc_textEditNeuerPasspunktHoch.TextSize = new System.Drawing.Size(102, 13);
            // 
            // lc_textEditNeuerPasspunktRechts
            // 
            this.lc_textEditNeuerPasspunktRechts.Control = this.textEditNeuerPasspunktRechts;
            this.lc_textEditNeuerPasspunktRechts.CustomizationFormText = "Rechtswert";
            this.lc_textEditNeuerPasspunktRechts.Location = new System.Drawing.Point(0, 36);
            this.lc_textEditNeuerPasspunktRechts.Name = "lc_textEditNeuerPasspunktRechts";
            this.lc_textEditNeuerPasspunktRechts.Size = new System.Drawing.Size(179, 24);
            this.lc_textEditNeuerPasspunktRechts.Text = "Rechtswert";
            this.lc_textEditNeuerPasspunktRechts.TextSize = new System.Drawing.Size(102, 13);
            // 
            // lc_butNeuerPasspunktPicken
            // 
            this.lc_butNeuerPasspunktPicken.Control = this.butNeuerPasspunktPicken;
            this.lc_butNeuerPasspunktPicken.CustomizationFormText = "layoutControlItem6";
            this.lc_butNeuerPasspunktPicken.Location = new System.Drawing.Point(0, 0);
            this.lc_butNeuerPasspunktPicken.Name = "lc_butNeuerPasspunktPicken";
            this.lc_butNeuerPasspunktPicken.Size = new System.Drawing.Size(179, 26);
            this.lc_butNeuerPasspunktPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_butNeuerPasspunktPicken.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(8, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(179, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_PasspunktpaarLoeschen
            // 
            this.lc_but_PasspunktpaarLoeschen.Control = this.but_PasspunktpaarLoeschen;
            this.lc_but_PasspunktpaarLoeschen.CustomizationFormText = "lc_but_PasspunktpaarLoeschen";
            this.lc_but_PasspunktpaarLoeschen.Location = new System.Drawing.Point(180, 192);
            this.lc_but_PasspunktpaarLoeschen.Name = "lc_but_PasspunktpaarLoeschen";
            this.lc_but_PasspunktpaarLoeschen.Size = new System.Drawing.Size(187, 26);
            this.lc_but_PasspunktpaarLoeschen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PasspunktpaarLoeschen.TextVisible = false;
            // 
            // lc_labelControlInfo
            // 
            this.lc_labelControlInfo.Control = this.labelControlInfo;
            this.lc_labelControlInfo.CustomizationFormText = "lc_labelControlInfo";
            this.lc_labelControlInfo.Location = new System.Drawing.Point(0, 175);
            this.lc_labelControlInfo.Name = "lc_labelControlInfo";
            this.lc_labelControlInfo.Size = new System.Drawing.Size(367, 17);
            this.lc_labelControlInfo.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlInfo.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonQuick;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 218);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(367, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butSave;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(181, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEditDescription;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(367, 24);
            this.layoutControlItem6.Text = "Bezeichnung bei Speichern";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboPointPairs;
            this.layoutControlItem3.Location = new System.Drawing.Point(181, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(186, 26);
            this.layoutControlItem3.Text = "aus Datei laden";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.gridControl1;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 244);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(367, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroupAuswahl
            // 
            this.layoutControlGroupAuswahl.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroupAuswahl.Location = new System.Drawing.Point(0, 301);
            this.layoutControlGroupAuswahl.Name = "layoutControlGroupAuswahl";
            this.layoutControlGroupAuswahl.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 3, 3);
            this.layoutControlGroupAuswahl.Size = new System.Drawing.Size(381, 227);
            this.layoutControlGroupAuswahl.Text = "Objektauswahl";
            this.layoutControlGroupAuswahl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xctrlSkalierungEinpassenVerschiebenObjektWahl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(367, 194);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.but_Cancel);
            this.layoutControl2.Controls.Add(this.but_undo);
            this.layoutControl2.Controls.Add(this.but_SkalierungAusfuehren);
            this.layoutControl2.Controls.Add(this.but_Auswahl);
            this.layoutControl2.Controls.Add(this.but_Back);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.layoutControl2.Location = new System.Drawing.Point(0, 399);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1558, 771, 1378, 1065);
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(400, 31);
            this.layoutControl2.TabIndex = 21;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // but_Cancel
            // 
            this.but_Cancel.Appearance.Options.UseTextOptions = true;
            this.but_Cancel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.but_Cancel.Location = new System.Drawing.Point(321, 4);
            this.but_Cancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(76, 22);
            this.but_Cancel.StyleController = this.layoutControl2;
            this.but_Cancel.TabIndex = 14;
            this.but_Cancel.Text = "Abbruch";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_undo
            // 
            this.but_undo.Appearance.Options.UseTextOptions = true;
            this.but_undo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.but_undo.Enabled = false;
            this.but_undo.Location = new System.Drawing.Point(162, 4);
            this.but_undo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.but_undo.Name = "but_undo";
            this.but_undo.Size = new System.Drawing.Size(76, 22);
            this.but_undo.StyleController = this.layoutControl2;
            toolTipItem3.Text = "letzte Transformation rückgängig machen";
            superToolTip3.Items.Add(toolTipItem3);
            this.but_undo.SuperTip = superToolTip3;
            this.but_undo.TabIndex = 15;
            this.but_undo.Text = "undo";
            this.but_undo.Click += new System.EventHandler(this.but_undo_Click);
            // 
            // but_SkalierungAusfuehren
            // 
            this.but_SkalierungAusfuehren.Appearance.Options.UseTextOptions = true;
            this.but_SkalierungAusfuehren.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.but_SkalierungAusfuehren.Enabled = false;
            this.but_SkalierungAusfuehren.Location = new System.Drawing.Point(242, 4);
            this.but_SkalierungAusfuehren.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.but_SkalierungAusfuehren.Name = "but_SkalierungAusfuehren";
            this.but_SkalierungAusfuehren.Size = new System.Drawing.Size(75, 22);
            this.but_SkalierungAusfuehren.StyleController = this.layoutControl2;
            toolTipItem5.Text = "Transformation auf die ausgewählten Objekte anwenden";
            superToolTip5.Items.Add(toolTipItem5);
            this.but_SkalierungAusfuehren.SuperTip = superToolTip5;
            this.but_SkalierungAusfuehren.TabIndex = 13;
            this.but_SkalierungAusfuehren.Text = "anwenden";
            this.but_SkalierungAusfuehren.Visible = false;
            this.but_SkalierungAusfuehren.Click += new System.EventHandler(this.but_SkalierungAusfuehren_Click);
            // 
            // but_Auswahl
            // 
            this.but_Auswahl.Appearance.Options.UseTextOptions = true;
            this.but_Auswahl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.but_Auswahl.Location = new System.Drawing.Point(83, 4);
            this.but_Auswahl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.but_Auswahl.Name = "but_Auswahl";
            this.but_Auswahl.Size = new System.Drawing.Size(75, 22);
            this.but_Auswahl.StyleController = this.layoutControl2;
            toolTipTitleItem7.Text = "Objektauswahl";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "wechselt zur Auswahl der zu transformierenden Objekte";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.but_Auswahl.SuperTip = superToolTip7;
            this.but_Auswahl.TabIndex = 19;
            this.but_Auswahl.Text = "Auswahl";
            this.but_Auswahl.Click += new System.EventHandler(this.but_Auswahl_Click);
            // 
            // but_Back
            // 
            this.but_Back.Appearance.Options.UseTextOptions = true;
            this.but_Back.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.but_Back.Enabled = false;
            this.but_Back.Location = new System.Drawing.Point(3, 4);
            this.but_Back.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.but_Back.Name = "but_Back";
            this.but_Back.Size = new System.Drawing.Size(76, 22);
            this.but_Back.StyleController = this.layoutControl2;
            this.but_Back.TabIndex = 20;
            this.but_Back.Text = "zurück";
            this.but_Back.Click += new System.EventHandler(this.but_Back_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_butBack,
            this.lc_butAuswahl,
            this.layoutControlItem9,
            this.lc_but_SkalierungAusfuehren,
            this.layoutControlItem11});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 2);
            this.Root.Size = new System.Drawing.Size(400, 31);
            this.Root.TextVisible = false;
            // 
            // lci_butBack
            // 
            this.lci_butBack.Control = this.but_Back;
            this.lci_butBack.Location = new System.Drawing.Point(0, 0);
            this.lci_butBack.Name = "lci_butBack";
            this.lci_butBack.Size = new System.Drawing.Size(80, 27);
            this.lci_butBack.TextSize = new System.Drawing.Size(0, 0);
            this.lci_butBack.TextVisible = false;
            // 
            // lc_butAuswahl
            // 
            this.lc_butAuswahl.Control = this.but_Auswahl;
            this.lc_butAuswahl.Location = new System.Drawing.Point(80, 0);
            this.lc_butAuswahl.Name = "lc_butAuswahl";
            this.lc_butAuswahl.Size = new System.Drawing.Size(79, 27);
            this.lc_butAuswahl.TextSize = new System.Drawing.Size(0, 0);
            this.lc_butAuswahl.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.but_undo;
            this.layoutControlItem9.Location = new System.Drawing.Point(159, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(80, 27);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // lc_but_SkalierungAusfuehren
            // 
            this.lc_but_SkalierungAusfuehren.Control = this.but_SkalierungAusfuehren;
            this.lc_but_SkalierungAusfuehren.Location = new System.Drawing.Point(239, 0);
            this.lc_but_SkalierungAusfuehren.Name = "lc_but_SkalierungAusfuehren";
            this.lc_but_SkalierungAusfuehren.Size = new System.Drawing.Size(79, 27);
            this.lc_but_SkalierungAusfuehren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_SkalierungAusfuehren.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.but_Cancel;
            this.layoutControlItem11.Location = new System.Drawing.Point(318, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(80, 27);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // xctrlSkalierungEinpassenVerschieben
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.layoutControl2);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "xctrlSkalierungEinpassenVerschieben";
            this.Size = new System.Drawing.Size(400, 430);
            this.Load += new System.EventHandler(this.xctrlSkalierungEinpassenVerschieben_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPointPairs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeuerPasspunktHoch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeuerPasspunktRechts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAlterPasspunktHoch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAlterPasspunktRechts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPasspunktpaar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PasspunktpaarHinzufuegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAlterPasspunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAlterPasspunktHoch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAlterPasspunktRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butAlterPasspunktPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNeuerPasspunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeuerPasspunktHoch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeuerPasspunktRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butNeuerPasspunktPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PasspunktpaarLoeschen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_SkalierungAusfuehren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraEditors.SimpleButton but_SkalierungAusfuehren;
        private DevExpress.XtraEditors.SimpleButton but_PasspunktpaarHinzufuegen;
        private DevExpress.XtraEditors.SimpleButton butNeuerPasspunktPicken;
        private DevExpress.XtraEditors.SimpleButton butAlterPasspunktPicken;
        private DevExpress.XtraEditors.TextEdit textEditNeuerPasspunktHoch;
        private DevExpress.XtraEditors.TextEdit textEditNeuerPasspunktRechts;
        private DevExpress.XtraEditors.LabelControl labelControlInfo;
        private DevExpress.XtraEditors.TextEdit textEditAlterPasspunktHoch;
        private DevExpress.XtraEditors.TextEdit textEditAlterPasspunktRechts;
        private DevExpress.XtraEditors.SimpleButton but_PasspunktpaarLoeschen;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPasspunktpaar;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PasspunktpaarHinzufuegen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAlterPasspunkt;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditAlterPasspunktHoch;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditAlterPasspunktRechts;
        private DevExpress.XtraLayout.LayoutControlItem lc_butAlterPasspunktPicken;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupNeuerPasspunkt;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditNeuerPasspunktHoch;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditNeuerPasspunktRechts;
        private DevExpress.XtraLayout.LayoutControlItem lc_butNeuerPasspunktPicken;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PasspunktpaarLoeschen;
        private DevExpress.XtraEditors.SimpleButton but_undo;
        private xctrlSkalierungEinpassenVerschiebenObjektWahl xctrlSkalierungEinpassenVerschiebenObjektWahl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAuswahl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton but_Auswahl;
        private DevExpress.XtraEditors.SimpleButton but_Back;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButtonQuick;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton butSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboPointPairs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem lci_butBack;
        private DevExpress.XtraLayout.LayoutControlItem lc_butAuswahl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_SkalierungAusfuehren;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    }
}
