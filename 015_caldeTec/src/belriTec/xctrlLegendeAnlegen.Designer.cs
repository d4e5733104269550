namespace belriTec
{
    partial class xctrlLegendeAnlegen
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.spinEditTextSize = new DevExpress.XtraEditors.SpinEdit();
            this.popupContainerEditAusrichtung = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControlAlignment = new DevExpress.XtraEditors.PopupContainerControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditUnten = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditRechts = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLinks = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditOben = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_checkEditOben = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditLinks = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_checkEditRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_checkEditUnten = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.textEditLegendenueberschrift = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditZeilenhoehe = new DevExpress.XtraEditors.TextEdit();
            this.spinEditAnzahlSpalten = new DevExpress.XtraEditors.SpinEdit();
            this.textEditGesamtbreite = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditGesamtbreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_spinEditAnzahlSpalten = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditZeilenhoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditLegendenueberschrift = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_popupContainerEditAusrichtung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_spinEditTextSize = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTextSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditAusrichtung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlAlignment)).BeginInit();
            this.popupContainerControlAlignment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnten.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRechts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLinks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOben.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditOben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUnten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendenueberschrift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZeilenhoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAnzahlSpalten.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGesamtbreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditGesamtbreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEditAnzahlSpalten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditZeilenhoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLegendenueberschrift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_popupContainerEditAusrichtung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_spinEditTextSize)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.spinEditTextSize);
            this.layoutControl1.Controls.Add(this.popupContainerEditAusrichtung);
            this.layoutControl1.Controls.Add(this.popupContainerControlAlignment);
            this.layoutControl1.Controls.Add(this.textEditLegendenueberschrift);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.textEditZeilenhoehe);
            this.layoutControl1.Controls.Add(this.spinEditAnzahlSpalten);
            this.layoutControl1.Controls.Add(this.textEditGesamtbreite);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // spinEditTextSize
            // 
            this.spinEditTextSize.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditTextSize.Location = new System.Drawing.Point(111, 50);
            this.spinEditTextSize.Name = "spinEditTextSize";
            this.spinEditTextSize.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditTextSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditTextSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTextSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditTextSize.Properties.MaskSettings.Set("mask", "n2");
            this.spinEditTextSize.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditTextSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditTextSize.Size = new System.Drawing.Size(211, 20);
            this.spinEditTextSize.StyleController = this.layoutControl1;
            this.spinEditTextSize.TabIndex = 16;
            // 
            // popupContainerEditAusrichtung
            // 
            this.popupContainerEditAusrichtung.Location = new System.Drawing.Point(111, 74);
            this.popupContainerEditAusrichtung.Name = "popupContainerEditAusrichtung";
            this.popupContainerEditAusrichtung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEditAusrichtung.Properties.PopupControl = this.popupContainerControlAlignment;
            this.popupContainerEditAusrichtung.Size = new System.Drawing.Size(211, 20);
            this.popupContainerEditAusrichtung.StyleController = this.layoutControl1;
            this.popupContainerEditAusrichtung.TabIndex = 15;
            this.popupContainerEditAusrichtung.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.popupContainerEditAusrichtung_QueryDisplayText);
            this.popupContainerEditAusrichtung.EditValueChanged += new System.EventHandler(this.popupContainerEditAusrichtung_EditValueChanged);
            // 
            // popupContainerControlAlignment
            // 
            this.popupContainerControlAlignment.Controls.Add(this.layoutControl2);
            this.popupContainerControlAlignment.Location = new System.Drawing.Point(63, 344);
            this.popupContainerControlAlignment.Name = "popupContainerControlAlignment";
            this.popupContainerControlAlignment.Size = new System.Drawing.Size(197, 89);
            this.popupContainerControlAlignment.TabIndex = 14;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.checkEditUnten);
            this.layoutControl2.Controls.Add(this.checkEditRechts);
            this.layoutControl2.Controls.Add(this.checkEditLinks);
            this.layoutControl2.Controls.Add(this.checkEditOben);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup3;
            this.layoutControl2.Size = new System.Drawing.Size(197, 89);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // checkEditUnten
            // 
            this.checkEditUnten.Location = new System.Drawing.Point(62, 60);
            this.checkEditUnten.Name = "checkEditUnten";
            this.checkEditUnten.Properties.Caption = "Unten";
            this.checkEditUnten.Size = new System.Drawing.Size(52, 20);
            this.checkEditUnten.StyleController = this.layoutControl2;
            this.checkEditUnten.TabIndex = 7;
            this.checkEditUnten.CheckedChanged += new System.EventHandler(this.checkEditAlignments_CheckedChanged);
            // 
            // checkEditRechts
            // 
            this.checkEditRechts.Location = new System.Drawing.Point(118, 36);
            this.checkEditRechts.Name = "checkEditRechts";
            this.checkEditRechts.Properties.Caption = "Rechts";
            this.checkEditRechts.Size = new System.Drawing.Size(56, 20);
            this.checkEditRechts.StyleController = this.layoutControl2;
            this.checkEditRechts.TabIndex = 6;
            this.checkEditRechts.CheckedChanged += new System.EventHandler(this.checkEditAlignments_CheckedChanged);
            // 
            // checkEditLinks
            // 
            this.checkEditLinks.Location = new System.Drawing.Point(12, 36);
            this.checkEditLinks.Name = "checkEditLinks";
            this.checkEditLinks.Properties.Caption = "Links";
            this.checkEditLinks.Size = new System.Drawing.Size(46, 20);
            this.checkEditLinks.StyleController = this.layoutControl2;
            this.checkEditLinks.TabIndex = 5;
            this.checkEditLinks.CheckedChanged += new System.EventHandler(this.checkEditAlignments_CheckedChanged);
            // 
            // checkEditOben
            // 
            this.checkEditOben.Location = new System.Drawing.Point(62, 12);
            this.checkEditOben.Name = "checkEditOben";
            this.checkEditOben.Properties.Caption = "Oben";
            this.checkEditOben.Size = new System.Drawing.Size(52, 20);
            this.checkEditOben.StyleController = this.layoutControl2;
            this.checkEditOben.TabIndex = 4;
            this.checkEditOben.CheckedChanged += new System.EventHandler(this.checkEditAlignments_CheckedChanged);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.lc_checkEditOben,
            this.lc_checkEditLinks,
            this.emptySpaceItem3,
            this.lc_checkEditRechts,
            this.emptySpaceItem4,
            this.lc_checkEditUnten,
            this.emptySpaceItem5});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(186, 92);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(50, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(106, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(60, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditOben
            // 
            this.lc_checkEditOben.Control = this.checkEditOben;
            this.lc_checkEditOben.Location = new System.Drawing.Point(50, 0);
            this.lc_checkEditOben.Name = "lc_checkEditOben";
            this.lc_checkEditOben.Size = new System.Drawing.Size(56, 24);
            this.lc_checkEditOben.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditOben.TextVisible = false;
            // 
            // lc_checkEditLinks
            // 
            this.lc_checkEditLinks.Control = this.checkEditLinks;
            this.lc_checkEditLinks.Location = new System.Drawing.Point(0, 24);
            this.lc_checkEditLinks.Name = "lc_checkEditLinks";
            this.lc_checkEditLinks.Size = new System.Drawing.Size(50, 24);
            this.lc_checkEditLinks.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditLinks.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(50, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(56, 24);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditRechts
            // 
            this.lc_checkEditRechts.Control = this.checkEditRechts;
            this.lc_checkEditRechts.Location = new System.Drawing.Point(106, 24);
            this.lc_checkEditRechts.Name = "lc_checkEditRechts";
            this.lc_checkEditRechts.Size = new System.Drawing.Size(60, 24);
            this.lc_checkEditRechts.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditRechts.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(50, 24);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditUnten
            // 
            this.lc_checkEditUnten.Control = this.checkEditUnten;
            this.lc_checkEditUnten.Location = new System.Drawing.Point(50, 48);
            this.lc_checkEditUnten.Name = "lc_checkEditUnten";
            this.lc_checkEditUnten.Size = new System.Drawing.Size(56, 24);
            this.lc_checkEditUnten.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditUnten.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(106, 48);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(60, 24);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // textEditLegendenueberschrift
            // 
            this.textEditLegendenueberschrift.EditValue = "Legende";
            this.textEditLegendenueberschrift.Location = new System.Drawing.Point(111, 26);
            this.textEditLegendenueberschrift.Name = "textEditLegendenueberschrift";
            this.textEditLegendenueberschrift.Size = new System.Drawing.Size(211, 20);
            this.textEditLegendenueberschrift.StyleController = this.layoutControl1;
            this.textEditLegendenueberschrift.TabIndex = 11;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(2, 182);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(323, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 10;
            this.simpleButtonOK.Text = "Anlegen";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(307, 158);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(18, 20);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "mm";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(307, 110);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(18, 20);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "mm";
            // 
            // textEditZeilenhoehe
            // 
            this.textEditZeilenhoehe.EditValue = "1";
            this.textEditZeilenhoehe.Location = new System.Drawing.Point(108, 158);
            this.textEditZeilenhoehe.Name = "textEditZeilenhoehe";
            this.textEditZeilenhoehe.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditZeilenhoehe.Properties.MaskSettings.Set("mask", "n2");
            this.textEditZeilenhoehe.Properties.UseMaskAsDisplayFormat = true;
            this.textEditZeilenhoehe.Size = new System.Drawing.Size(195, 20);
            this.textEditZeilenhoehe.StyleController = this.layoutControl1;
            this.textEditZeilenhoehe.TabIndex = 7;
            this.textEditZeilenhoehe.EditValueChanged += new System.EventHandler(this.textEditDouble_EditValueChanged);
            // 
            // spinEditAnzahlSpalten
            // 
            this.spinEditAnzahlSpalten.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditAnzahlSpalten.Location = new System.Drawing.Point(108, 134);
            this.spinEditAnzahlSpalten.Name = "spinEditAnzahlSpalten";
            this.spinEditAnzahlSpalten.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditAnzahlSpalten.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditAnzahlSpalten.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditAnzahlSpalten.Properties.MaskSettings.Set("mask", "d");
            this.spinEditAnzahlSpalten.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditAnzahlSpalten.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditAnzahlSpalten.Properties.UseMaskAsDisplayFormat = true;
            this.spinEditAnzahlSpalten.Size = new System.Drawing.Size(217, 20);
            this.spinEditAnzahlSpalten.StyleController = this.layoutControl1;
            this.spinEditAnzahlSpalten.TabIndex = 6;
            this.spinEditAnzahlSpalten.EditValueChanged += new System.EventHandler(this.textEditDouble_EditValueChanged);
            // 
            // textEditGesamtbreite
            // 
            this.textEditGesamtbreite.EditValue = "1";
            this.textEditGesamtbreite.Location = new System.Drawing.Point(108, 110);
            this.textEditGesamtbreite.Name = "textEditGesamtbreite";
            this.textEditGesamtbreite.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditGesamtbreite.Properties.MaskSettings.Set("mask", "n2");
            this.textEditGesamtbreite.Properties.UseMaskAsDisplayFormat = true;
            this.textEditGesamtbreite.Size = new System.Drawing.Size(195, 20);
            this.textEditGesamtbreite.StyleController = this.layoutControl1;
            this.textEditGesamtbreite.TabIndex = 5;
            this.textEditGesamtbreite.EditValueChanged += new System.EventHandler(this.textEditDouble_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditGesamtbreite,
            this.lc_spinEditAnzahlSpalten,
            this.lc_textEditZeilenhoehe,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.lc_simpleButtonOK,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditGesamtbreite
            // 
            this.lc_textEditGesamtbreite.Control = this.textEditGesamtbreite;
            this.lc_textEditGesamtbreite.Location = new System.Drawing.Point(0, 108);
            this.lc_textEditGesamtbreite.Name = "lc_textEditGesamtbreite";
            this.lc_textEditGesamtbreite.Size = new System.Drawing.Size(305, 24);
            this.lc_textEditGesamtbreite.Text = "Gesamtbreite";
            this.lc_textEditGesamtbreite.TextSize = new System.Drawing.Size(94, 13);
            // 
            // lc_spinEditAnzahlSpalten
            // 
            this.lc_spinEditAnzahlSpalten.Control = this.spinEditAnzahlSpalten;
            this.lc_spinEditAnzahlSpalten.Location = new System.Drawing.Point(0, 132);
            this.lc_spinEditAnzahlSpalten.Name = "lc_spinEditAnzahlSpalten";
            this.lc_spinEditAnzahlSpalten.Size = new System.Drawing.Size(327, 24);
            this.lc_spinEditAnzahlSpalten.Text = "Anzahl Spalten";
            this.lc_spinEditAnzahlSpalten.TextSize = new System.Drawing.Size(94, 13);
            // 
            // lc_textEditZeilenhoehe
            // 
            this.lc_textEditZeilenhoehe.Control = this.textEditZeilenhoehe;
            this.lc_textEditZeilenhoehe.Location = new System.Drawing.Point(0, 156);
            this.lc_textEditZeilenhoehe.Name = "lc_textEditZeilenhoehe";
            this.lc_textEditZeilenhoehe.Size = new System.Drawing.Size(305, 24);
            this.lc_textEditZeilenhoehe.Text = "Zeilenhöhe";
            this.lc_textEditZeilenhoehe.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.labelControl1;
            this.layoutControlItem5.Location = new System.Drawing.Point(305, 108);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(22, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(22, 17);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(22, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.labelControl2;
            this.layoutControlItem6.Location = new System.Drawing.Point(305, 156);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(22, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(22, 17);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(22, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 180);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(327, 412);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditLegendenueberschrift,
            this.lc_popupContainerEditAusrichtung,
            this.lci_spinEditTextSize});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 9);
            this.layoutControlGroup2.Size = new System.Drawing.Size(327, 108);
            this.layoutControlGroup2.Text = "Überschrift";
            // 
            // lc_textEditLegendenueberschrift
            // 
            this.lc_textEditLegendenueberschrift.Control = this.textEditLegendenueberschrift;
            this.lc_textEditLegendenueberschrift.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditLegendenueberschrift.Name = "lc_textEditLegendenueberschrift";
            this.lc_textEditLegendenueberschrift.Size = new System.Drawing.Size(321, 24);
            this.lc_textEditLegendenueberschrift.Text = "Text";
            this.lc_textEditLegendenueberschrift.TextSize = new System.Drawing.Size(94, 13);
            // 
            // lc_popupContainerEditAusrichtung
            // 
            this.lc_popupContainerEditAusrichtung.Control = this.popupContainerEditAusrichtung;
            this.lc_popupContainerEditAusrichtung.Location = new System.Drawing.Point(0, 48);
            this.lc_popupContainerEditAusrichtung.Name = "lc_popupContainerEditAusrichtung";
            this.lc_popupContainerEditAusrichtung.Size = new System.Drawing.Size(321, 24);
            this.lc_popupContainerEditAusrichtung.Text = "Ausrichtung";
            this.lc_popupContainerEditAusrichtung.TextSize = new System.Drawing.Size(94, 13);
            // 
            // lci_spinEditTextSize
            // 
            this.lci_spinEditTextSize.Control = this.spinEditTextSize;
            this.lci_spinEditTextSize.Location = new System.Drawing.Point(0, 24);
            this.lci_spinEditTextSize.Name = "lci_spinEditTextSize";
            this.lci_spinEditTextSize.Size = new System.Drawing.Size(321, 24);
            this.lci_spinEditTextSize.Text = "Textgröße";
            this.lci_spinEditTextSize.TextSize = new System.Drawing.Size(94, 13);
            // 
            // xctrlLegendeAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlLegendeAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlLegendeAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTextSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditAusrichtung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlAlignment)).EndInit();
            this.popupContainerControlAlignment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnten.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRechts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLinks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOben.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditOben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUnten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendenueberschrift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZeilenhoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAnzahlSpalten.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGesamtbreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditGesamtbreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEditAnzahlSpalten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditZeilenhoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLegendenueberschrift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_popupContainerEditAusrichtung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_spinEditTextSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditGesamtbreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditGesamtbreite;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditZeilenhoehe;
        private DevExpress.XtraEditors.SpinEdit spinEditAnzahlSpalten;
        private DevExpress.XtraLayout.LayoutControlItem lc_spinEditAnzahlSpalten;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditZeilenhoehe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditLegendenueberschrift;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditLegendenueberschrift;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditAusrichtung;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlAlignment;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.CheckEdit checkEditUnten;
        private DevExpress.XtraEditors.CheckEdit checkEditRechts;
        private DevExpress.XtraEditors.CheckEdit checkEditLinks;
        private DevExpress.XtraEditors.CheckEdit checkEditOben;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditOben;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditLinks;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditRechts;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditUnten;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem lc_popupContainerEditAusrichtung;
        private DevExpress.XtraEditors.SpinEdit spinEditTextSize;
        private DevExpress.XtraLayout.LayoutControlItem lci_spinEditTextSize;
    }
}
