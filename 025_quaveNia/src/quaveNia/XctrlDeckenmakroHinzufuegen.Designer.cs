using System;

using fennoNor;

namespace quaveNia
{
    partial class XctrlDeckenmakroHinzufuegen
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditFahrbahnbreiteRechts = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditFahrbahnbreiteLinks = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditNeigungsknick = new DevExpress.XtraEditors.TextEdit();
            this.textEditAbstandknick = new DevExpress.XtraEditors.TextEdit();
            this.textEditMindestneigung = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditPlanumTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditMindestdicke = new DevExpress.XtraEditors.TextEdit();
            this.but_AchshauptpunktPicken = new DevExpress.XtraEditors.SimpleButton();
            this.textEditAchshauptpunkt = new DevExpress.XtraEditors.TextEdit();
            this.but_Abbruch = new DevExpress.XtraEditors.SimpleButton();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditSchichtKZ = new DevExpress.XtraEditors.TextEdit();
            this.textEditSchichtDicke = new DevExpress.XtraEditors.TextEdit();
            this.textEditSchichtName = new DevExpress.XtraEditors.TextEdit();
            this.but_PunktRechtsPicken = new DevExpress.XtraEditors.SimpleButton();
            this.textEditPunktRechts = new DevExpress.XtraEditors.TextEdit();
            this.textEditPunktLinks = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.but_PunktLinksPicken = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditPunktLinks = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditPunktRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktLinksPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupSchicht = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditSchichtName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditSchichtDicke = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditSchichtKZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktRechtsPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Abbruch = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditMindestdicke = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditPlanumTyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditNeigungsknick = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditAbstandknick = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditMindestneigung = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFahrbahnbreiteLinks = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFahrbahnbreiteRechts = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFahrbahnbreiteRechts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFahrbahnbreiteLinks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeigungsknick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstandknick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMindestneigung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPlanumTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMindestdicke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAchshauptpunkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSchichtKZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSchichtDicke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSchichtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPunktRechts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPunktLinks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktLinksPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSchichtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSchichtDicke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSchichtKZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktRechtsPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbruch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMindestdicke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPlanumTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeigungsknick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstandknick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMindestneigung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFahrbahnbreiteLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFahrbahnbreiteRechts)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditFahrbahnbreiteRechts);
            this.layoutControl1.Controls.Add(this.comboBoxEditFahrbahnbreiteLinks);
            this.layoutControl1.Controls.Add(this.textEditNeigungsknick);
            this.layoutControl1.Controls.Add(this.textEditAbstandknick);
            this.layoutControl1.Controls.Add(this.textEditMindestneigung);
            this.layoutControl1.Controls.Add(this.comboBoxEditPlanumTyp);
            this.layoutControl1.Controls.Add(this.textEditMindestdicke);
            this.layoutControl1.Controls.Add(this.but_AchshauptpunktPicken);
            this.layoutControl1.Controls.Add(this.textEditAchshauptpunkt);
            this.layoutControl1.Controls.Add(this.but_Abbruch);
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Controls.Add(this.textEditSchichtKZ);
            this.layoutControl1.Controls.Add(this.textEditSchichtDicke);
            this.layoutControl1.Controls.Add(this.textEditSchichtName);
            this.layoutControl1.Controls.Add(this.but_PunktRechtsPicken);
            this.layoutControl1.Controls.Add(this.textEditPunktRechts);
            this.layoutControl1.Controls.Add(this.textEditPunktLinks);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.but_PunktLinksPicken);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(758, -900, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(411, 614);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditFahrbahnbreiteRechts
            // 
            this.comboBoxEditFahrbahnbreiteRechts.Location = new System.Drawing.Point(207, 146);
            this.comboBoxEditFahrbahnbreiteRechts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditFahrbahnbreiteRechts.Name = "comboBoxEditFahrbahnbreiteRechts";
            this.comboBoxEditFahrbahnbreiteRechts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFahrbahnbreiteRechts.Size = new System.Drawing.Size(190, 22);
            this.comboBoxEditFahrbahnbreiteRechts.StyleController = this.layoutControl1;
            this.comboBoxEditFahrbahnbreiteRechts.TabIndex = 22;
            // 
            // comboBoxEditFahrbahnbreiteLinks
            // 
            this.comboBoxEditFahrbahnbreiteLinks.Location = new System.Drawing.Point(14, 146);
            this.comboBoxEditFahrbahnbreiteLinks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditFahrbahnbreiteLinks.Name = "comboBoxEditFahrbahnbreiteLinks";
            this.comboBoxEditFahrbahnbreiteLinks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFahrbahnbreiteLinks.Size = new System.Drawing.Size(189, 22);
            this.comboBoxEditFahrbahnbreiteLinks.StyleController = this.layoutControl1;
            this.comboBoxEditFahrbahnbreiteLinks.TabIndex = 21;
            // 
            // textEditNeigungsknick
            // 
            this.textEditNeigungsknick.Location = new System.Drawing.Point(161, 302);
            this.textEditNeigungsknick.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditNeigungsknick.Name = "textEditNeigungsknick";
            this.textEditNeigungsknick.Size = new System.Drawing.Size(223, 22);
            this.textEditNeigungsknick.StyleController = this.layoutControl1;
            this.textEditNeigungsknick.TabIndex = 20;
            // 
            // textEditAbstandknick
            // 
            this.textEditAbstandknick.Location = new System.Drawing.Point(161, 328);
            this.textEditAbstandknick.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditAbstandknick.Name = "textEditAbstandknick";
            this.textEditAbstandknick.Size = new System.Drawing.Size(223, 22);
            this.textEditAbstandknick.StyleController = this.layoutControl1;
            this.textEditAbstandknick.TabIndex = 19;
            // 
            // textEditMindestneigung
            // 
            this.textEditMindestneigung.Location = new System.Drawing.Point(161, 250);
            this.textEditMindestneigung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditMindestneigung.Name = "textEditMindestneigung";
            this.textEditMindestneigung.Size = new System.Drawing.Size(223, 22);
            this.textEditMindestneigung.StyleController = this.layoutControl1;
            this.textEditMindestneigung.TabIndex = 18;
            // 
            // comboBoxEditPlanumTyp
            // 
            this.comboBoxEditPlanumTyp.Location = new System.Drawing.Point(161, 224);
            this.comboBoxEditPlanumTyp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditPlanumTyp.Name = "comboBoxEditPlanumTyp";
            this.comboBoxEditPlanumTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPlanumTyp.Size = new System.Drawing.Size(223, 22);
            this.comboBoxEditPlanumTyp.StyleController = this.layoutControl1;
            this.comboBoxEditPlanumTyp.TabIndex = 17;
            this.comboBoxEditPlanumTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPlanumTyp_SelectedIndexChanged);
            // 
            // textEditMindestdicke
            // 
            this.textEditMindestdicke.Location = new System.Drawing.Point(161, 276);
            this.textEditMindestdicke.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditMindestdicke.Name = "textEditMindestdicke";
            this.textEditMindestdicke.Size = new System.Drawing.Size(223, 22);
            this.textEditMindestdicke.StyleController = this.layoutControl1;
            this.textEditMindestdicke.TabIndex = 16;
            // 
            // but_AchshauptpunktPicken
            // 
            this.but_AchshauptpunktPicken.Location = new System.Drawing.Point(372, 40);
            this.but_AchshauptpunktPicken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_AchshauptpunktPicken.Name = "but_AchshauptpunktPicken";
            this.but_AchshauptpunktPicken.Size = new System.Drawing.Size(25, 25);
            this.but_AchshauptpunktPicken.StyleController = this.layoutControl1;
            this.but_AchshauptpunktPicken.TabIndex = 15;
            // 
            // textEditAchshauptpunkt
            // 
            this.textEditAchshauptpunkt.Location = new System.Drawing.Point(148, 40);
            this.textEditAchshauptpunkt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditAchshauptpunkt.Name = "textEditAchshauptpunkt";
            this.textEditAchshauptpunkt.Properties.AutoHeight = false;
            this.textEditAchshauptpunkt.Size = new System.Drawing.Size(220, 25);
            this.textEditAchshauptpunkt.StyleController = this.layoutControl1;
            this.textEditAchshauptpunkt.TabIndex = 14;
            // 
            // but_Abbruch
            // 
            this.but_Abbruch.Location = new System.Drawing.Point(207, 573);
            this.but_Abbruch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Abbruch.Name = "but_Abbruch";
            this.but_Abbruch.Size = new System.Drawing.Size(190, 27);
            this.but_Abbruch.StyleController = this.layoutControl1;
            this.but_Abbruch.TabIndex = 13;
            this.but_Abbruch.Text = "Abbruch";
            this.but_Abbruch.Click += new System.EventHandler(this.but_Abbruch_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(14, 573);
            this.but_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(189, 27);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 12;
            this.but_OK.Text = "OK";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // textEditSchichtKZ
            // 
            this.textEditSchichtKZ.Location = new System.Drawing.Point(161, 460);
            this.textEditSchichtKZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditSchichtKZ.Name = "textEditSchichtKZ";
            this.textEditSchichtKZ.Size = new System.Drawing.Size(223, 22);
            this.textEditSchichtKZ.StyleController = this.layoutControl1;
            this.textEditSchichtKZ.TabIndex = 11;
            // 
            // textEditSchichtDicke
            // 
            this.textEditSchichtDicke.Location = new System.Drawing.Point(161, 434);
            this.textEditSchichtDicke.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditSchichtDicke.Name = "textEditSchichtDicke";
            this.textEditSchichtDicke.Size = new System.Drawing.Size(223, 22);
            this.textEditSchichtDicke.StyleController = this.layoutControl1;
            this.textEditSchichtDicke.TabIndex = 10;
            // 
            // textEditSchichtName
            // 
            this.textEditSchichtName.Location = new System.Drawing.Point(161, 408);
            this.textEditSchichtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditSchichtName.Name = "textEditSchichtName";
            this.textEditSchichtName.Size = new System.Drawing.Size(223, 22);
            this.textEditSchichtName.StyleController = this.layoutControl1;
            this.textEditSchichtName.TabIndex = 9;
            // 
            // but_PunktRechtsPicken
            // 
            this.but_PunktRechtsPicken.Location = new System.Drawing.Point(371, 98);
            this.but_PunktRechtsPicken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_PunktRechtsPicken.Name = "but_PunktRechtsPicken";
            this.but_PunktRechtsPicken.Size = new System.Drawing.Size(26, 25);
            this.but_PunktRechtsPicken.StyleController = this.layoutControl1;
            this.but_PunktRechtsPicken.TabIndex = 8;
            // 
            // textEditPunktRechts
            // 
            this.textEditPunktRechts.Location = new System.Drawing.Point(148, 98);
            this.textEditPunktRechts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditPunktRechts.Name = "textEditPunktRechts";
            this.textEditPunktRechts.Properties.AutoHeight = false;
            this.textEditPunktRechts.Size = new System.Drawing.Size(219, 25);
            this.textEditPunktRechts.StyleController = this.layoutControl1;
            this.textEditPunktRechts.TabIndex = 6;
            // 
            // textEditPunktLinks
            // 
            this.textEditPunktLinks.Location = new System.Drawing.Point(148, 69);
            this.textEditPunktLinks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditPunktLinks.Name = "textEditPunktLinks";
            this.textEditPunktLinks.Properties.AutoHeight = false;
            this.textEditPunktLinks.Size = new System.Drawing.Size(219, 25);
            this.textEditPunktLinks.StyleController = this.layoutControl1;
            this.textEditPunktLinks.TabIndex = 5;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(148, 14);
            this.textEditName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(249, 22);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // but_PunktLinksPicken
            // 
            this.but_PunktLinksPicken.Location = new System.Drawing.Point(371, 69);
            this.but_PunktLinksPicken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_PunktLinksPicken.Name = "but_PunktLinksPicken";
            this.but_PunktLinksPicken.Size = new System.Drawing.Size(26, 25);
            this.but_PunktLinksPicken.StyleController = this.layoutControl1;
            this.but_PunktLinksPicken.TabIndex = 7;
            this.but_PunktLinksPicken.Click += new System.EventHandler(this.but_PunktLinksPicken_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_textEditPunktLinks,
            this.lc_textEditPunktRechts,
            this.lc_but_PunktLinksPicken,
            this.layoutControlGroupSchicht,
            this.lc_but_PunktRechtsPicken,
            this.lc_but_OK,
            this.lc_but_Abbruch,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlGroup2,
            this.layoutControlItemFahrbahnbreiteLinks,
            this.layoutControlItemFahrbahnbreiteRechts});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(411, 614);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(387, 26);
            this.lc_textEditName.Text = "Name";
            this.lc_textEditName.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_textEditPunktLinks
            // 
            this.lc_textEditPunktLinks.Control = this.textEditPunktLinks;
            this.lc_textEditPunktLinks.CustomizationFormText = "Linker Punkt der Ebene:";
            this.lc_textEditPunktLinks.Location = new System.Drawing.Point(0, 55);
            this.lc_textEditPunktLinks.Name = "lc_textEditPunktLinks";
            this.lc_textEditPunktLinks.Size = new System.Drawing.Size(357, 29);
            this.lc_textEditPunktLinks.Text = "Linker Punkt der Ebene:";
            this.lc_textEditPunktLinks.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_textEditPunktRechts
            // 
            this.lc_textEditPunktRechts.Control = this.textEditPunktRechts;
            this.lc_textEditPunktRechts.CustomizationFormText = "Rechter Punkt der Ebene:";
            this.lc_textEditPunktRechts.Location = new System.Drawing.Point(0, 84);
            this.lc_textEditPunktRechts.Name = "lc_textEditPunktRechts";
            this.lc_textEditPunktRechts.Size = new System.Drawing.Size(357, 29);
            this.lc_textEditPunktRechts.Text = "Rechter Punkt der Ebene:";
            this.lc_textEditPunktRechts.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_but_PunktLinksPicken
            // 
            this.lc_but_PunktLinksPicken.Control = this.but_PunktLinksPicken;
            this.lc_but_PunktLinksPicken.CustomizationFormText = "lc_but_PunktLinksPicken";
            this.lc_but_PunktLinksPicken.Location = new System.Drawing.Point(357, 55);
            this.lc_but_PunktLinksPicken.Name = "lc_but_PunktLinksPicken";
            this.lc_but_PunktLinksPicken.Size = new System.Drawing.Size(30, 29);
            this.lc_but_PunktLinksPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktLinksPicken.TextVisible = false;
            // 
            // layoutControlGroupSchicht
            // 
            this.layoutControlGroupSchicht.CustomizationFormText = "Schicht 1";
            this.layoutControlGroupSchicht.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditSchichtName,
            this.lc_textEditSchichtDicke,
            this.lc_textEditSchichtKZ});
            this.layoutControlGroupSchicht.Location = new System.Drawing.Point(0, 354);
            this.layoutControlGroupSchicht.Name = "layoutControlGroupSchicht";
            this.layoutControlGroupSchicht.Size = new System.Drawing.Size(387, 132);
            this.layoutControlGroupSchicht.Text = "Schicht 1";
            // 
            // lc_textEditSchichtName
            // 
            this.lc_textEditSchichtName.Control = this.textEditSchichtName;
            this.lc_textEditSchichtName.CustomizationFormText = "Name";
            this.lc_textEditSchichtName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditSchichtName.Name = "lc_textEditSchichtName";
            this.lc_textEditSchichtName.Size = new System.Drawing.Size(361, 26);
            this.lc_textEditSchichtName.Text = "Name";
            this.lc_textEditSchichtName.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_textEditSchichtDicke
            // 
            this.lc_textEditSchichtDicke.Control = this.textEditSchichtDicke;
            this.lc_textEditSchichtDicke.CustomizationFormText = "Dicke";
            this.lc_textEditSchichtDicke.Location = new System.Drawing.Point(0, 26);
            this.lc_textEditSchichtDicke.Name = "lc_textEditSchichtDicke";
            this.lc_textEditSchichtDicke.Size = new System.Drawing.Size(361, 26);
            this.lc_textEditSchichtDicke.Text = "Dicke";
            this.lc_textEditSchichtDicke.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_textEditSchichtKZ
            // 
            this.lc_textEditSchichtKZ.Control = this.textEditSchichtKZ;
            this.lc_textEditSchichtKZ.CustomizationFormText = "Kennziffer";
            this.lc_textEditSchichtKZ.Location = new System.Drawing.Point(0, 52);
            this.lc_textEditSchichtKZ.Name = "lc_textEditSchichtKZ";
            this.lc_textEditSchichtKZ.Size = new System.Drawing.Size(361, 26);
            this.lc_textEditSchichtKZ.Text = "Kennziffer";
            this.lc_textEditSchichtKZ.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_but_PunktRechtsPicken
            // 
            this.lc_but_PunktRechtsPicken.Control = this.but_PunktRechtsPicken;
            this.lc_but_PunktRechtsPicken.CustomizationFormText = "lc_but_PunktRechtsPicken";
            this.lc_but_PunktRechtsPicken.Location = new System.Drawing.Point(357, 84);
            this.lc_but_PunktRechtsPicken.Name = "lc_but_PunktRechtsPicken";
            this.lc_but_PunktRechtsPicken.Size = new System.Drawing.Size(30, 29);
            this.lc_but_PunktRechtsPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktRechtsPicken.TextVisible = false;
            // 
            // lc_but_OK
            // 
            this.lc_but_OK.Control = this.but_OK;
            this.lc_but_OK.CustomizationFormText = "lc_but_OK";
            this.lc_but_OK.Location = new System.Drawing.Point(0, 559);
            this.lc_but_OK.Name = "lc_but_OK";
            this.lc_but_OK.Size = new System.Drawing.Size(193, 31);
            this.lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_OK.TextVisible = false;
            // 
            // lc_but_Abbruch
            // 
            this.lc_but_Abbruch.Control = this.but_Abbruch;
            this.lc_but_Abbruch.CustomizationFormText = "lc_but_Abbruch";
            this.lc_but_Abbruch.Location = new System.Drawing.Point(193, 559);
            this.lc_but_Abbruch.Name = "lc_but_Abbruch";
            this.lc_but_Abbruch.Size = new System.Drawing.Size(194, 31);
            this.lc_but_Abbruch.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Abbruch.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 486);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(387, 73);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 158);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(12, 12);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(387, 12);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditAchshauptpunkt;
            this.layoutControlItem1.CustomizationFormText = "Achshauptpunkt:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(358, 29);
            this.layoutControlItem1.Text = "Achshauptpunkt:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(131, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_AchshauptpunktPicken;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(358, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(29, 29);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Planum";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditMindestdicke,
            this.lc_comboBoxEditPlanumTyp,
            this.lc_textEditNeigungsknick,
            this.lc_textEditAbstandknick,
            this.lc_textEditMindestneigung});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 170);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(387, 184);
            this.layoutControlGroup2.Text = "Planum";
            // 
            // lc_textEditMindestdicke
            // 
            this.lc_textEditMindestdicke.Control = this.textEditMindestdicke;
            this.lc_textEditMindestdicke.CustomizationFormText = "Mindestdicke:";
            this.lc_textEditMindestdicke.Location = new System.Drawing.Point(0, 52);
            this.lc_textEditMindestdicke.Name = "lc_textEditMindestdicke";
            this.lc_textEditMindestdicke.Size = new System.Drawing.Size(361, 26);
            this.lc_textEditMindestdicke.Text = "Mindestdicke:";
            this.lc_textEditMindestdicke.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_comboBoxEditPlanumTyp
            // 
            this.lc_comboBoxEditPlanumTyp.Control = this.comboBoxEditPlanumTyp;
            this.lc_comboBoxEditPlanumTyp.CustomizationFormText = "Typ:";
            this.lc_comboBoxEditPlanumTyp.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditPlanumTyp.Name = "lc_comboBoxEditPlanumTyp";
            this.lc_comboBoxEditPlanumTyp.Size = new System.Drawing.Size(361, 26);
            this.lc_comboBoxEditPlanumTyp.Text = "Typ:";
            this.lc_comboBoxEditPlanumTyp.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_textEditNeigungsknick
            // 
            this.lc_textEditNeigungsknick.Control = this.textEditNeigungsknick;
            this.lc_textEditNeigungsknick.CustomizationFormText = "Neigungsknick:";
            this.lc_textEditNeigungsknick.Location = new System.Drawing.Point(0, 78);
            this.lc_textEditNeigungsknick.Name = "lc_textEditNeigungsknick";
            this.lc_textEditNeigungsknick.Size = new System.Drawing.Size(361, 26);
            this.lc_textEditNeigungsknick.Text = "2. Neigung ab Knick (optional):";
            this.lc_textEditNeigungsknick.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_textEditAbstandknick
            // 
            this.lc_textEditAbstandknick.Control = this.textEditAbstandknick;
            this.lc_textEditAbstandknick.CustomizationFormText = "Abstand Knick:";
            this.lc_textEditAbstandknick.Location = new System.Drawing.Point(0, 104);
            this.lc_textEditAbstandknick.Name = "lc_textEditAbstandknick";
            this.lc_textEditAbstandknick.Size = new System.Drawing.Size(361, 26);
            this.lc_textEditAbstandknick.Text = "Abstand 2. Neigung vom Planum (optional):";
            this.lc_textEditAbstandknick.TextSize = new System.Drawing.Size(131, 16);
            // 
            // lc_textEditMindestneigung
            // 
            this.lc_textEditMindestneigung.Control = this.textEditMindestneigung;
            this.lc_textEditMindestneigung.CustomizationFormText = "Neigung:";
            this.lc_textEditMindestneigung.Location = new System.Drawing.Point(0, 26);
            this.lc_textEditMindestneigung.Name = "lc_textEditMindestneigung";
            this.lc_textEditMindestneigung.Size = new System.Drawing.Size(361, 26);
            this.lc_textEditMindestneigung.Text = "Neigung:";
            this.lc_textEditMindestneigung.TextSize = new System.Drawing.Size(131, 16);
            // 
            // layoutControlItemFahrbahnbreiteLinks
            // 
            this.layoutControlItemFahrbahnbreiteLinks.Control = this.comboBoxEditFahrbahnbreiteLinks;
            this.layoutControlItemFahrbahnbreiteLinks.CustomizationFormText = "Breite Fahrbahn links:";
            this.layoutControlItemFahrbahnbreiteLinks.Location = new System.Drawing.Point(0, 113);
            this.layoutControlItemFahrbahnbreiteLinks.Name = "layoutControlItemFahrbahnbreiteLinks";
            this.layoutControlItemFahrbahnbreiteLinks.Size = new System.Drawing.Size(193, 45);
            this.layoutControlItemFahrbahnbreiteLinks.Text = "Breite Fahrbahn links:";
            this.layoutControlItemFahrbahnbreiteLinks.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemFahrbahnbreiteLinks.TextSize = new System.Drawing.Size(131, 16);
            // 
            // layoutControlItemFahrbahnbreiteRechts
            // 
            this.layoutControlItemFahrbahnbreiteRechts.Control = this.comboBoxEditFahrbahnbreiteRechts;
            this.layoutControlItemFahrbahnbreiteRechts.CustomizationFormText = "Breite Fahrbahn rechts:";
            this.layoutControlItemFahrbahnbreiteRechts.Location = new System.Drawing.Point(193, 113);
            this.layoutControlItemFahrbahnbreiteRechts.Name = "layoutControlItemFahrbahnbreiteRechts";
            this.layoutControlItemFahrbahnbreiteRechts.Size = new System.Drawing.Size(194, 45);
            this.layoutControlItemFahrbahnbreiteRechts.Text = "Breite Fahrbahn rechts:";
            this.layoutControlItemFahrbahnbreiteRechts.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemFahrbahnbreiteRechts.TextSize = new System.Drawing.Size(131, 16);
            // 
            // XctrlDeckenmakroHinzufuegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "XctrlDeckenmakroHinzufuegen";
            this.Size = new System.Drawing.Size(411, 614);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFahrbahnbreiteRechts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFahrbahnbreiteLinks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeigungsknick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstandknick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMindestneigung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPlanumTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMindestdicke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAchshauptpunkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSchichtKZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSchichtDicke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSchichtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPunktRechts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPunktLinks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktLinksPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSchichtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSchichtDicke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSchichtKZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktRechtsPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbruch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMindestdicke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPlanumTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeigungsknick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstandknick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMindestneigung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFahrbahnbreiteLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFahrbahnbreiteRechts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        public System.String _Name = "";
        public System.Boolean _IsCancel = true;
        public String _PunktLinks = "";
        public String _PunktRechts = "";
        public String _Achshautppunkt = "";
        public TallaZo.GARVOTOR_planumType _PlanumsTyp = TallaZo.GARVOTOR_planumType.ohne;
        public String _NameSchicht1 = "";
        public Double _DickeSchicht1;
        public Int32 _KZSchicht1;
        public Double _Mindestdicke;
        public Double _NeigungKnick;
        public Double _AbstandKnick;
        public Double _MindestNeigung;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Abbruch;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraEditors.TextEdit textEditSchichtKZ;
        private DevExpress.XtraEditors.TextEdit textEditSchichtDicke;
        private DevExpress.XtraEditors.TextEdit textEditSchichtName;
        private DevExpress.XtraEditors.SimpleButton but_PunktRechtsPicken;
        private DevExpress.XtraEditors.TextEdit textEditPunktRechts;
        private DevExpress.XtraEditors.TextEdit textEditPunktLinks;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.SimpleButton but_PunktLinksPicken;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPunktLinks;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPunktRechts;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktLinksPicken;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSchicht;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSchichtName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSchichtDicke;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSchichtKZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktRechtsPicken;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Abbruch;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton but_AchshauptpunktPicken;
        private DevExpress.XtraEditors.TextEdit textEditAchshauptpunkt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditNeigungsknick;
        private DevExpress.XtraEditors.TextEdit textEditAbstandknick;
        private DevExpress.XtraEditors.TextEdit textEditMindestneigung;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPlanumTyp;
        private DevExpress.XtraEditors.TextEdit textEditMindestdicke;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditMindestdicke;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditPlanumTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditMindestneigung;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditNeigungsknick;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditAbstandknick;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFahrbahnbreiteRechts;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFahrbahnbreiteLinks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFahrbahnbreiteLinks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFahrbahnbreiteRechts;
    }
}
