using ObreDex;

namespace lorsaTra
{
    partial class xctrlKonstruktionFreierTexte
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
            ObreDex.GARVOTORStyleText garvotorStyleText1 = new ObreDex.GARVOTORStyleText();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.textEditAngle = new DevExpress.XtraEditors.TextEdit();
            this.checkEditZeigerlinie = new DevExpress.XtraEditors.CheckEdit();
            this.colorEditFarbeUmrandung = new DevExpress.XtraEditors.ColorEdit();
            this.checkEditRahmen = new DevExpress.XtraEditors.CheckEdit();
            this.colorEditFuellfarbe = new DevExpress.XtraEditors.ColorEdit();
            this.comboBoxEditTextebene = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_Aendern = new DevExpress.XtraEditors.SimpleButton();
            this.but_Anlegen = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditText = new DevExpress.XtraEditors.MemoEdit();
            this.but_TextAuswaehlen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_Anlegen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Aendern = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_colorEditFuellfarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditRahmen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorEditFarbeUmrandung = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupTexte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_memoEdit_Text = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_TextAuswaehlen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditTextebene = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupSonstiges = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkEditZeigerlinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xctrlTextEnter = new MelreRen.xctrlTextEnter();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZeigerlinie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFarbeUmrandung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRahmen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFuellfarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextebene.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Anlegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Aendern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorEditFuellfarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditRahmen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorEditFarbeUmrandung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTexte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_memoEdit_Text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_TextAuswaehlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTextebene)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSonstiges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditZeigerlinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.textEditAngle);
            this.layoutControlMain.Controls.Add(this.checkEditZeigerlinie);
            this.layoutControlMain.Controls.Add(this.colorEditFarbeUmrandung);
            this.layoutControlMain.Controls.Add(this.checkEditRahmen);
            this.layoutControlMain.Controls.Add(this.colorEditFuellfarbe);
            this.layoutControlMain.Controls.Add(this.comboBoxEditTextebene);
            this.layoutControlMain.Controls.Add(this.but_Aendern);
            this.layoutControlMain.Controls.Add(this.but_Anlegen);
            this.layoutControlMain.Controls.Add(this.memoEditText);
            this.layoutControlMain.Controls.Add(this.but_TextAuswaehlen);
            this.layoutControlMain.Controls.Add(this.xctrlTextEnter);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(0, 474, 1107, 558);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(662, 526);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // textEditAngle
            // 
            this.textEditAngle.EditValue = "0.0";
            this.textEditAngle.Location = new System.Drawing.Point(117, 82);
            this.textEditAngle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditAngle.Name = "textEditAngle";
            this.textEditAngle.Size = new System.Drawing.Size(530, 20);
            this.textEditAngle.StyleController = this.layoutControlMain;
            this.textEditAngle.TabIndex = 16;
            // 
            // checkEditZeigerlinie
            // 
            this.checkEditZeigerlinie.Location = new System.Drawing.Point(15, 437);
            this.checkEditZeigerlinie.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEditZeigerlinie.Name = "checkEditZeigerlinie";
            this.checkEditZeigerlinie.Properties.Caption = "Zeigerlinie dargestellen";
            this.checkEditZeigerlinie.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SwitchWide;
            this.checkEditZeigerlinie.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditZeigerlinie.Size = new System.Drawing.Size(632, 22);
            this.checkEditZeigerlinie.StyleController = this.layoutControlMain;
            this.checkEditZeigerlinie.TabIndex = 15;
            // 
            // colorEditFarbeUmrandung
            // 
            this.colorEditFarbeUmrandung.EditValue = System.Drawing.Color.Transparent;
            this.colorEditFarbeUmrandung.Location = new System.Drawing.Point(117, 368);
            this.colorEditFarbeUmrandung.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.colorEditFarbeUmrandung.Name = "colorEditFarbeUmrandung";
            this.colorEditFarbeUmrandung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditFarbeUmrandung.Size = new System.Drawing.Size(530, 20);
            this.colorEditFarbeUmrandung.StyleController = this.layoutControlMain;
            this.colorEditFarbeUmrandung.TabIndex = 14;
            // 
            // checkEditRahmen
            // 
            this.checkEditRahmen.Location = new System.Drawing.Point(15, 318);
            this.checkEditRahmen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEditRahmen.Name = "checkEditRahmen";
            this.checkEditRahmen.Properties.Caption = "Farbigen Rahmen um Text legen";
            this.checkEditRahmen.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SwitchWide;
            this.checkEditRahmen.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditRahmen.Size = new System.Drawing.Size(632, 22);
            this.checkEditRahmen.StyleController = this.layoutControlMain;
            this.checkEditRahmen.TabIndex = 13;
            // 
            // colorEditFuellfarbe
            // 
            this.colorEditFuellfarbe.EditValue = System.Drawing.Color.Gray;
            this.colorEditFuellfarbe.Location = new System.Drawing.Point(117, 344);
            this.colorEditFuellfarbe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.colorEditFuellfarbe.Name = "colorEditFuellfarbe";
            this.colorEditFuellfarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditFuellfarbe.Size = new System.Drawing.Size(530, 20);
            this.colorEditFuellfarbe.StyleController = this.layoutControlMain;
            this.colorEditFuellfarbe.TabIndex = 12;
            // 
            // comboBoxEditTextebene
            // 
            this.comboBoxEditTextebene.Location = new System.Drawing.Point(117, 106);
            this.comboBoxEditTextebene.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxEditTextebene.Name = "comboBoxEditTextebene";
            this.comboBoxEditTextebene.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTextebene.Size = new System.Drawing.Size(530, 20);
            this.comboBoxEditTextebene.StyleController = this.layoutControlMain;
            this.comboBoxEditTextebene.TabIndex = 11;
            // 
            // but_Aendern
            // 
            this.but_Aendern.Location = new System.Drawing.Point(332, 499);
            this.but_Aendern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.but_Aendern.Name = "but_Aendern";
            this.but_Aendern.Size = new System.Drawing.Size(327, 24);
            this.but_Aendern.StyleController = this.layoutControlMain;
            this.but_Aendern.TabIndex = 9;
            this.but_Aendern.Text = "Textstil ändern";
            this.but_Aendern.Click += new System.EventHandler(this.but_Aendern_Click);
            // 
            // but_Anlegen
            // 
            this.but_Anlegen.Location = new System.Drawing.Point(3, 499);
            this.but_Anlegen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.but_Anlegen.Name = "but_Anlegen";
            this.but_Anlegen.Size = new System.Drawing.Size(325, 24);
            this.but_Anlegen.StyleController = this.layoutControlMain;
            this.but_Anlegen.TabIndex = 7;
            this.but_Anlegen.Text = "Text anlegen";
            this.but_Anlegen.Click += new System.EventHandler(this.but_Anlegen_Click);
            // 
            // memoEditText
            // 
            this.memoEditText.Location = new System.Drawing.Point(15, 62);
            this.memoEditText.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.memoEditText.MaximumSize = new System.Drawing.Size(0, 98);
            this.memoEditText.Name = "memoEditText";
            this.memoEditText.Size = new System.Drawing.Size(632, 16);
            this.memoEditText.StyleController = this.layoutControlMain;
            this.memoEditText.TabIndex = 6;
            this.memoEditText.ToolTip = "Bitte geben Sie hier den gewünschten Text ein.";
            // 
            // but_TextAuswaehlen
            // 
            this.but_TextAuswaehlen.Location = new System.Drawing.Point(15, 36);
            this.but_TextAuswaehlen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.but_TextAuswaehlen.Name = "but_TextAuswaehlen";
            this.but_TextAuswaehlen.Size = new System.Drawing.Size(632, 22);
            this.but_TextAuswaehlen.StyleController = this.layoutControlMain;
            this.but_TextAuswaehlen.TabIndex = 5;
            this.but_TextAuswaehlen.Text = "vorhandenen Text auswählen";
            this.but_TextAuswaehlen.Click += new System.EventHandler(this.but_TextAuswaehlen_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlMain";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_Anlegen,
            this.lc_but_Aendern,
            this.layoutControlGroup2,
            this.layoutControlGroupTexte,
            this.layoutControlGroupSonstiges,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(662, 526);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_but_Anlegen
            // 
            this.lc_but_Anlegen.Control = this.but_Anlegen;
            this.lc_but_Anlegen.CustomizationFormText = "lc_but_RoutenAnlegen";
            this.lc_but_Anlegen.Location = new System.Drawing.Point(0, 496);
            this.lc_but_Anlegen.MaxSize = new System.Drawing.Size(0, 28);
            this.lc_but_Anlegen.MinSize = new System.Drawing.Size(47, 28);
            this.lc_but_Anlegen.Name = "lc_but_RoutenAnlegen";
            this.lc_but_Anlegen.Size = new System.Drawing.Size(329, 28);
            this.lc_but_Anlegen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Anlegen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Anlegen.TextVisible = false;
            // 
            // lc_but_Aendern
            // 
            this.lc_but_Aendern.Control = this.but_Aendern;
            this.lc_but_Aendern.CustomizationFormText = "lc_but_RouteAendern";
            this.lc_but_Aendern.Location = new System.Drawing.Point(329, 496);
            this.lc_but_Aendern.MaxSize = new System.Drawing.Size(0, 28);
            this.lc_but_Aendern.MinSize = new System.Drawing.Size(44, 28);
            this.lc_but_Aendern.Name = "lc_but_RouteAendern";
            this.lc_but_Aendern.Size = new System.Drawing.Size(331, 28);
            this.lc_but_Aendern.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Aendern.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Aendern.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_colorEditFuellfarbe,
            this.lc_checkEditRahmen,
            this.lc_colorEditFarbeUmrandung});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 282);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(660, 119);
            this.layoutControlGroup2.Text = "Darstellung des Textes";
            // 
            // lc_colorEditFuellfarbe
            // 
            this.lc_colorEditFuellfarbe.Control = this.colorEditFuellfarbe;
            this.lc_colorEditFuellfarbe.Location = new System.Drawing.Point(0, 26);
            this.lc_colorEditFuellfarbe.Name = "lc_colorEditFuellfarbe";
            this.lc_colorEditFuellfarbe.Size = new System.Drawing.Size(636, 24);
            this.lc_colorEditFuellfarbe.Text = "Füllfarbe";
            this.lc_colorEditFuellfarbe.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lc_checkEditRahmen
            // 
            this.lc_checkEditRahmen.Control = this.checkEditRahmen;
            this.lc_checkEditRahmen.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditRahmen.Name = "lc_checkEditRahmen";
            this.lc_checkEditRahmen.Size = new System.Drawing.Size(636, 26);
            this.lc_checkEditRahmen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditRahmen.TextVisible = false;
            // 
            // lc_colorEditFarbeUmrandung
            // 
            this.lc_colorEditFarbeUmrandung.Control = this.colorEditFarbeUmrandung;
            this.lc_colorEditFarbeUmrandung.Location = new System.Drawing.Point(0, 50);
            this.lc_colorEditFarbeUmrandung.Name = "lc_colorEditFarbeUmrandung";
            this.lc_colorEditFarbeUmrandung.Size = new System.Drawing.Size(636, 24);
            this.lc_colorEditFarbeUmrandung.Text = "Farbe Umrandung";
            this.lc_colorEditFarbeUmrandung.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlGroupTexte
            // 
            this.layoutControlGroupTexte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_memoEdit_Text,
            this.lc_but_TextAuswaehlen,
            this.layoutControlItem2,
            this.lc_comboBoxEditTextebene,
            this.layoutControlItem1});
            this.layoutControlGroupTexte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTexte.Name = "layoutControlGroupTexte";
            this.layoutControlGroupTexte.Size = new System.Drawing.Size(660, 282);
            this.layoutControlGroupTexte.Text = "Textinhalt";
            // 
            // lc_memoEdit_Text
            // 
            this.lc_memoEdit_Text.Control = this.memoEditText;
            this.lc_memoEdit_Text.CustomizationFormText = "lc_memoEdit_Text";
            this.lc_memoEdit_Text.Location = new System.Drawing.Point(0, 26);
            this.lc_memoEdit_Text.Name = "lc_memoEdit_Text";
            this.lc_memoEdit_Text.Size = new System.Drawing.Size(636, 20);
            this.lc_memoEdit_Text.TextSize = new System.Drawing.Size(0, 0);
            this.lc_memoEdit_Text.TextVisible = false;
            // 
            // lc_but_TextAuswaehlen
            // 
            this.lc_but_TextAuswaehlen.Control = this.but_TextAuswaehlen;
            this.lc_but_TextAuswaehlen.CustomizationFormText = "lc_but_TextAuswaehlen";
            this.lc_but_TextAuswaehlen.Location = new System.Drawing.Point(0, 0);
            this.lc_but_TextAuswaehlen.Name = "lc_but_TextAuswaehlen";
            this.lc_but_TextAuswaehlen.Size = new System.Drawing.Size(636, 26);
            this.lc_but_TextAuswaehlen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_TextAuswaehlen.TextVisible = false;
            // 
            // lc_comboBoxEditTextebene
            // 
            this.lc_comboBoxEditTextebene.Control = this.comboBoxEditTextebene;
            this.lc_comboBoxEditTextebene.Location = new System.Drawing.Point(0, 70);
            this.lc_comboBoxEditTextebene.Name = "lc_comboBoxEditTextebene";
            this.lc_comboBoxEditTextebene.Size = new System.Drawing.Size(636, 24);
            this.lc_comboBoxEditTextebene.Text = "Textebene:";
            this.lc_comboBoxEditTextebene.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditAngle;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(636, 24);
            this.layoutControlItem1.Text = "Winkel";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlGroupSonstiges
            // 
            this.layoutControlGroupSonstiges.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkEditZeigerlinie});
            this.layoutControlGroupSonstiges.Location = new System.Drawing.Point(0, 401);
            this.layoutControlGroupSonstiges.Name = "layoutControlGroupSonstiges";
            this.layoutControlGroupSonstiges.Size = new System.Drawing.Size(660, 71);
            this.layoutControlGroupSonstiges.Text = "Weitere Eigenschaften";
            // 
            // lc_checkEditZeigerlinie
            // 
            this.lc_checkEditZeigerlinie.Control = this.checkEditZeigerlinie;
            this.lc_checkEditZeigerlinie.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditZeigerlinie.Name = "lc_checkEditZeigerlinie";
            this.lc_checkEditZeigerlinie.Size = new System.Drawing.Size(636, 26);
            this.lc_checkEditZeigerlinie.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditZeigerlinie.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 472);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(660, 24);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlTextEnter
            // 
            garvotorStyleText1.Bezeichnung = "EB1st_Text1";
            garvotorStyleText1.BuzzWordString = "";
            garvotorStyleText1.Ebene = "";
            garvotorStyleText1.Kommentar = "";
            garvotorStyleText1.StyleID = ((long)(0));
            garvotorStyleText1.Textart = new System.Drawing.Font("Times New Roman", 0.5F);
            garvotorStyleText1.TextCode = "";
            garvotorStyleText1.Textfarbe = System.Drawing.Color.Black;
            this.xctrlTextEnter.CurrentTextStyle = garvotorStyleText1;
            this.xctrlTextEnter.Location = new System.Drawing.Point(13, 128);
            this.xctrlTextEnter.Margin = new System.Windows.Forms.Padding(0);
            this.xctrlTextEnter.Name = "xctrlTextEnter";
            this.xctrlTextEnter.Size = new System.Drawing.Size(636, 143);
            this.xctrlTextEnter.Stilverwaltung = false;
            this.xctrlTextEnter.TabIndex = 10;
            this.xctrlTextEnter.Visible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xctrlTextEnter;
            this.layoutControlItem2.CustomizationFormText = "layoutControlLinienAnsicht";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 94);
            this.layoutControlItem2.Name = "layoutControlLinienAnsicht";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(636, 143);
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xctrlKonstruktionFreierTexte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "xctrlKonstruktionFreierTexte";
            this.Size = new System.Drawing.Size(662, 526);
            this.Load += new System.EventHandler(this.xctrlKonstruktionFreierTexte_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZeigerlinie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFarbeUmrandung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRahmen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFuellfarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextebene.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Anlegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Aendern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorEditFuellfarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditRahmen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorEditFarbeUmrandung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTexte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_memoEdit_Text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_TextAuswaehlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTextebene)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSonstiges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditZeigerlinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Aendern;
        private DevExpress.XtraEditors.SimpleButton but_Anlegen;
        private DevExpress.XtraEditors.MemoEdit memoEditText;
        private DevExpress.XtraEditors.SimpleButton but_TextAuswaehlen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_TextAuswaehlen;
        private DevExpress.XtraLayout.LayoutControlItem lc_memoEdit_Text;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Anlegen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Aendern;
        private MelreRen.xctrlTextEnter xctrlTextEnter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTextebene;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditTextebene;
        private DevExpress.XtraEditors.CheckEdit checkEditZeigerlinie;
        private DevExpress.XtraEditors.ColorEdit colorEditFarbeUmrandung;
        private DevExpress.XtraEditors.CheckEdit checkEditRahmen;
        private DevExpress.XtraEditors.ColorEdit colorEditFuellfarbe;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorEditFuellfarbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditRahmen;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorEditFarbeUmrandung;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditZeigerlinie;
        private DevExpress.XtraEditors.TextEdit textEditAngle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTexte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSonstiges;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
