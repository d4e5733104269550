namespace lorsaTra.Basis
{
    partial class xctrlVolumenAusMakro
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_VariableInputAbbort = new DevExpress.XtraEditors.SimpleButton();
            this.but_VariableInputAddEdit = new DevExpress.XtraEditors.SimpleButton();
            this.but_DeleteStationVariable = new DevExpress.XtraEditors.SimpleButton();
            this.but_EditStationVariable = new DevExpress.XtraEditors.SimpleButton();
            this.but_MacroInputAbbort = new DevExpress.XtraEditors.SimpleButton();
            this.but_MacroInputAddEdit = new DevExpress.XtraEditors.SimpleButton();
            this.but_DeleteStationMacro = new DevExpress.XtraEditors.SimpleButton();
            this.but_EditStationMacro = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_VariableMacro = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_StationMacroTillStationPicker = new DevExpress.XtraEditors.SimpleButton();
            this.txt_StationMacroTillStationValue = new DevExpress.XtraEditors.TextEdit();
            this.but_MarkoStationRangeFillData = new DevExpress.XtraEditors.SimpleButton();
            this.but_NewVolume = new DevExpress.XtraEditors.SimpleButton();
            this.but_RefreshDatsaBindingVolumenStationen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Abort = new DevExpress.XtraEditors.SimpleButton();
            this.but_Apply = new DevExpress.XtraEditors.SimpleButton();
            this.but_LoadExternalMacro = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_MacroSelection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_AddStationMacro = new DevExpress.XtraEditors.SimpleButton();
            this.but_StationMacroStationPicker = new DevExpress.XtraEditors.SimpleButton();
            this.txt_StationMacroStationValue = new DevExpress.XtraEditors.TextEdit();
            this.but_StationVariableStationPicker = new DevExpress.XtraEditors.SimpleButton();
            this.but_AddStationVariable = new DevExpress.XtraEditors.SimpleButton();
            this.txt_NewVariableValue = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Variables = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_VolumeKoerperAuswahl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_LineSelection = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_SelectedLine = new DevExpress.XtraEditors.TextEdit();
            this.txt_StationVariableStationValue = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_LineSelection = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_VolumenkoerperAuswahl = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_VolumenkoerperAuswahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_StationVariable = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_VariableStationInput = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_StationVariable_StationValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_VariableSelection = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_VariableNewValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_VariableMacro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_StationMacro = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_MacroStationInput = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_MakroAuswahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_StationMakro_TillStationValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_StationMakro_StationValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_but_MarkoStationRangeFillData = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Overview = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlVolumeMacroStationVariable1 = new xctrlVolumeMacroStationVariable();
            this.xctrlVolumeMacroStationRange_MacroOverview = new xctrlVolumeMacroStationRange();
            this.xctrlVolumenStationenUebersicht1 = new xctrlVolumenStationenUebersicht();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_xctrlVolumeMacroStationRange_MacroOverview = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_VariableMacro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StationMacroTillStationValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MacroSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StationMacroStationValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NewVariableValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Variables.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_VolumeKoerperAuswahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SelectedLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StationVariableStationValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_LineSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_VolumenkoerperAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_VolumenkoerperAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_StationVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_VariableStationInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StationVariable_StationValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_VariableSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_VariableNewValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_VariableMacro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_StationMacro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_MacroStationInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MakroAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StationMakro_TillStationValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StationMakro_StationValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_MarkoStationRangeFillData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Overview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlVolumeMacroStationRange_MacroOverview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.xctrlVolumeMacroStationVariable1);
            this.layoutControl1.Controls.Add(this.but_VariableInputAbbort);
            this.layoutControl1.Controls.Add(this.but_VariableInputAddEdit);
            this.layoutControl1.Controls.Add(this.but_DeleteStationVariable);
            this.layoutControl1.Controls.Add(this.but_EditStationVariable);
            this.layoutControl1.Controls.Add(this.but_MacroInputAbbort);
            this.layoutControl1.Controls.Add(this.but_MacroInputAddEdit);
            this.layoutControl1.Controls.Add(this.but_DeleteStationMacro);
            this.layoutControl1.Controls.Add(this.but_EditStationMacro);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_VariableMacro);
            this.layoutControl1.Controls.Add(this.but_StationMacroTillStationPicker);
            this.layoutControl1.Controls.Add(this.txt_StationMacroTillStationValue);
            this.layoutControl1.Controls.Add(this.but_MarkoStationRangeFillData);
            this.layoutControl1.Controls.Add(this.xctrlVolumeMacroStationRange_MacroOverview);
            this.layoutControl1.Controls.Add(this.but_NewVolume);
            this.layoutControl1.Controls.Add(this.but_RefreshDatsaBindingVolumenStationen);
            this.layoutControl1.Controls.Add(this.xctrlVolumenStationenUebersicht1);
            this.layoutControl1.Controls.Add(this.but_Abort);
            this.layoutControl1.Controls.Add(this.but_Apply);
            this.layoutControl1.Controls.Add(this.but_LoadExternalMacro);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_MacroSelection);
            this.layoutControl1.Controls.Add(this.but_AddStationMacro);
            this.layoutControl1.Controls.Add(this.but_StationMacroStationPicker);
            this.layoutControl1.Controls.Add(this.txt_StationMacroStationValue);
            this.layoutControl1.Controls.Add(this.but_StationVariableStationPicker);
            this.layoutControl1.Controls.Add(this.but_AddStationVariable);
            this.layoutControl1.Controls.Add(this.txt_NewVariableValue);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Variables);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_VolumeKoerperAuswahl);
            this.layoutControl1.Controls.Add(this.but_LineSelection);
            this.layoutControl1.Controls.Add(this.textEdit_SelectedLine);
            this.layoutControl1.Controls.Add(this.txt_StationVariableStationValue);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(731, 443, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(478, 754);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_VariableInputAbbort
            // 
            this.but_VariableInputAbbort.Location = new System.Drawing.Point(236, 587);
            this.but_VariableInputAbbort.Name = "but_VariableInputAbbort";
            this.but_VariableInputAbbort.Size = new System.Drawing.Size(197, 22);
            this.but_VariableInputAbbort.StyleController = this.layoutControl1;
            this.but_VariableInputAbbort.TabIndex = 36;
            this.but_VariableInputAbbort.Text = "Abbrechen";
            this.but_VariableInputAbbort.Click += new System.EventHandler(this.but_VariableInputAbbort_Click);
            // 
            // but_VariableInputAddEdit
            // 
            this.but_VariableInputAddEdit.Location = new System.Drawing.Point(28, 587);
            this.but_VariableInputAddEdit.Name = "but_VariableInputAddEdit";
            this.but_VariableInputAddEdit.Size = new System.Drawing.Size(204, 22);
            this.but_VariableInputAddEdit.StyleController = this.layoutControl1;
            this.but_VariableInputAddEdit.TabIndex = 35;
            this.but_VariableInputAddEdit.Text = "OK";
            this.but_VariableInputAddEdit.Click += new System.EventHandler(this.but_VariableInputAddEdit_Click);
            // 
            // but_DeleteStationVariable
            // 
            this.but_DeleteStationVariable.Enabled = false;
            this.but_DeleteStationVariable.Location = new System.Drawing.Point(304, 464);
            this.but_DeleteStationVariable.Name = "but_DeleteStationVariable";
            this.but_DeleteStationVariable.Size = new System.Drawing.Size(133, 22);
            this.but_DeleteStationVariable.StyleController = this.layoutControl1;
            this.but_DeleteStationVariable.TabIndex = 34;
            this.but_DeleteStationVariable.Text = "Löschen";
            this.but_DeleteStationVariable.Click += new System.EventHandler(this.but_DeleteStationVariable_Click);
            // 
            // but_EditStationVariable
            // 
            this.but_EditStationVariable.Enabled = false;
            this.but_EditStationVariable.Location = new System.Drawing.Point(161, 464);
            this.but_EditStationVariable.Name = "but_EditStationVariable";
            this.but_EditStationVariable.Size = new System.Drawing.Size(139, 22);
            this.but_EditStationVariable.StyleController = this.layoutControl1;
            this.but_EditStationVariable.TabIndex = 33;
            this.but_EditStationVariable.Text = "Bearbeiten";
            this.but_EditStationVariable.Click += new System.EventHandler(this.but_EditStationVariable_Click);
            // 
            // but_MacroInputAbbort
            // 
            this.but_MacroInputAbbort.Location = new System.Drawing.Point(230, 261);
            this.but_MacroInputAbbort.Name = "but_MacroInputAbbort";
            this.but_MacroInputAbbort.Size = new System.Drawing.Size(203, 22);
            this.but_MacroInputAbbort.StyleController = this.layoutControl1;
            this.but_MacroInputAbbort.TabIndex = 32;
            this.but_MacroInputAbbort.Text = "Abbrechen";
            this.but_MacroInputAbbort.Click += new System.EventHandler(this.but_MacroInputAbort_Click);
            // 
            // but_MacroInputAddEdit
            // 
            this.but_MacroInputAddEdit.Location = new System.Drawing.Point(28, 261);
            this.but_MacroInputAddEdit.Name = "but_MacroInputAddEdit";
            this.but_MacroInputAddEdit.Size = new System.Drawing.Size(198, 22);
            this.but_MacroInputAddEdit.StyleController = this.layoutControl1;
            this.but_MacroInputAddEdit.TabIndex = 31;
            this.but_MacroInputAddEdit.Text = "OK";
            this.but_MacroInputAddEdit.Click += new System.EventHandler(this.but_MacroInputAddEdit_Click);
            // 
            // but_DeleteStationMacro
            // 
            this.but_DeleteStationMacro.Enabled = false;
            this.but_DeleteStationMacro.Location = new System.Drawing.Point(304, 138);
            this.but_DeleteStationMacro.Name = "but_DeleteStationMacro";
            this.but_DeleteStationMacro.Size = new System.Drawing.Size(133, 22);
            this.but_DeleteStationMacro.StyleController = this.layoutControl1;
            this.but_DeleteStationMacro.TabIndex = 30;
            this.but_DeleteStationMacro.Text = "Löschen";
            this.but_DeleteStationMacro.Click += new System.EventHandler(this.but_DeleteStationMacro_Click);
            // 
            // but_EditStationMacro
            // 
            this.but_EditStationMacro.Enabled = false;
            this.but_EditStationMacro.Location = new System.Drawing.Point(165, 138);
            this.but_EditStationMacro.Name = "but_EditStationMacro";
            this.but_EditStationMacro.Size = new System.Drawing.Size(135, 22);
            this.but_EditStationMacro.StyleController = this.layoutControl1;
            this.but_EditStationMacro.TabIndex = 29;
            this.but_EditStationMacro.Text = "Bearbeiten";
            this.but_EditStationMacro.Click += new System.EventHandler(this.but_EditStationMacro_Click);
            // 
            // comboBoxEdit_VariableMacro
            // 
            this.comboBoxEdit_VariableMacro.Location = new System.Drawing.Point(113, 440);
            this.comboBoxEdit_VariableMacro.Name = "comboBoxEdit_VariableMacro";
            this.comboBoxEdit_VariableMacro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_VariableMacro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_VariableMacro.Size = new System.Drawing.Size(324, 20);
            this.comboBoxEdit_VariableMacro.StyleController = this.layoutControl1;
            this.comboBoxEdit_VariableMacro.TabIndex = 28;
            this.comboBoxEdit_VariableMacro.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_VariableMacro_SelectedIndexChanged);
            // 
            // but_StationMacroTillStationPicker
            // 
            this.but_StationMacroTillStationPicker.Location = new System.Drawing.Point(412, 213);
            this.but_StationMacroTillStationPicker.Name = "but_StationMacroTillStationPicker";
            this.but_StationMacroTillStationPicker.Size = new System.Drawing.Size(21, 20);
            this.but_StationMacroTillStationPicker.StyleController = this.layoutControl1;
            this.but_StationMacroTillStationPicker.TabIndex = 27;
            this.but_StationMacroTillStationPicker.Click += new System.EventHandler(this.but_StationMacroTillStationPicker_Click);
            // 
            // txt_StationMacroTillStationValue
            // 
            this.txt_StationMacroTillStationValue.Location = new System.Drawing.Point(117, 213);
            this.txt_StationMacroTillStationValue.Name = "txt_StationMacroTillStationValue";
            this.txt_StationMacroTillStationValue.Properties.AutoHeight = false;
            this.txt_StationMacroTillStationValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txt_StationMacroTillStationValue.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txt_StationMacroTillStationValue.Properties.MaskSettings.Set("mask", "-?\\d+([.,]\\d{0,3})?");
            this.txt_StationMacroTillStationValue.Size = new System.Drawing.Size(291, 20);
            this.txt_StationMacroTillStationValue.StyleController = this.layoutControl1;
            this.txt_StationMacroTillStationValue.TabIndex = 26;
            // 
            // but_MarkoStationRangeFillData
            // 
            this.but_MarkoStationRangeFillData.Location = new System.Drawing.Point(28, 297);
            this.but_MarkoStationRangeFillData.Name = "but_MarkoStationRangeFillData";
            this.but_MarkoStationRangeFillData.Size = new System.Drawing.Size(405, 22);
            this.but_MarkoStationRangeFillData.StyleController = this.layoutControl1;
            this.but_MarkoStationRangeFillData.TabIndex = 25;
            this.but_MarkoStationRangeFillData.Text = "Daten laden";
            this.but_MarkoStationRangeFillData.Click += new System.EventHandler(this.but_MarkoStationRangeFillData_Click);
            // 
            // but_NewVolume
            // 
            this.but_NewVolume.Location = new System.Drawing.Point(426, 12);
            this.but_NewVolume.Name = "but_NewVolume";
            this.but_NewVolume.Size = new System.Drawing.Size(23, 20);
            this.but_NewVolume.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Neuer Volumenkörper";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Legt einen neuen Volumenkörper auf der gewählten Linie an.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.but_NewVolume.SuperTip = superToolTip1;
            this.but_NewVolume.TabIndex = 23;
            this.but_NewVolume.Click += new System.EventHandler(this.but_NewVolume_Click);
            // 
            // but_RefreshDatsaBindingVolumenStationen
            // 
            this.but_RefreshDatsaBindingVolumenStationen.Location = new System.Drawing.Point(24, 730);
            this.but_RefreshDatsaBindingVolumenStationen.Name = "but_RefreshDatsaBindingVolumenStationen";
            this.but_RefreshDatsaBindingVolumenStationen.Size = new System.Drawing.Size(413, 22);
            this.but_RefreshDatsaBindingVolumenStationen.StyleController = this.layoutControl1;
            this.but_RefreshDatsaBindingVolumenStationen.TabIndex = 22;
            this.but_RefreshDatsaBindingVolumenStationen.Text = "Übersicht aktualisieren";
            this.but_RefreshDatsaBindingVolumenStationen.Click += new System.EventHandler(this.but_RefreshDatsaBindingVolumenStationen_Click);
            // 
            // but_Abort
            // 
            this.but_Abort.Location = new System.Drawing.Point(235, 773);
            this.but_Abort.Name = "but_Abort";
            this.but_Abort.Size = new System.Drawing.Size(214, 22);
            this.but_Abort.StyleController = this.layoutControl1;
            this.but_Abort.TabIndex = 20;
            this.but_Abort.Text = "Verwerfen";
            this.but_Abort.Click += new System.EventHandler(this.but_Abort_Click);
            // 
            // but_Apply
            // 
            this.but_Apply.Location = new System.Drawing.Point(12, 773);
            this.but_Apply.Name = "but_Apply";
            this.but_Apply.Size = new System.Drawing.Size(219, 22);
            this.but_Apply.StyleController = this.layoutControl1;
            this.but_Apply.TabIndex = 19;
            this.but_Apply.Text = "Übernehmen";
            this.but_Apply.Click += new System.EventHandler(this.but_Apply_Click);
            // 
            // but_LoadExternalMacro
            // 
            this.but_LoadExternalMacro.Location = new System.Drawing.Point(412, 237);
            this.but_LoadExternalMacro.Name = "but_LoadExternalMacro";
            this.but_LoadExternalMacro.Size = new System.Drawing.Size(21, 20);
            this.but_LoadExternalMacro.StyleController = this.layoutControl1;
            toolTipItem2.Text = "Externes Makro laden";
            superToolTip2.Items.Add(toolTipItem2);
            this.but_LoadExternalMacro.SuperTip = superToolTip2;
            this.but_LoadExternalMacro.TabIndex = 18;
            this.but_LoadExternalMacro.Click += new System.EventHandler(this.but_LoadExternalMacro_Click);
            // 
            // comboBoxEdit_MacroSelection
            // 
            this.comboBoxEdit_MacroSelection.Location = new System.Drawing.Point(117, 237);
            this.comboBoxEdit_MacroSelection.Name = "comboBoxEdit_MacroSelection";
            this.comboBoxEdit_MacroSelection.Properties.AutoHeight = false;
            this.comboBoxEdit_MacroSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_MacroSelection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_MacroSelection.Size = new System.Drawing.Size(291, 20);
            this.comboBoxEdit_MacroSelection.StyleController = this.layoutControl1;
            this.comboBoxEdit_MacroSelection.TabIndex = 17;
            // 
            // but_AddStationMacro
            // 
            this.but_AddStationMacro.Enabled = false;
            this.but_AddStationMacro.Location = new System.Drawing.Point(24, 138);
            this.but_AddStationMacro.Name = "but_AddStationMacro";
            this.but_AddStationMacro.Size = new System.Drawing.Size(137, 22);
            this.but_AddStationMacro.StyleController = this.layoutControl1;
            this.but_AddStationMacro.TabIndex = 15;
            this.but_AddStationMacro.Text = "Hinzufügen";
            this.but_AddStationMacro.Click += new System.EventHandler(this.but_AddStationMacro_Click);
            // 
            // but_StationMacroStationPicker
            // 
            this.but_StationMacroStationPicker.Location = new System.Drawing.Point(412, 189);
            this.but_StationMacroStationPicker.Name = "but_StationMacroStationPicker";
            this.but_StationMacroStationPicker.Size = new System.Drawing.Size(21, 20);
            this.but_StationMacroStationPicker.StyleController = this.layoutControl1;
            this.but_StationMacroStationPicker.TabIndex = 14;
            this.but_StationMacroStationPicker.Click += new System.EventHandler(this.but_StationMacroStationPicker_Click);
            // 
            // txt_StationMacroStationValue
            // 
            this.txt_StationMacroStationValue.EditValue = "";
            this.txt_StationMacroStationValue.Location = new System.Drawing.Point(117, 189);
            this.txt_StationMacroStationValue.Name = "txt_StationMacroStationValue";
            this.txt_StationMacroStationValue.Properties.AutoHeight = false;
            this.txt_StationMacroStationValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txt_StationMacroStationValue.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txt_StationMacroStationValue.Properties.MaskSettings.Set("mask", "-?\\d+([.,]\\d{0,3})?");
            this.txt_StationMacroStationValue.Size = new System.Drawing.Size(291, 20);
            this.txt_StationMacroStationValue.StyleController = this.layoutControl1;
            this.txt_StationMacroStationValue.TabIndex = 13;
            this.txt_StationMacroStationValue.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.txt_StationMacroStationValue_CustomDisplayText);
            this.txt_StationMacroStationValue.Leave += new System.EventHandler(this.txt_StationMacroStationValue_Leave);
            this.txt_StationMacroStationValue.Validated += new System.EventHandler(this.txt_StationMacroStationValue_Validated);
            // 
            // but_StationVariableStationPicker
            // 
            this.but_StationVariableStationPicker.Location = new System.Drawing.Point(412, 539);
            this.but_StationVariableStationPicker.Name = "but_StationVariableStationPicker";
            this.but_StationVariableStationPicker.Size = new System.Drawing.Size(21, 20);
            this.but_StationVariableStationPicker.StyleController = this.layoutControl1;
            this.but_StationVariableStationPicker.TabIndex = 12;
            this.but_StationVariableStationPicker.Click += new System.EventHandler(this.but_StationVariableStationPicker_Click);
            // 
            // but_AddStationVariable
            // 
            this.but_AddStationVariable.Enabled = false;
            this.but_AddStationVariable.Location = new System.Drawing.Point(24, 464);
            this.but_AddStationVariable.Name = "but_AddStationVariable";
            this.but_AddStationVariable.Size = new System.Drawing.Size(133, 22);
            this.but_AddStationVariable.StyleController = this.layoutControl1;
            this.but_AddStationVariable.TabIndex = 11;
            this.but_AddStationVariable.Text = "Hinzufügen";
            this.but_AddStationVariable.Click += new System.EventHandler(this.but_AddStationVariable_Click);
            // 
            // txt_NewVariableValue
            // 
            this.txt_NewVariableValue.Location = new System.Drawing.Point(117, 563);
            this.txt_NewVariableValue.Name = "txt_NewVariableValue";
            this.txt_NewVariableValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txt_NewVariableValue.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txt_NewVariableValue.Properties.MaskSettings.Set("mask", "-?\\d+([.,]\\d*)?");
            this.txt_NewVariableValue.Size = new System.Drawing.Size(316, 20);
            this.txt_NewVariableValue.StyleController = this.layoutControl1;
            this.txt_NewVariableValue.TabIndex = 10;
            // 
            // comboBoxEdit_Variables
            // 
            this.comboBoxEdit_Variables.Location = new System.Drawing.Point(117, 515);
            this.comboBoxEdit_Variables.Name = "comboBoxEdit_Variables";
            this.comboBoxEdit_Variables.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Variables.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Variables.Size = new System.Drawing.Size(316, 20);
            this.comboBoxEdit_Variables.StyleController = this.layoutControl1;
            this.comboBoxEdit_Variables.TabIndex = 9;
            // 
            // comboBoxEdit_VolumeKoerperAuswahl
            // 
            this.comboBoxEdit_VolumeKoerperAuswahl.Location = new System.Drawing.Point(113, 69);
            this.comboBoxEdit_VolumeKoerperAuswahl.Name = "comboBoxEdit_VolumeKoerperAuswahl";
            this.comboBoxEdit_VolumeKoerperAuswahl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_VolumeKoerperAuswahl.Properties.DropDownRows = 5;
            this.comboBoxEdit_VolumeKoerperAuswahl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_VolumeKoerperAuswahl.Size = new System.Drawing.Size(324, 20);
            this.comboBoxEdit_VolumeKoerperAuswahl.StyleController = this.layoutControl1;
            this.comboBoxEdit_VolumeKoerperAuswahl.TabIndex = 6;
            this.comboBoxEdit_VolumeKoerperAuswahl.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_VolumeKoerperAuswahl_SelectedIndexChanged);
            // 
            // but_LineSelection
            // 
            this.but_LineSelection.Location = new System.Drawing.Point(400, 12);
            this.but_LineSelection.Name = "but_LineSelection";
            this.but_LineSelection.Size = new System.Drawing.Size(22, 20);
            this.but_LineSelection.StyleController = this.layoutControl1;
            this.but_LineSelection.TabIndex = 5;
            this.but_LineSelection.Click += new System.EventHandler(this.but_LineSelection_Click);
            // 
            // textEdit_SelectedLine
            // 
            this.textEdit_SelectedLine.Enabled = false;
            this.textEdit_SelectedLine.Location = new System.Drawing.Point(101, 12);
            this.textEdit_SelectedLine.Name = "textEdit_SelectedLine";
            this.textEdit_SelectedLine.Size = new System.Drawing.Size(295, 20);
            this.textEdit_SelectedLine.StyleController = this.layoutControl1;
            this.textEdit_SelectedLine.TabIndex = 4;
            // 
            // txt_StationVariableStationValue
            // 
            this.txt_StationVariableStationValue.Location = new System.Drawing.Point(117, 539);
            this.txt_StationVariableStationValue.Name = "txt_StationVariableStationValue";
            this.txt_StationVariableStationValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txt_StationVariableStationValue.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txt_StationVariableStationValue.Properties.MaskSettings.Set("mask", "-?\\d+([.,]\\d{0,3})?");
            this.txt_StationVariableStationValue.Size = new System.Drawing.Size(291, 20);
            this.txt_StationVariableStationValue.StyleController = this.layoutControl1;
            this.txt_StationVariableStationValue.TabIndex = 8;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_LineSelection,
            this.layoutControlItem2,
            this.lcg_VolumenkoerperAuswahl,
            this.lcg_StationVariable,
            this.lcg_StationMacro,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.lcg_Overview,
            this.layoutControlItem6});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(461, 807);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_LineSelection
            // 
            this.lci_LineSelection.Control = this.textEdit_SelectedLine;
            this.lci_LineSelection.Enabled = false;
            this.lci_LineSelection.Location = new System.Drawing.Point(0, 0);
            this.lci_LineSelection.Name = "lci_LineSelection";
            this.lci_LineSelection.Size = new System.Drawing.Size(388, 24);
            this.lci_LineSelection.Text = "Linie";
            this.lci_LineSelection.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_LineSelection;
            this.layoutControlItem2.Location = new System.Drawing.Point(388, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lcg_VolumenkoerperAuswahl
            // 
            this.lcg_VolumenkoerperAuswahl.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_VolumenkoerperAuswahl});
            this.lcg_VolumenkoerperAuswahl.Location = new System.Drawing.Point(0, 24);
            this.lcg_VolumenkoerperAuswahl.Name = "lcg_VolumenkoerperAuswahl";
            this.lcg_VolumenkoerperAuswahl.Size = new System.Drawing.Size(441, 69);
            this.lcg_VolumenkoerperAuswahl.Text = "Volumenkörperauswahl";
            this.lcg_VolumenkoerperAuswahl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_VolumenkoerperAuswahl
            // 
            this.lci_VolumenkoerperAuswahl.Control = this.comboBoxEdit_VolumeKoerperAuswahl;
            this.lci_VolumenkoerperAuswahl.Location = new System.Drawing.Point(0, 0);
            this.lci_VolumenkoerperAuswahl.Name = "lci_VolumenkoerperAuswahl";
            this.lci_VolumenkoerperAuswahl.Size = new System.Drawing.Size(417, 24);
            this.lci_VolumenkoerperAuswahl.Text = "Volumenkörper";
            this.lci_VolumenkoerperAuswahl.TextSize = new System.Drawing.Size(77, 13);
            // 
            // lcg_StationVariable
            // 
            this.lcg_StationVariable.ExpandButtonVisible = true;
            this.lcg_StationVariable.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.lcg_VariableStationInput,
            this.lci_VariableMacro,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem21});
            this.lcg_StationVariable.Location = new System.Drawing.Point(0, 395);
            this.lcg_StationVariable.Name = "lcg_StationVariable";
            this.lcg_StationVariable.Size = new System.Drawing.Size(441, 290);
            this.lcg_StationVariable.Text = "Variablen an Stationen";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.but_AddStationVariable;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(137, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // lcg_VariableStationInput
            // 
            this.lcg_VariableStationInput.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.lci_StationVariable_StationValue,
            this.lci_VariableSelection,
            this.lci_VariableNewValue,
            this.layoutControlItem19,
            this.layoutControlItem20});
            this.lcg_VariableStationInput.Location = new System.Drawing.Point(0, 50);
            this.lcg_VariableStationInput.Name = "lcg_VariableStationInput";
            this.lcg_VariableStationInput.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lcg_VariableStationInput.Size = new System.Drawing.Size(417, 127);
            this.lcg_VariableStationInput.Text = "Eingabe Variable";
            this.lcg_VariableStationInput.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.but_StationVariableStationPicker;
            this.layoutControlItem9.Location = new System.Drawing.Point(384, 24);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // lci_StationVariable_StationValue
            // 
            this.lci_StationVariable_StationValue.Control = this.txt_StationVariableStationValue;
            this.lci_StationVariable_StationValue.Location = new System.Drawing.Point(0, 24);
            this.lci_StationVariable_StationValue.Name = "lci_StationVariable_StationValue";
            this.lci_StationVariable_StationValue.Size = new System.Drawing.Size(384, 24);
            this.lci_StationVariable_StationValue.Text = "Station";
            this.lci_StationVariable_StationValue.TextSize = new System.Drawing.Size(77, 13);
            // 
            // lci_VariableSelection
            // 
            this.lci_VariableSelection.Control = this.comboBoxEdit_Variables;
            this.lci_VariableSelection.Location = new System.Drawing.Point(0, 0);
            this.lci_VariableSelection.Name = "lci_VariableSelection";
            this.lci_VariableSelection.Size = new System.Drawing.Size(409, 24);
            this.lci_VariableSelection.Text = "Variable";
            this.lci_VariableSelection.TextSize = new System.Drawing.Size(77, 13);
            // 
            // lci_VariableNewValue
            // 
            this.lci_VariableNewValue.Control = this.txt_NewVariableValue;
            this.lci_VariableNewValue.Location = new System.Drawing.Point(0, 48);
            this.lci_VariableNewValue.Name = "lci_VariableNewValue";
            this.lci_VariableNewValue.Size = new System.Drawing.Size(409, 24);
            this.lci_VariableNewValue.Text = "Neuer Wert";
            this.lci_VariableNewValue.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.but_VariableInputAddEdit;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.but_VariableInputAbbort;
            this.layoutControlItem20.Location = new System.Drawing.Point(208, 72);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(201, 26);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // lci_VariableMacro
            // 
            this.lci_VariableMacro.Control = this.comboBoxEdit_VariableMacro;
            this.lci_VariableMacro.Location = new System.Drawing.Point(0, 0);
            this.lci_VariableMacro.Name = "lci_VariableMacro";
            this.lci_VariableMacro.Size = new System.Drawing.Size(417, 24);
            this.lci_VariableMacro.Text = "Makro";
            this.lci_VariableMacro.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.but_EditStationVariable;
            this.layoutControlItem17.Location = new System.Drawing.Point(137, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(143, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.but_DeleteStationVariable;
            this.layoutControlItem18.Location = new System.Drawing.Point(280, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(137, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // lcg_StationMacro
            // 
            this.lcg_StationMacro.ExpandButtonVisible = true;
            this.lcg_StationMacro.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.lci_xctrlVolumeMacroStationRange_MacroOverview,
            this.layoutControlItem10,
            this.layoutControlItem14,
            this.lcg_MacroStationInput});
            this.lcg_StationMacro.Location = new System.Drawing.Point(0, 93);
            this.lcg_StationMacro.Name = "lcg_StationMacro";
            this.lcg_StationMacro.Size = new System.Drawing.Size(441, 302);
            this.lcg_StationMacro.Text = "Makros an Stationen";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.but_AddStationMacro;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.but_EditStationMacro;
            this.layoutControlItem10.Location = new System.Drawing.Point(141, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(139, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.but_DeleteStationMacro;
            this.layoutControlItem14.Location = new System.Drawing.Point(280, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(137, 26);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // lcg_MacroStationInput
            // 
            this.lcg_MacroStationInput.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_MakroAuswahl,
            this.lci_StationMakro_TillStationValue,
            this.lci_StationMakro_StationValue,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem7,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.emptySpaceItem1,
            this.lci_but_MarkoStationRangeFillData});
            this.lcg_MacroStationInput.Location = new System.Drawing.Point(0, 26);
            this.lcg_MacroStationInput.Name = "lcg_MacroStationInput";
            this.lcg_MacroStationInput.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lcg_MacroStationInput.Size = new System.Drawing.Size(417, 163);
            this.lcg_MacroStationInput.Text = "Eingabe Makro";
            this.lcg_MacroStationInput.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_MakroAuswahl
            // 
            this.lci_MakroAuswahl.Control = this.comboBoxEdit_MacroSelection;
            this.lci_MakroAuswahl.Location = new System.Drawing.Point(0, 48);
            this.lci_MakroAuswahl.Name = "lci_MakroAuswahl";
            this.lci_MakroAuswahl.Size = new System.Drawing.Size(384, 24);
            this.lci_MakroAuswahl.Text = "Makroauswahl";
            this.lci_MakroAuswahl.TextSize = new System.Drawing.Size(77, 13);
            this.lci_MakroAuswahl.DoubleClick += new System.EventHandler(this.lci_MakroAuswahl_DoubleClick);
            // 
            // lci_StationMakro_TillStationValue
            // 
            this.lci_StationMakro_TillStationValue.Control = this.txt_StationMacroTillStationValue;
            this.lci_StationMakro_TillStationValue.Location = new System.Drawing.Point(0, 24);
            this.lci_StationMakro_TillStationValue.Name = "lci_StationMakro_TillStationValue";
            this.lci_StationMakro_TillStationValue.Size = new System.Drawing.Size(384, 24);
            this.lci_StationMakro_TillStationValue.Text = "Bis Station";
            this.lci_StationMakro_TillStationValue.TextSize = new System.Drawing.Size(77, 13);
            // 
            // lci_StationMakro_StationValue
            // 
            this.lci_StationMakro_StationValue.Control = this.txt_StationMacroStationValue;
            this.lci_StationMakro_StationValue.Location = new System.Drawing.Point(0, 0);
            this.lci_StationMakro_StationValue.Name = "lci_StationMakro_StationValue";
            this.lci_StationMakro_StationValue.Size = new System.Drawing.Size(384, 24);
            this.lci_StationMakro_StationValue.Text = "Von Station";
            this.lci_StationMakro_StationValue.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.but_StationMacroStationPicker;
            this.layoutControlItem11.Location = new System.Drawing.Point(384, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.but_LoadExternalMacro;
            this.layoutControlItem13.Location = new System.Drawing.Point(384, 48);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.but_StationMacroTillStationPicker;
            this.layoutControlItem7.Location = new System.Drawing.Point(384, 24);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.but_MacroInputAddEdit;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(202, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.but_MacroInputAbbort;
            this.layoutControlItem16.Location = new System.Drawing.Point(202, 72);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(207, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 98);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(409, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_but_MarkoStationRangeFillData
            // 
            this.lci_but_MarkoStationRangeFillData.Control = this.but_MarkoStationRangeFillData;
            this.lci_but_MarkoStationRangeFillData.Location = new System.Drawing.Point(0, 108);
            this.lci_but_MarkoStationRangeFillData.Name = "lci_but_MarkoStationRangeFillData";
            this.lci_but_MarkoStationRangeFillData.Size = new System.Drawing.Size(409, 26);
            this.lci_but_MarkoStationRangeFillData.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_MarkoStationRangeFillData.TextVisible = false;
            this.lci_but_MarkoStationRangeFillData.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_Apply;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 761);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(223, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.but_Abort;
            this.layoutControlItem3.Location = new System.Drawing.Point(223, 761);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(218, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lcg_Overview
            // 
            this.lcg_Overview.ExpandButtonVisible = true;
            this.lcg_Overview.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4});
            this.lcg_Overview.Location = new System.Drawing.Point(0, 685);
            this.lcg_Overview.Name = "lcg_Overview";
            this.lcg_Overview.Size = new System.Drawing.Size(441, 76);
            this.lcg_Overview.Text = "Übersicht";
            this.lcg_Overview.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.but_RefreshDatsaBindingVolumenStationen;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(417, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.but_NewVolume;
            this.layoutControlItem6.Location = new System.Drawing.Point(414, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // xctrlVolumeMacroStationVariable1
            // 
            this.xctrlVolumeMacroStationVariable1.Location = new System.Drawing.Point(24, 617);
            this.xctrlVolumeMacroStationVariable1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xctrlVolumeMacroStationVariable1.Name = "xctrlVolumeMacroStationVariable1";
            this.xctrlVolumeMacroStationVariable1.Size = new System.Drawing.Size(413, 64);
            this.xctrlVolumeMacroStationVariable1.TabIndex = 37;
            // 
            // xctrlVolumeMacroStationRange_MacroOverview
            // 
            this.xctrlVolumeMacroStationRange_MacroOverview.Location = new System.Drawing.Point(24, 327);
            this.xctrlVolumeMacroStationRange_MacroOverview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xctrlVolumeMacroStationRange_MacroOverview.Name = "xctrlVolumeMacroStationRange_MacroOverview";
            this.xctrlVolumeMacroStationRange_MacroOverview.Size = new System.Drawing.Size(413, 64);
            this.xctrlVolumeMacroStationRange_MacroOverview.TabIndex = 24;
            // 
            // xctrlVolumenStationenUebersicht1
            // 
            this.xctrlVolumenStationenUebersicht1.Location = new System.Drawing.Point(24, 756);
            this.xctrlVolumenStationenUebersicht1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xctrlVolumenStationenUebersicht1.Name = "xctrlVolumenStationenUebersicht1";
            this.xctrlVolumenStationenUebersicht1.Size = new System.Drawing.Size(413, 1);
            this.xctrlVolumenStationenUebersicht1.TabIndex = 21;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.xctrlVolumeMacroStationVariable1;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 177);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(5, 68);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(417, 68);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // lci_xctrlVolumeMacroStationRange_MacroOverview
            // 
            this.lci_xctrlVolumeMacroStationRange_MacroOverview.Control = this.xctrlVolumeMacroStationRange_MacroOverview;
            this.lci_xctrlVolumeMacroStationRange_MacroOverview.Location = new System.Drawing.Point(0, 189);
            this.lci_xctrlVolumeMacroStationRange_MacroOverview.MinSize = new System.Drawing.Size(5, 68);
            this.lci_xctrlVolumeMacroStationRange_MacroOverview.Name = "lci_xctrlVolumeMacroStationRange_MacroOverview";
            this.lci_xctrlVolumeMacroStationRange_MacroOverview.Size = new System.Drawing.Size(417, 68);
            this.lci_xctrlVolumeMacroStationRange_MacroOverview.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_xctrlVolumeMacroStationRange_MacroOverview.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlVolumeMacroStationRange_MacroOverview.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xctrlVolumenStationenUebersicht1;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(417, 5);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // xctrlVolumenAusMakro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlVolumenAusMakro";
            this.Size = new System.Drawing.Size(478, 754);
            this.Load += new System.EventHandler(this.xctrlVolumenAusMakro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_VariableMacro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StationMacroTillStationValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MacroSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StationMacroStationValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NewVariableValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Variables.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_VolumeKoerperAuswahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SelectedLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StationVariableStationValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_LineSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_VolumenkoerperAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_VolumenkoerperAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_StationVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_VariableStationInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StationVariable_StationValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_VariableSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_VariableNewValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_VariableMacro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_StationMacro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_MacroStationInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MakroAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StationMakro_TillStationValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StationMakro_StationValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_MarkoStationRangeFillData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Overview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlVolumeMacroStationRange_MacroOverview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_LineSelection;
        private DevExpress.XtraEditors.TextEdit textEdit_SelectedLine;
        private DevExpress.XtraLayout.LayoutControlItem lci_LineSelection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_VolumeKoerperAuswahl;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_VolumenkoerperAuswahl;
        private DevExpress.XtraLayout.LayoutControlItem lci_VolumenkoerperAuswahl;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_StationVariable;
        private DevExpress.XtraLayout.LayoutControlItem lci_StationVariable_StationValue;
        private DevExpress.XtraEditors.SimpleButton but_AddStationVariable;
        private DevExpress.XtraEditors.TextEdit txt_NewVariableValue;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Variables;
        private DevExpress.XtraLayout.LayoutControlItem lci_VariableSelection;
        private DevExpress.XtraLayout.LayoutControlItem lci_VariableNewValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton but_StationVariableStationPicker;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton but_AddStationMacro;
        private DevExpress.XtraEditors.SimpleButton but_StationMacroStationPicker;
        private DevExpress.XtraEditors.TextEdit txt_StationMacroStationValue;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_StationMacro;
        private DevExpress.XtraLayout.LayoutControlItem lci_StationMakro_StationValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.TextEdit txt_StationVariableStationValue;
        private DevExpress.XtraEditors.SimpleButton but_LoadExternalMacro;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MacroSelection;
        private DevExpress.XtraLayout.LayoutControlItem lci_MakroAuswahl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.SimpleButton but_Abort;
        private DevExpress.XtraEditors.SimpleButton but_Apply;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton but_RefreshDatsaBindingVolumenStationen;
        private xctrlVolumenStationenUebersicht xctrlVolumenStationenUebersicht1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Overview;
        private DevExpress.XtraEditors.SimpleButton but_NewVolume;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private xctrlVolumeMacroStationRange xctrlVolumeMacroStationRange_MacroOverview;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlVolumeMacroStationRange_MacroOverview;
        private DevExpress.XtraEditors.SimpleButton but_MarkoStationRangeFillData;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_MarkoStationRangeFillData;
        private DevExpress.XtraEditors.SimpleButton but_StationMacroTillStationPicker;
        private DevExpress.XtraEditors.TextEdit txt_StationMacroTillStationValue;
        private DevExpress.XtraLayout.LayoutControlItem lci_StationMakro_TillStationValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_VariableMacro;
        private DevExpress.XtraLayout.LayoutControlItem lci_VariableMacro;
        private DevExpress.XtraEditors.SimpleButton but_DeleteStationMacro;
        private DevExpress.XtraEditors.SimpleButton but_EditStationMacro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_MacroStationInput;
        private DevExpress.XtraEditors.SimpleButton but_MacroInputAbbort;
        private DevExpress.XtraEditors.SimpleButton but_MacroInputAddEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton but_DeleteStationVariable;
        private DevExpress.XtraEditors.SimpleButton but_EditStationVariable;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_VariableStationInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton but_VariableInputAbbort;
        private DevExpress.XtraEditors.SimpleButton but_VariableInputAddEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private xctrlVolumeMacroStationVariable xctrlVolumeMacroStationVariable1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
