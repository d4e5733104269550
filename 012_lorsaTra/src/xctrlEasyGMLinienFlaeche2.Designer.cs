namespace lorsaTra
{
    partial class xctrlEasyGMLinienFlaeche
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
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditAusrichtungParallele = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditParalleleErzeugen = new DevExpress.XtraEditors.CheckEdit();
            this.textEditSpezGewicht = new DevExpress.XtraEditors.TextEdit();
            this.textEditDicke = new DevExpress.XtraEditors.TextEdit();
            this.textEditBreite = new DevExpress.XtraEditors.TextEdit();
            this.lbl_PositionKurztext = new DevExpress.XtraEditors.LabelControl();
            this.lbl_PositionOZ = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_SaveForPos = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupPosition = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_lbl_PositionOZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_PositionKurztext = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_textEditBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDicke = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditSpezGewicht = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupFlaecheAusLinie = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkEditParalleleErzeugen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditAusrichtungParallele = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_SaveForPos = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAusrichtungParallele.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditParalleleErzeugen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSpezGewicht.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDicke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SaveForPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_PositionOZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_PositionKurztext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDicke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSpezGewicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFlaecheAusLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditParalleleErzeugen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditAusrichtungParallele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SaveForPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Controls.Add(this.comboBoxEditAusrichtungParallele);
            this.layoutControl1.Controls.Add(this.checkEditParalleleErzeugen);
            this.layoutControl1.Controls.Add(this.textEditSpezGewicht);
            this.layoutControl1.Controls.Add(this.textEditDicke);
            this.layoutControl1.Controls.Add(this.textEditBreite);
            this.layoutControl1.Controls.Add(this.lbl_PositionKurztext);
            this.layoutControl1.Controls.Add(this.lbl_PositionOZ);
            this.layoutControl1.Controls.Add(this.buttonEdit_SaveForPos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(631, 276, 714, 544);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(357, 479);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(182, 449);
            this.but_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(172, 27);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 12;
            this.but_Cancel.Text = "Abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(3, 449);
            this.but_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(175, 27);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 11;
            this.but_OK.Text = "OK";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            this.but_OK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_OK_KeyDown);
            // 
            // comboBoxEditAusrichtungParallele
            // 
            this.comboBoxEditAusrichtungParallele.Location = new System.Drawing.Point(158, 264);
            this.comboBoxEditAusrichtungParallele.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditAusrichtungParallele.Name = "comboBoxEditAusrichtungParallele";
            this.comboBoxEditAusrichtungParallele.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAusrichtungParallele.Properties.Items.AddRange(new object[] {
            "Links",
            "Mittig",
            "Rechts"});
            this.comboBoxEditAusrichtungParallele.Size = new System.Drawing.Size(183, 22);
            this.comboBoxEditAusrichtungParallele.StyleController = this.layoutControl1;
            this.comboBoxEditAusrichtungParallele.TabIndex = 10;
            // 
            // checkEditParalleleErzeugen
            // 
            this.checkEditParalleleErzeugen.Location = new System.Drawing.Point(16, 264);
            this.checkEditParalleleErzeugen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditParalleleErzeugen.Name = "checkEditParalleleErzeugen";
            this.checkEditParalleleErzeugen.Properties.Caption = "Parallellinie";
            this.checkEditParalleleErzeugen.Size = new System.Drawing.Size(138, 21);
            this.checkEditParalleleErzeugen.StyleController = this.layoutControl1;
            this.checkEditParalleleErzeugen.TabIndex = 9;
            // 
            // textEditSpezGewicht
            // 
            this.textEditSpezGewicht.Location = new System.Drawing.Point(130, 180);
            this.textEditSpezGewicht.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditSpezGewicht.Name = "textEditSpezGewicht";
            this.textEditSpezGewicht.Size = new System.Drawing.Size(224, 22);
            this.textEditSpezGewicht.StyleController = this.layoutControl1;
            this.textEditSpezGewicht.TabIndex = 8;
            // 
            // textEditDicke
            // 
            this.textEditDicke.Location = new System.Drawing.Point(130, 154);
            this.textEditDicke.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditDicke.Name = "textEditDicke";
            this.textEditDicke.Size = new System.Drawing.Size(224, 22);
            this.textEditDicke.StyleController = this.layoutControl1;
            this.textEditDicke.TabIndex = 7;
            // 
            // textEditBreite
            // 
            this.textEditBreite.Location = new System.Drawing.Point(130, 128);
            this.textEditBreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditBreite.Name = "textEditBreite";
            this.textEditBreite.Size = new System.Drawing.Size(224, 22);
            this.textEditBreite.StyleController = this.layoutControl1;
            this.textEditBreite.TabIndex = 6;
            this.textEditBreite.EditValueChanged += new System.EventHandler(this.textEditBreite_EditValueChanged);
            // 
            // lbl_PositionKurztext
            // 
            this.lbl_PositionKurztext.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbl_PositionKurztext.Appearance.Options.UseFont = true;
            this.lbl_PositionKurztext.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_PositionKurztext.Location = new System.Drawing.Point(16, 76);
            this.lbl_PositionKurztext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_PositionKurztext.Name = "lbl_PositionKurztext";
            this.lbl_PositionKurztext.Size = new System.Drawing.Size(325, 17);
            this.lbl_PositionKurztext.StyleController = this.layoutControl1;
            this.lbl_PositionKurztext.TabIndex = 5;
            this.lbl_PositionKurztext.Text = "labelControl1";
            // 
            // lbl_PositionOZ
            // 
            this.lbl_PositionOZ.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbl_PositionOZ.Appearance.Options.UseFont = true;
            this.lbl_PositionOZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_PositionOZ.Location = new System.Drawing.Point(16, 43);
            this.lbl_PositionOZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_PositionOZ.Name = "lbl_PositionOZ";
            this.lbl_PositionOZ.Size = new System.Drawing.Size(325, 17);
            this.lbl_PositionOZ.StyleController = this.layoutControl1;
            this.lbl_PositionOZ.TabIndex = 4;
            this.lbl_PositionOZ.Text = "labelControl1";
            // 
            // buttonEdit_SaveForPos
            // 
            this.buttonEdit_SaveForPos.EditValue = true;
            this.buttonEdit_SaveForPos.Location = new System.Drawing.Point(3, 304);
            this.buttonEdit_SaveForPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonEdit_SaveForPos.Name = "buttonEdit_SaveForPos";
            this.buttonEdit_SaveForPos.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.buttonEdit_SaveForPos.Properties.Caption = "Daten für mehrere Positionen anwenden";
            this.buttonEdit_SaveForPos.Size = new System.Drawing.Size(351, 21);
            this.buttonEdit_SaveForPos.StyleController = this.layoutControl1;
            this.buttonEdit_SaveForPos.TabIndex = 13;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupPosition,
            this.lc_textEditBreite,
            this.lc_textEditDicke,
            this.lc_textEditSpezGewicht,
            this.layoutControlGroupFlaecheAusLinie,
            this.emptySpaceItem3,
            this.lc_but_OK,
            this.lc_but_Cancel,
            this.emptySpaceItem2,
            this.lci_SaveForPos,
            this.emptySpaceItem5});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(357, 479);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupPosition
            // 
            this.layoutControlGroupPosition.CustomizationFormText = "Position";
            this.layoutControlGroupPosition.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_lbl_PositionOZ,
            this.lc_lbl_PositionKurztext,
            this.emptySpaceItem4});
            this.layoutControlGroupPosition.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPosition.Name = "Daten der Position";
            this.layoutControlGroupPosition.Size = new System.Drawing.Size(355, 108);
            this.layoutControlGroupPosition.Text = "Position";
            // 
            // lc_lbl_PositionOZ
            // 
            this.lc_lbl_PositionOZ.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lc_lbl_PositionOZ.AppearanceItemCaption.Options.UseForeColor = true;
            this.lc_lbl_PositionOZ.Control = this.lbl_PositionOZ;
            this.lc_lbl_PositionOZ.CustomizationFormText = "lc_lbl_PositionOZ";
            this.lc_lbl_PositionOZ.Location = new System.Drawing.Point(0, 0);
            this.lc_lbl_PositionOZ.Name = "lc_lbl_PositionOZ";
            this.lc_lbl_PositionOZ.Size = new System.Drawing.Size(329, 21);
            this.lc_lbl_PositionOZ.Tag = "";
            this.lc_lbl_PositionOZ.TextSize = new System.Drawing.Size(0, 0);
            this.lc_lbl_PositionOZ.TextVisible = false;
            // 
            // lc_lbl_PositionKurztext
            // 
            this.lc_lbl_PositionKurztext.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lc_lbl_PositionKurztext.AppearanceItemCaption.Options.UseForeColor = true;
            this.lc_lbl_PositionKurztext.Control = this.lbl_PositionKurztext;
            this.lc_lbl_PositionKurztext.CustomizationFormText = "lc_lbl_PositionKurztext";
            this.lc_lbl_PositionKurztext.Location = new System.Drawing.Point(0, 33);
            this.lc_lbl_PositionKurztext.Name = "lc_lbl_PositionKurztext";
            this.lc_lbl_PositionKurztext.Size = new System.Drawing.Size(329, 21);
            this.lc_lbl_PositionKurztext.TextSize = new System.Drawing.Size(0, 0);
            this.lc_lbl_PositionKurztext.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 21);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(12, 12);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(329, 12);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_textEditBreite
            // 
            this.lc_textEditBreite.Control = this.textEditBreite;
            this.lc_textEditBreite.CustomizationFormText = "Breite";
            this.lc_textEditBreite.Location = new System.Drawing.Point(0, 125);
            this.lc_textEditBreite.Name = "item0";
            this.lc_textEditBreite.Size = new System.Drawing.Size(355, 26);
            this.lc_textEditBreite.Text = "Breite";
            this.lc_textEditBreite.TextSize = new System.Drawing.Size(124, 16);
            // 
            // lc_textEditDicke
            // 
            this.lc_textEditDicke.Control = this.textEditDicke;
            this.lc_textEditDicke.CustomizationFormText = "Dicke";
            this.lc_textEditDicke.Location = new System.Drawing.Point(0, 151);
            this.lc_textEditDicke.Name = "item1";
            this.lc_textEditDicke.Size = new System.Drawing.Size(355, 26);
            this.lc_textEditDicke.Text = "Dicke";
            this.lc_textEditDicke.TextSize = new System.Drawing.Size(124, 16);
            // 
            // lc_textEditSpezGewicht
            // 
            this.lc_textEditSpezGewicht.Control = this.textEditSpezGewicht;
            this.lc_textEditSpezGewicht.CustomizationFormText = "spez. Gewicht";
            this.lc_textEditSpezGewicht.Location = new System.Drawing.Point(0, 177);
            this.lc_textEditSpezGewicht.Name = "item2";
            this.lc_textEditSpezGewicht.Size = new System.Drawing.Size(355, 26);
            this.lc_textEditSpezGewicht.Text = "spez. Gewicht";
            this.lc_textEditSpezGewicht.TextSize = new System.Drawing.Size(124, 16);
            // 
            // layoutControlGroupFlaecheAusLinie
            // 
            this.layoutControlGroupFlaecheAusLinie.CustomizationFormText = "Einstellungen für Flächen aus Linien";
            this.layoutControlGroupFlaecheAusLinie.ExpandButtonVisible = true;
            this.layoutControlGroupFlaecheAusLinie.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkEditParalleleErzeugen,
            this.lc_comboBoxEditAusrichtungParallele});
            this.layoutControlGroupFlaecheAusLinie.Location = new System.Drawing.Point(0, 221);
            this.layoutControlGroupFlaecheAusLinie.Name = "lc_layoutControlGroupFlaecheAusLinie";
            this.layoutControlGroupFlaecheAusLinie.Size = new System.Drawing.Size(355, 80);
            this.layoutControlGroupFlaecheAusLinie.Text = "Einstellungen für Flächen aus Linien";
            this.layoutControlGroupFlaecheAusLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_checkEditParalleleErzeugen
            // 
            this.lc_checkEditParalleleErzeugen.Control = this.checkEditParalleleErzeugen;
            this.lc_checkEditParalleleErzeugen.CustomizationFormText = "lc_checkEditParalleleErzeugen";
            this.lc_checkEditParalleleErzeugen.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditParalleleErzeugen.Name = "lc_checkEditParalleleErzeugen";
            this.lc_checkEditParalleleErzeugen.Size = new System.Drawing.Size(142, 26);
            this.lc_checkEditParalleleErzeugen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditParalleleErzeugen.TextVisible = false;
            // 
            // lc_comboBoxEditAusrichtungParallele
            // 
            this.lc_comboBoxEditAusrichtungParallele.Control = this.comboBoxEditAusrichtungParallele;
            this.lc_comboBoxEditAusrichtungParallele.CustomizationFormText = "Auf welcher Seite soll die Parallele erzeugt werden?";
            this.lc_comboBoxEditAusrichtungParallele.Location = new System.Drawing.Point(142, 0);
            this.lc_comboBoxEditAusrichtungParallele.Name = "lc_comboBoxEditAusrichtungParallele";
            this.lc_comboBoxEditAusrichtungParallele.Size = new System.Drawing.Size(187, 26);
            this.lc_comboBoxEditAusrichtungParallele.Text = "Auf welcher Seite soll die Parallele erzeugt werden?";
            this.lc_comboBoxEditAusrichtungParallele.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditAusrichtungParallele.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 203);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 18);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(12, 18);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(355, 18);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_OK
            // 
            this.lc_but_OK.Control = this.but_OK;
            this.lc_but_OK.CustomizationFormText = "lc_but_OK";
            this.lc_but_OK.Location = new System.Drawing.Point(0, 446);
            this.lc_but_OK.Name = "lc_but_OK";
            this.lc_but_OK.Size = new System.Drawing.Size(179, 31);
            this.lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_OK.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Cancel;
            this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
            this.lc_but_Cancel.Location = new System.Drawing.Point(179, 446);
            this.lc_but_Cancel.Name = "lc_but_Cancel";
            this.lc_but_Cancel.Size = new System.Drawing.Size(176, 31);
            this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            this.lc_but_Cancel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 108);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 17);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(12, 17);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(355, 17);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_SaveForPos
            // 
            this.lci_SaveForPos.Control = this.buttonEdit_SaveForPos;
            this.lci_SaveForPos.Location = new System.Drawing.Point(0, 301);
            this.lci_SaveForPos.Name = "lci_SaveForPos";
            this.lci_SaveForPos.Size = new System.Drawing.Size(355, 25);
            this.lci_SaveForPos.TextSize = new System.Drawing.Size(0, 0);
            this.lci_SaveForPos.TextVisible = false;
            this.lci_SaveForPos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 326);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(355, 120);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlEasyGMLinienFlaeche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlEasyGMLinienFlaeche";
            this.Size = new System.Drawing.Size(357, 479);
            this.Load += new System.EventHandler(this.xctrlEasyGMLinienFlaeche_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAusrichtungParallele.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditParalleleErzeugen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSpezGewicht.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDicke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SaveForPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_PositionOZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_PositionKurztext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDicke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSpezGewicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFlaecheAusLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditParalleleErzeugen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditAusrichtungParallele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SaveForPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAusrichtungParallele;
        private DevExpress.XtraEditors.CheckEdit checkEditParalleleErzeugen;
        private DevExpress.XtraEditors.TextEdit textEditSpezGewicht;
        private DevExpress.XtraEditors.TextEdit textEditDicke;
        private DevExpress.XtraEditors.TextEdit textEditBreite;
        private DevExpress.XtraEditors.LabelControl lbl_PositionKurztext;
        private DevExpress.XtraEditors.LabelControl lbl_PositionOZ;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPosition;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_PositionOZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_PositionKurztext;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDicke;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSpezGewicht;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFlaecheAusLinie;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditParalleleErzeugen;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditAusrichtungParallele;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit buttonEdit_SaveForPos;
        private DevExpress.XtraLayout.LayoutControlItem lci_SaveForPos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
    }
}
