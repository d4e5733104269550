using veltaNia;

namespace quaveNia
{
    partial class xfrmStartAssistent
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

        private void InitializeComponent()
        {
            this.layoutControlStartAssistent = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditFahrbahnbreiteRechts = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditFahrbahnbreiteLinks = new DevExpress.XtraEditors.ComboBoxEdit();
            this.propertyGridControlDeckenmakro = new garvotorPropertyGridControl();
            this.treeListDeckenmakros = new DevExpress.XtraTreeList.TreeList();
            this.checkEditFreierRegelquerschnitt = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEinbahnigeStrasse = new DevExpress.XtraEditors.CheckEdit();
            this.but_RQAnlegen = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditZweibahnigeStrasse = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupTyp = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkEditEinbahnigeStrasse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditZweibahnigeStrasse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditFreierRegelquerschnitt = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupDeckenmakros = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemFahrbahnbreiteLinks = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFahrbahnbreiteRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_RQAnlegen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlStartAssistent)).BeginInit();
            this.layoutControlStartAssistent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFahrbahnbreiteRechts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFahrbahnbreiteLinks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlDeckenmakro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDeckenmakros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFreierRegelquerschnitt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEinbahnigeStrasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZweibahnigeStrasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEinbahnigeStrasse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditZweibahnigeStrasse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFreierRegelquerschnitt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDeckenmakros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFahrbahnbreiteLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFahrbahnbreiteRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_RQAnlegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlStartAssistent
            // 
            this.layoutControlStartAssistent.Controls.Add(this.simpleButtonCancel);
            this.layoutControlStartAssistent.Controls.Add(this.comboBoxEditFahrbahnbreiteRechts);
            this.layoutControlStartAssistent.Controls.Add(this.comboBoxEditFahrbahnbreiteLinks);
            this.layoutControlStartAssistent.Controls.Add(this.propertyGridControlDeckenmakro);
            this.layoutControlStartAssistent.Controls.Add(this.treeListDeckenmakros);
            this.layoutControlStartAssistent.Controls.Add(this.checkEditFreierRegelquerschnitt);
            this.layoutControlStartAssistent.Controls.Add(this.checkEditEinbahnigeStrasse);
            this.layoutControlStartAssistent.Controls.Add(this.but_RQAnlegen);
            this.layoutControlStartAssistent.Controls.Add(this.checkEditZweibahnigeStrasse);
            this.layoutControlStartAssistent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlStartAssistent.Location = new System.Drawing.Point(0, 0);
            this.layoutControlStartAssistent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControlStartAssistent.Name = "layoutControlStartAssistent";
            this.layoutControlStartAssistent.Root = this.layoutControlGroup1;
            this.layoutControlStartAssistent.Size = new System.Drawing.Size(562, 508);
            this.layoutControlStartAssistent.TabIndex = 0;
            this.layoutControlStartAssistent.Text = "layoutControl1";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(283, 475);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(267, 22);
            this.simpleButtonCancel.StyleController = this.layoutControlStartAssistent;
            this.simpleButtonCancel.TabIndex = 12;
            this.simpleButtonCancel.Text = "Abbrechen";
            this.simpleButtonCancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // comboBoxEditFahrbahnbreiteRechts
            // 
            this.comboBoxEditFahrbahnbreiteRechts.Location = new System.Drawing.Point(283, 430);
            this.comboBoxEditFahrbahnbreiteRechts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditFahrbahnbreiteRechts.Name = "comboBoxEditFahrbahnbreiteRechts";
            this.comboBoxEditFahrbahnbreiteRechts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFahrbahnbreiteRechts.Size = new System.Drawing.Size(255, 20);
            this.comboBoxEditFahrbahnbreiteRechts.StyleController = this.layoutControlStartAssistent;
            this.comboBoxEditFahrbahnbreiteRechts.TabIndex = 11;
            // 
            // comboBoxEditFahrbahnbreiteLinks
            // 
            this.comboBoxEditFahrbahnbreiteLinks.Location = new System.Drawing.Point(24, 430);
            this.comboBoxEditFahrbahnbreiteLinks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditFahrbahnbreiteLinks.Name = "comboBoxEditFahrbahnbreiteLinks";
            this.comboBoxEditFahrbahnbreiteLinks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFahrbahnbreiteLinks.Size = new System.Drawing.Size(255, 20);
            this.comboBoxEditFahrbahnbreiteLinks.StyleController = this.layoutControlStartAssistent;
            this.comboBoxEditFahrbahnbreiteLinks.TabIndex = 10;
            // 
            // propertyGridControlDeckenmakro
            // 
            this.propertyGridControlDeckenmakro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.propertyGridControlDeckenmakro.Location = new System.Drawing.Point(282, 178);
            this.propertyGridControlDeckenmakro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propertyGridControlDeckenmakro.Name = "propertyGridControlDeckenmakro";
            this.propertyGridControlDeckenmakro.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.propertyGridControlDeckenmakro.Size = new System.Drawing.Size(256, 231);
            this.propertyGridControlDeckenmakro.TabIndex = 8;
            this.propertyGridControlDeckenmakro.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControlDeckenmakro_CellValueChanged);
            // 
            // treeListDeckenmakros
            // 
            this.treeListDeckenmakros.Location = new System.Drawing.Point(24, 178);
            this.treeListDeckenmakros.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeListDeckenmakros.MinWidth = 23;
            this.treeListDeckenmakros.Name = "treeListDeckenmakros";
            this.treeListDeckenmakros.Size = new System.Drawing.Size(254, 231);
            this.treeListDeckenmakros.TabIndex = 7;
            this.treeListDeckenmakros.TreeLevelWidth = 21;
            this.treeListDeckenmakros.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListDeckenmakros_FocusedNodeChanged);
            // 
            // checkEditFreierRegelquerschnitt
            // 
            this.checkEditFreierRegelquerschnitt.Location = new System.Drawing.Point(24, 111);
            this.checkEditFreierRegelquerschnitt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditFreierRegelquerschnitt.Name = "checkEditFreierRegelquerschnitt";
            this.checkEditFreierRegelquerschnitt.Properties.Caption = "Freier Regelquerschnitt";
            this.checkEditFreierRegelquerschnitt.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditFreierRegelquerschnitt.Size = new System.Drawing.Size(514, 20);
            this.checkEditFreierRegelquerschnitt.StyleController = this.layoutControlStartAssistent;
            this.checkEditFreierRegelquerschnitt.TabIndex = 6;
            this.checkEditFreierRegelquerschnitt.CheckedChanged += new System.EventHandler(this.radioButtonsRQTyp_CheckedChanged);
            // 
            // checkEditEinbahnigeStrasse
            // 
            this.checkEditEinbahnigeStrasse.Location = new System.Drawing.Point(24, 43);
            this.checkEditEinbahnigeStrasse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditEinbahnigeStrasse.Name = "checkEditEinbahnigeStrasse";
            this.checkEditEinbahnigeStrasse.Properties.Caption = "Einbahnige Straße";
            this.checkEditEinbahnigeStrasse.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditEinbahnigeStrasse.Size = new System.Drawing.Size(514, 20);
            this.checkEditEinbahnigeStrasse.StyleController = this.layoutControlStartAssistent;
            this.checkEditEinbahnigeStrasse.TabIndex = 4;
            this.checkEditEinbahnigeStrasse.CheckedChanged += new System.EventHandler(this.radioButtonsRQTyp_CheckedChanged);
            // 
            // but_RQAnlegen
            // 
            this.but_RQAnlegen.Location = new System.Drawing.Point(12, 475);
            this.but_RQAnlegen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_RQAnlegen.Name = "but_RQAnlegen";
            this.but_RQAnlegen.Size = new System.Drawing.Size(267, 22);
            this.but_RQAnlegen.StyleController = this.layoutControlStartAssistent;
            this.but_RQAnlegen.TabIndex = 9;
            this.but_RQAnlegen.Text = "RQ anlegen";
            this.but_RQAnlegen.Click += new System.EventHandler(this.but_RQAnlegen_Click);
            // 
            // checkEditZweibahnigeStrasse
            // 
            this.checkEditZweibahnigeStrasse.Location = new System.Drawing.Point(24, 77);
            this.checkEditZweibahnigeStrasse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditZweibahnigeStrasse.Name = "checkEditZweibahnigeStrasse";
            this.checkEditZweibahnigeStrasse.Properties.Caption = "Zweibahnige Straße";
            this.checkEditZweibahnigeStrasse.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditZweibahnigeStrasse.Size = new System.Drawing.Size(514, 20);
            this.checkEditZweibahnigeStrasse.StyleController = this.layoutControlStartAssistent;
            this.checkEditZweibahnigeStrasse.TabIndex = 5;
            this.checkEditZweibahnigeStrasse.CheckedChanged += new System.EventHandler(this.radioButtonsRQTyp_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupTyp,
            this.layoutControlGroupDeckenmakros,
            this.lc_but_RQAnlegen,
            this.layoutControlItem3});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(562, 508);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupTyp
            // 
            this.layoutControlGroupTyp.CustomizationFormText = "Typ";
            this.layoutControlGroupTyp.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkEditEinbahnigeStrasse,
            this.lc_checkEditZweibahnigeStrasse,
            this.lc_checkEditFreierRegelquerschnitt,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroupTyp.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTyp.Name = "layoutControlGroupTyp";
            this.layoutControlGroupTyp.Size = new System.Drawing.Size(542, 135);
            this.layoutControlGroupTyp.Text = "Typ";
            // 
            // lc_checkEditEinbahnigeStrasse
            // 
            this.lc_checkEditEinbahnigeStrasse.Control = this.checkEditEinbahnigeStrasse;
            this.lc_checkEditEinbahnigeStrasse.CustomizationFormText = "lc_checkEditEinbahnigeStrasse";
            this.lc_checkEditEinbahnigeStrasse.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditEinbahnigeStrasse.Name = "lc_checkEditEinbahnigeStrasse";
            this.lc_checkEditEinbahnigeStrasse.Size = new System.Drawing.Size(518, 24);
            this.lc_checkEditEinbahnigeStrasse.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditEinbahnigeStrasse.TextVisible = false;
            // 
            // lc_checkEditZweibahnigeStrasse
            // 
            this.lc_checkEditZweibahnigeStrasse.Control = this.checkEditZweibahnigeStrasse;
            this.lc_checkEditZweibahnigeStrasse.CustomizationFormText = "lc_checkEditZweibahnigeStrasse";
            this.lc_checkEditZweibahnigeStrasse.Location = new System.Drawing.Point(0, 34);
            this.lc_checkEditZweibahnigeStrasse.Name = "lc_checkEditZweibahnigeStrasse";
            this.lc_checkEditZweibahnigeStrasse.Size = new System.Drawing.Size(518, 24);
            this.lc_checkEditZweibahnigeStrasse.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditZweibahnigeStrasse.TextVisible = false;
            this.lc_checkEditZweibahnigeStrasse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_checkEditFreierRegelquerschnitt
            // 
            this.lc_checkEditFreierRegelquerschnitt.Control = this.checkEditFreierRegelquerschnitt;
            this.lc_checkEditFreierRegelquerschnitt.CustomizationFormText = "lc_checkEditFreierRegelquerschnitt";
            this.lc_checkEditFreierRegelquerschnitt.Location = new System.Drawing.Point(0, 68);
            this.lc_checkEditFreierRegelquerschnitt.Name = "lc_checkEditFreierRegelquerschnitt";
            this.lc_checkEditFreierRegelquerschnitt.Size = new System.Drawing.Size(518, 24);
            this.lc_checkEditFreierRegelquerschnitt.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditFreierRegelquerschnitt.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(12, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(518, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 58);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(12, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(518, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroupDeckenmakros
            // 
            this.layoutControlGroupDeckenmakros.CustomizationFormText = "Deckenmakros";
            this.layoutControlGroupDeckenmakros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem3,
            this.layoutControlItemFahrbahnbreiteLinks,
            this.layoutControlItemFahrbahnbreiteRechts});
            this.layoutControlGroupDeckenmakros.Location = new System.Drawing.Point(0, 135);
            this.layoutControlGroupDeckenmakros.Name = "layoutControlGroupDeckenmakros";
            this.layoutControlGroupDeckenmakros.Size = new System.Drawing.Size(542, 329);
            this.layoutControlGroupDeckenmakros.Text = "Deckenmakros";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeListDeckenmakros;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(258, 235);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.propertyGridControlDeckenmakro;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(258, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(260, 235);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 276);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(12, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(518, 10);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemFahrbahnbreiteLinks
            // 
            this.layoutControlItemFahrbahnbreiteLinks.Control = this.comboBoxEditFahrbahnbreiteLinks;
            this.layoutControlItemFahrbahnbreiteLinks.CustomizationFormText = "Fahrbahnbreite links";
            this.layoutControlItemFahrbahnbreiteLinks.Location = new System.Drawing.Point(0, 235);
            this.layoutControlItemFahrbahnbreiteLinks.Name = "layoutControlItemFahrbahnbreiteLinks";
            this.layoutControlItemFahrbahnbreiteLinks.Size = new System.Drawing.Size(259, 41);
            this.layoutControlItemFahrbahnbreiteLinks.Text = "Fahrbahnbreite links";
            this.layoutControlItemFahrbahnbreiteLinks.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemFahrbahnbreiteLinks.TextSize = new System.Drawing.Size(124, 14);
            // 
            // layoutControlItemFahrbahnbreiteRechts
            // 
            this.layoutControlItemFahrbahnbreiteRechts.Control = this.comboBoxEditFahrbahnbreiteRechts;
            this.layoutControlItemFahrbahnbreiteRechts.CustomizationFormText = "Fahrbahnbreite rechts";
            this.layoutControlItemFahrbahnbreiteRechts.Location = new System.Drawing.Point(259, 235);
            this.layoutControlItemFahrbahnbreiteRechts.Name = "layoutControlItemFahrbahnbreiteRechts";
            this.layoutControlItemFahrbahnbreiteRechts.Size = new System.Drawing.Size(259, 41);
            this.layoutControlItemFahrbahnbreiteRechts.Text = "Fahrbahnbreite rechts";
            this.layoutControlItemFahrbahnbreiteRechts.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemFahrbahnbreiteRechts.TextSize = new System.Drawing.Size(124, 14);
            // 
            // lc_but_RQAnlegen
            // 
            this.lc_but_RQAnlegen.Control = this.but_RQAnlegen;
            this.lc_but_RQAnlegen.CustomizationFormText = "lc_but_RQAnlegen";
            this.lc_but_RQAnlegen.Location = new System.Drawing.Point(0, 464);
            this.lc_but_RQAnlegen.Name = "lc_but_RQAnlegen";
            this.lc_but_RQAnlegen.Size = new System.Drawing.Size(271, 26);
            this.lc_but_RQAnlegen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_RQAnlegen.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonCancel;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(271, 464);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(271, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // xfrmStartAssistent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 508);
            this.Controls.Add(this.layoutControlStartAssistent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xfrmStartAssistent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "xfrmStartAssistent";
            this.Load += new System.EventHandler(this.xfrmStartAssistent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlStartAssistent)).EndInit();
            this.layoutControlStartAssistent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFahrbahnbreiteRechts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFahrbahnbreiteLinks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlDeckenmakro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDeckenmakros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFreierRegelquerschnitt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEinbahnigeStrasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZweibahnigeStrasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEinbahnigeStrasse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditZweibahnigeStrasse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFreierRegelquerschnitt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDeckenmakros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFahrbahnbreiteLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFahrbahnbreiteRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_RQAnlegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControlStartAssistent;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.TreeList treeListDeckenmakros;
        private DevExpress.XtraEditors.CheckEdit checkEditFreierRegelquerschnitt;
        private DevExpress.XtraEditors.CheckEdit checkEditEinbahnigeStrasse;
        private DevExpress.XtraEditors.CheckEdit checkEditZweibahnigeStrasse;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditFreierRegelquerschnitt;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditZweibahnigeStrasse;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditEinbahnigeStrasse;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDeckenmakros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private garvotorPropertyGridControl propertyGridControlDeckenmakro;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton but_RQAnlegen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_RQAnlegen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFahrbahnbreiteRechts;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFahrbahnbreiteLinks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFahrbahnbreiteLinks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFahrbahnbreiteRechts;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
