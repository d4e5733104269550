namespace WeldeLin
{
    partial class frmVerfuellStationenDX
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.propertyGridSection = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.listBoxSections = new DevExpress.XtraEditors.ListBoxControl();
            this.buttonDel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUndo = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.checkBoxIsReplace = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxTotal = new DevExpress.XtraEditors.CheckEdit();
            this.bStat = new DevExpress.XtraEditors.SimpleButton();
            this.bPick1 = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxEnd = new DevExpress.XtraEditors.TextEdit();
            this.textBoxStart = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIsReplace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.buttonSave);
            this.layoutControl1.Controls.Add(this.buttonClose);
            this.layoutControl1.Controls.Add(this.propertyDescriptionControl1);
            this.layoutControl1.Controls.Add(this.propertyGridSection);
            this.layoutControl1.Controls.Add(this.listBoxSections);
            this.layoutControl1.Controls.Add(this.buttonDel);
            this.layoutControl1.Controls.Add(this.buttonAdd);
            this.layoutControl1.Controls.Add(this.buttonUndo);
            this.layoutControl1.Controls.Add(this.buttonCopy);
            this.layoutControl1.Controls.Add(this.checkBoxIsReplace);
            this.layoutControl1.Controls.Add(this.checkBoxTotal);
            this.layoutControl1.Controls.Add(this.bStat);
            this.layoutControl1.Controls.Add(this.bPick1);
            this.layoutControl1.Controls.Add(this.textBoxEnd);
            this.layoutControl1.Controls.Add(this.textBoxStart);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(842, -936, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(615, 424);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 390);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(288, 22);
            this.buttonSave.StyleController = this.layoutControl1;
            this.buttonSave.TabIndex = 18;
            this.buttonSave.Text = "Speichern";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(304, 390);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(299, 22);
            this.buttonClose.StyleController = this.layoutControl1;
            this.buttonClose.TabIndex = 17;
            this.buttonClose.Text = "Abbrechen";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(24, 322);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridSection;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(276, 52);
            this.propertyDescriptionControl1.StyleController = this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 16;
            // 
            // propertyGridSection
            // 
            this.propertyGridSection.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridSection.Location = new System.Drawing.Point(24, 189);
            this.propertyGridSection.Name = "propertyGridSection";
            this.propertyGridSection.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridSection.Size = new System.Drawing.Size(276, 129);
            this.propertyGridSection.TabIndex = 15;
            this.propertyGridSection.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridSection_CellValueChanged);
            this.propertyGridSection.Enter += new System.EventHandler(this.propertyGridSection_Enter);
            // 
            // listBoxSections
            // 
            this.listBoxSections.Location = new System.Drawing.Point(304, 189);
            this.listBoxSections.Name = "listBoxSections";
            this.listBoxSections.Size = new System.Drawing.Size(287, 185);
            this.listBoxSections.StyleController = this.layoutControl1;
            this.listBoxSections.TabIndex = 14;
            this.listBoxSections.SelectedIndexChanged += new System.EventHandler(this.listBoxSections_SelectedIndexChanged);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(304, 104);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(299, 22);
            this.buttonDel.StyleController = this.layoutControl1;
            this.buttonDel.TabIndex = 13;
            this.buttonDel.Text = "Löschen";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(12, 104);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(288, 22);
            this.buttonAdd.StyleController = this.layoutControl1;
            this.buttonAdd.TabIndex = 12;
            this.buttonAdd.Text = "Hinzufügen";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonUndo
            // 
            this.buttonUndo.Location = new System.Drawing.Point(304, 130);
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Size = new System.Drawing.Size(299, 22);
            this.buttonUndo.StyleController = this.layoutControl1;
            this.buttonUndo.TabIndex = 11;
            this.buttonUndo.Text = "Rückgängig";
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(12, 130);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(288, 22);
            this.buttonCopy.StyleController = this.layoutControl1;
            this.buttonCopy.TabIndex = 10;
            this.buttonCopy.Text = "Auf alle Haltungen";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // checkBoxIsReplace
            // 
            this.checkBoxIsReplace.Location = new System.Drawing.Point(12, 78);
            this.checkBoxIsReplace.Name = "checkBoxIsReplace";
            this.checkBoxIsReplace.Properties.Caption = "Bodenaustausch";
            this.checkBoxIsReplace.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxIsReplace.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxIsReplace.Size = new System.Drawing.Size(591, 22);
            this.checkBoxIsReplace.StyleController = this.layoutControl1;
            this.checkBoxIsReplace.TabIndex = 9;
            this.checkBoxIsReplace.CheckedChanged += new System.EventHandler(this.checkBoxIsReplace_CheckedChanged);
            // 
            // checkBoxTotal
            // 
            this.checkBoxTotal.Location = new System.Drawing.Point(12, 12);
            this.checkBoxTotal.Name = "checkBoxTotal";
            this.checkBoxTotal.Properties.Caption = "Gesamte Haltung";
            this.checkBoxTotal.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxTotal.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxTotal.Size = new System.Drawing.Size(591, 22);
            this.checkBoxTotal.StyleController = this.layoutControl1;
            this.checkBoxTotal.TabIndex = 8;
            this.checkBoxTotal.CheckedChanged += new System.EventHandler(this.checkBoxTotal_CheckedChanged);
            // 
            // bStat
            // 
            this.bStat.Location = new System.Drawing.Point(583, 54);
            this.bStat.Name = "bStat";
            this.bStat.Size = new System.Drawing.Size(20, 20);
            this.bStat.StyleController = this.layoutControl1;
            this.bStat.TabIndex = 7;
            this.bStat.Click += new System.EventHandler(this.bStat_Click);
            // 
            // bPick1
            // 
            this.bPick1.Location = new System.Drawing.Point(279, 54);
            this.bPick1.Name = "bPick1";
            this.bPick1.Size = new System.Drawing.Size(21, 20);
            this.bPick1.StyleController = this.layoutControl1;
            this.bPick1.TabIndex = 6;
            this.bPick1.Click += new System.EventHandler(this.bPick1_Click);
            // 
            // textBoxEnd
            // 
            this.textBoxEnd.Location = new System.Drawing.Point(304, 54);
            this.textBoxEnd.Name = "textBoxEnd";
            this.textBoxEnd.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxEnd.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textBoxEnd.Properties.MaskSettings.Set("mask", "f2");
            this.textBoxEnd.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textBoxEnd.Size = new System.Drawing.Size(275, 20);
            this.textBoxEnd.StyleController = this.layoutControl1;
            this.textBoxEnd.TabIndex = 5;
            this.textBoxEnd.EditValueChanged += new System.EventHandler(this.textBoxEnd_EditValueChanged);
            this.textBoxEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxes_KeyDown);
            // 
            // textBoxStart
            // 
            this.textBoxStart.EditValue = "0,00";
            this.textBoxStart.Location = new System.Drawing.Point(12, 54);
            this.textBoxStart.Name = "textBoxStart";
            this.textBoxStart.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxStart.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textBoxStart.Properties.MaskSettings.Set("mask", "f2");
            this.textBoxStart.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textBoxStart.Size = new System.Drawing.Size(263, 20);
            this.textBoxStart.StyleController = this.layoutControl1;
            this.textBoxStart.TabIndex = 4;
            this.textBoxStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxes_KeyDown);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem15,
            this.layoutControlItem14,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlGroup1,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(615, 424);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textBoxStart;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(267, 40);
            this.layoutControlItem1.Text = "Start Station";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.buttonCopy;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 118);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(292, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.buttonUndo;
            this.layoutControlItem8.Location = new System.Drawing.Point(292, 118);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(303, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.buttonSave;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 378);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(292, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.buttonClose;
            this.layoutControlItem14.Location = new System.Drawing.Point(292, 378);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(303, 26);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.bPick1;
            this.layoutControlItem3.Location = new System.Drawing.Point(267, 42);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textBoxEnd;
            this.layoutControlItem2.Location = new System.Drawing.Point(292, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(116, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(279, 40);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "End Station";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.bStat;
            this.layoutControlItem4.Location = new System.Drawing.Point(571, 42);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkBoxIsReplace;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(595, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkBoxTotal;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(595, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.buttonAdd;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(292, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.buttonDel;
            this.layoutControlItem10.Location = new System.Drawing.Point(292, 92);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(303, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem13});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 144);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(595, 234);
            this.layoutControlGroup1.Text = "Verfüllabschnitte";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.propertyGridSection;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(280, 133);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.listBoxSections;
            this.layoutControlItem11.Location = new System.Drawing.Point(280, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(291, 189);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.propertyDescriptionControl1;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 133);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(280, 56);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(267, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(25, 16);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(571, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(24, 16);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmVerfuellStationenDX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 424);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmVerfuellStationenDX";
            this.Text = "Verfüllstationen";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVerfuellStationen_FormClosing);
            this.Load += new System.EventHandler(this.frmVerfuellStationen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIsReplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckEdit checkBoxTotal;
        private DevExpress.XtraEditors.SimpleButton bStat;
        private DevExpress.XtraEditors.SimpleButton bPick1;
        private DevExpress.XtraEditors.TextEdit textBoxEnd;
        private DevExpress.XtraEditors.TextEdit textBoxStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkBoxIsReplace;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton buttonDel;
        private DevExpress.XtraEditors.SimpleButton buttonAdd;
        private DevExpress.XtraEditors.SimpleButton buttonUndo;
        private DevExpress.XtraEditors.SimpleButton buttonCopy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridSection;
        private DevExpress.XtraEditors.ListBoxControl listBoxSections;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
