namespace lorsaTra
{
    partial class xctrlKonstruktionBemassungen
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            ObreDex.GARVOTORStyleMeasure garvoTorStyleMeasure1 = new ObreDex.GARVOTORStyleMeasure();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_CleanUpGroups = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditSTYLE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_select = new DevExpress.XtraEditors.SimpleButton();
            this.but_Anlegen = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Bemassungstyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_Bemassungsstil = new DevExpress.XtraEditors.SimpleButton();
            this.but_Aendern = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_BemassungsGruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_BemassungsGruppe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Bemassungstyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Bemassungsstil_but = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_CleanUpEmptyGroups = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlMeasureEnter = new MelreRen.xctrlMeasureEnter();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSTYLE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Bemassungstyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BemassungsGruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_BemassungsGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Bemassungstyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Bemassungsstil_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_CleanUpEmptyGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButton_CleanUpGroups);
            this.layoutControl1.Controls.Add(this.comboBoxEditSTYLE);
            this.layoutControl1.Controls.Add(this.but_select);
            this.layoutControl1.Controls.Add(this.but_Anlegen);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Bemassungstyp);
            this.layoutControl1.Controls.Add(this.but_Bemassungsstil);
            this.layoutControl1.Controls.Add(this.xctrlMeasureEnter);
            this.layoutControl1.Controls.Add(this.but_Aendern);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_BemassungsGruppe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(814, 186, 690, 786);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(823, 1034);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_CleanUpGroups
            // 
            this.simpleButton_CleanUpGroups.Location = new System.Drawing.Point(17, 508);
            this.simpleButton_CleanUpGroups.Margin = new System.Windows.Forms.Padding(6);
            this.simpleButton_CleanUpGroups.Name = "simpleButton_CleanUpGroups";
            this.simpleButton_CleanUpGroups.Size = new System.Drawing.Size(789, 34);
            this.simpleButton_CleanUpGroups.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Gruppen bereinigen";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Alle Gruppen ohne Bemaßungsobjekte werden gelöscht.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButton_CleanUpGroups.SuperTip = superToolTip1;
            this.simpleButton_CleanUpGroups.TabIndex = 13;
            this.simpleButton_CleanUpGroups.Text = "Gruppen bereinigen";
            this.simpleButton_CleanUpGroups.Click += new System.EventHandler(this.simpleButton_CleanUpGroups_Click);
            // 
            // comboBoxEditSTYLE
            // 
            this.comboBoxEditSTYLE.Location = new System.Drawing.Point(96, 152);
            this.comboBoxEditSTYLE.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEditSTYLE.Name = "comboBoxEditSTYLE";
            this.comboBoxEditSTYLE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSTYLE.Size = new System.Drawing.Size(662, 44);
            this.comboBoxEditSTYLE.StyleController = this.layoutControl1;
            this.comboBoxEditSTYLE.TabIndex = 11;
            // 
            // but_select
            // 
            this.but_select.Location = new System.Drawing.Point(292, 560);
            this.but_select.Margin = new System.Windows.Forms.Padding(6);
            this.but_select.Name = "but_select";
            this.but_select.Size = new System.Drawing.Size(282, 34);
            this.but_select.StyleController = this.layoutControl1;
            this.but_select.TabIndex = 10;
            this.but_select.Text = "select";
            this.but_select.Click += new System.EventHandler(this.but_select_Click);
            // 
            // but_Anlegen
            // 
            this.but_Anlegen.Location = new System.Drawing.Point(4, 560);
            this.but_Anlegen.Margin = new System.Windows.Forms.Padding(6);
            this.but_Anlegen.Name = "but_Anlegen";
            this.but_Anlegen.Size = new System.Drawing.Size(282, 34);
            this.but_Anlegen.StyleController = this.layoutControl1;
            this.but_Anlegen.TabIndex = 7;
            this.but_Anlegen.Text = "create";
            this.but_Anlegen.Click += new System.EventHandler(this.but_Anlegen_Click);
            // 
            // comboBoxEdit_Bemassungstyp
            // 
            this.comboBoxEdit_Bemassungstyp.EditValue = "Horizontal";
            this.comboBoxEdit_Bemassungstyp.Location = new System.Drawing.Point(96, 101);
            this.comboBoxEdit_Bemassungstyp.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEdit_Bemassungstyp.Name = "comboBoxEdit_Bemassungstyp";
            this.comboBoxEdit_Bemassungstyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Bemassungstyp.Properties.Items.AddRange(new object[] {
            "Horizontal",
            "Vertikal",
            "Direct",
            "Station",
            "Angle",
            "Radius",
            "Slope"});
            this.comboBoxEdit_Bemassungstyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Bemassungstyp.Size = new System.Drawing.Size(710, 44);
            this.comboBoxEdit_Bemassungstyp.StyleController = this.layoutControl1;
            this.comboBoxEdit_Bemassungstyp.TabIndex = 5;
            // 
            // but_Bemassungsstil
            // 
            this.but_Bemassungsstil.Location = new System.Drawing.Point(764, 152);
            this.but_Bemassungsstil.Margin = new System.Windows.Forms.Padding(6);
            this.but_Bemassungsstil.Name = "but_Bemassungsstil";
            this.but_Bemassungsstil.Size = new System.Drawing.Size(42, 44);
            this.but_Bemassungsstil.StyleController = this.layoutControl1;
            this.but_Bemassungsstil.TabIndex = 6;
            this.but_Bemassungsstil.Text = "...";
            // 
            // but_Aendern
            // 
            this.but_Aendern.Location = new System.Drawing.Point(580, 560);
            this.but_Aendern.Margin = new System.Windows.Forms.Padding(6);
            this.but_Aendern.Name = "but_Aendern";
            this.but_Aendern.Size = new System.Drawing.Size(239, 34);
            this.but_Aendern.StyleController = this.layoutControl1;
            this.but_Aendern.TabIndex = 8;
            this.but_Aendern.Text = "update";
            this.but_Aendern.Click += new System.EventHandler(this.but_Aendern_Click);
            // 
            // comboBoxEdit_BemassungsGruppe
            // 
            this.comboBoxEdit_BemassungsGruppe.Location = new System.Drawing.Point(96, 51);
            this.comboBoxEdit_BemassungsGruppe.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEdit_BemassungsGruppe.Name = "comboBoxEdit_BemassungsGruppe";
            this.comboBoxEdit_BemassungsGruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_BemassungsGruppe.Size = new System.Drawing.Size(710, 44);
            this.comboBoxEdit_BemassungsGruppe.StyleController = this.layoutControl1;
            this.comboBoxEdit_BemassungsGruppe.TabIndex = 12;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(823, 1034);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.but_Anlegen;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 555);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(288, 40);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.but_Aendern;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(576, 555);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(245, 40);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_select;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(288, 555);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(288, 40);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 595);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(106, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(821, 435);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_BemassungsGruppe,
            this.lc_Bemassungstyp,
            this.layoutControlItem3,
            this.lc_Bemassungsstil_but,
            this.layoutControlItem1,
            this.lci_CleanUpEmptyGroups});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 9, 8, 8);
            this.layoutControlGroup2.Size = new System.Drawing.Size(821, 555);
            this.layoutControlGroup2.Text = "Optionsgruppe";
            // 
            // lc_BemassungsGruppe
            // 
            this.lc_BemassungsGruppe.Control = this.comboBoxEdit_BemassungsGruppe;
            this.lc_BemassungsGruppe.Location = new System.Drawing.Point(0, 0);
            this.lc_BemassungsGruppe.MaxSize = new System.Drawing.Size(0, 50);
            this.lc_BemassungsGruppe.MinSize = new System.Drawing.Size(176, 50);
            this.lc_BemassungsGruppe.Name = "lc_BemassungsGruppe";
            this.lc_BemassungsGruppe.Size = new System.Drawing.Size(795, 50);
            this.lc_BemassungsGruppe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_BemassungsGruppe.Text = "Gruppe:";
            this.lc_BemassungsGruppe.TextSize = new System.Drawing.Size(63, 25);
            // 
            // lc_Bemassungstyp
            // 
            this.lc_Bemassungstyp.Control = this.comboBoxEdit_Bemassungstyp;
            this.lc_Bemassungstyp.CustomizationFormText = "Bemassungstyp:";
            this.lc_Bemassungstyp.Location = new System.Drawing.Point(0, 50);
            this.lc_Bemassungstyp.MaxSize = new System.Drawing.Size(0, 51);
            this.lc_Bemassungstyp.MinSize = new System.Drawing.Size(176, 51);
            this.lc_Bemassungstyp.Name = "lc_Bemassungstyp";
            this.lc_Bemassungstyp.Size = new System.Drawing.Size(795, 51);
            this.lc_Bemassungstyp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_Bemassungstyp.Text = "Art:";
            this.lc_Bemassungstyp.TextSize = new System.Drawing.Size(63, 25);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEditSTYLE;
            this.layoutControlItem3.CustomizationFormText = "Stil:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 101);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(176, 50);
            this.layoutControlItem3.Name = "Str&il:";
            this.layoutControlItem3.Size = new System.Drawing.Size(747, 50);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Stil:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(63, 25);
            this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_Bemassungsstil_but
            // 
            this.lc_Bemassungsstil_but.Control = this.but_Bemassungsstil;
            this.lc_Bemassungsstil_but.CustomizationFormText = "but_Bemassungsstil";
            this.lc_Bemassungsstil_but.Location = new System.Drawing.Point(747, 101);
            this.lc_Bemassungsstil_but.MaxSize = new System.Drawing.Size(48, 50);
            this.lc_Bemassungsstil_but.MinSize = new System.Drawing.Size(48, 50);
            this.lc_Bemassungsstil_but.Name = "but_Bemassungsstil";
            this.lc_Bemassungsstil_but.Size = new System.Drawing.Size(48, 50);
            this.lc_Bemassungsstil_but.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_Bemassungsstil_but.TextSize = new System.Drawing.Size(0, 0);
            this.lc_Bemassungsstil_but.TextVisible = false;
            this.lc_Bemassungsstil_but.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_CleanUpEmptyGroups
            // 
            this.lci_CleanUpEmptyGroups.Control = this.simpleButton_CleanUpGroups;
            this.lci_CleanUpEmptyGroups.Location = new System.Drawing.Point(0, 457);
            this.lci_CleanUpEmptyGroups.Name = "lci_CleanUpEmptyGroups";
            this.lci_CleanUpEmptyGroups.Size = new System.Drawing.Size(795, 40);
            this.lci_CleanUpEmptyGroups.TextSize = new System.Drawing.Size(0, 0);
            this.lci_CleanUpEmptyGroups.TextVisible = false;
            // 
            // xctrlMeasureEnter
            // 
            this.xctrlMeasureEnter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            garvoTorStyleMeasure1.Bemassungsart = ObreDex.MeasureStyle.Solid;
            garvoTorStyleMeasure1.Bezeichnung = "unbekannt";
            garvoTorStyleMeasure1.BuzzWordString = "";
            garvoTorStyleMeasure1.Ebene = "";
            garvoTorStyleMeasure1.FlaechenCode = "";
            garvoTorStyleMeasure1.Kommentar = "";
            garvoTorStyleMeasure1.Linienbreite = 1D;
            garvoTorStyleMeasure1.Linienfarbe = System.Drawing.Color.Black;
            garvoTorStyleMeasure1.Linienüberstand = 0.1D;
            garvoTorStyleMeasure1.StyleID = ((long)(0));
            garvoTorStyleMeasure1.Textabstand = 1D;
            garvoTorStyleMeasure1.Textart = new System.Drawing.Font("Segoe UI", 12F);
            garvoTorStyleMeasure1.Textfarbe = System.Drawing.Color.Black;
            garvoTorStyleMeasure1.Textgroesse = 1D;
            this.xctrlMeasureEnter.CurrentMeasureStyle = garvoTorStyleMeasure1;
            this.xctrlMeasureEnter.Location = new System.Drawing.Point(17, 202);
            this.xctrlMeasureEnter.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.xctrlMeasureEnter.Name = "xctrlMeasureEnter";
            this.xctrlMeasureEnter.Size = new System.Drawing.Size(789, 300);
            this.xctrlMeasureEnter.TabIndex = 9;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlMeasureEnter;
            this.layoutControlItem1.CustomizationFormText = "Bemaßungsstil";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 151);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 306);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(270, 306);
            this.layoutControlItem1.Name = "Bemaßungsstil";
            this.layoutControlItem1.Size = new System.Drawing.Size(795, 306);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlKonstruktionBemassungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "xctrlKonstruktionBemassungen";
            this.Size = new System.Drawing.Size(823, 1034);
            this.Load += new System.EventHandler(this.xctrlKonstruktionBemassungen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSTYLE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Bemassungstyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BemassungsGruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_BemassungsGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Bemassungstyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Bemassungsstil_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_CleanUpEmptyGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Bemassungstyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_Bemassungstyp;
        private DevExpress.XtraEditors.SimpleButton but_Aendern;
        private DevExpress.XtraEditors.SimpleButton but_Anlegen;
        private DevExpress.XtraEditors.SimpleButton but_Bemassungsstil;
        private DevExpress.XtraLayout.LayoutControlItem lc_Bemassungsstil_but;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private MelreRen.xctrlMeasureEnter xctrlMeasureEnter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton but_select;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSTYLE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem lc_BemassungsGruppe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_BemassungsGruppe;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CleanUpGroups;
        private DevExpress.XtraLayout.LayoutControlItem lci_CleanUpEmptyGroups;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
