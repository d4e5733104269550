namespace lorsaTra.Basis.Linienspeicher
{
    partial class xctrlHeightMode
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
            this.textEditHoehe = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.checkButtonPseudoDGM = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonDGM = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonTextwahl = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonFixed = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonPunkte = new DevExpress.XtraEditors.CheckButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPunkte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFixed = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemText = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPointSource = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDGM = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxPointSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.comboBoxEditHorizons = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemInput = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHorizon = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcPointSource = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pictureBoxHeightSelection = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
            this.layoutControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPointSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPointSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizons.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHorizon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPointSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeightSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditHoehe
            // 
            this.textEditHoehe.EditValue = "0";
            this.textEditHoehe.Location = new System.Drawing.Point(167, 110);
            this.textEditHoehe.Name = "textEditHoehe";
            this.textEditHoehe.Size = new System.Drawing.Size(144, 44);
            this.textEditHoehe.StyleController = this.layoutControl7;
            this.textEditHoehe.TabIndex = 23;
            // 
            // layoutControl7
            // 
            this.layoutControl7.AutoScroll = false;
            this.layoutControl7.Controls.Add(this.layoutControl2);
            this.layoutControl7.Controls.Add(this.comboBoxPointSource);
            this.layoutControl7.Controls.Add(this.groupControl1);
            this.layoutControl7.Controls.Add(this.comboBoxEditHorizons);
            this.layoutControl7.Controls.Add(this.textEditHoehe);
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.Location = new System.Drawing.Point(0, 0);
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(178, 287, 250, 350);
            this.layoutControl7.Root = this.layoutControlGroup7;
            this.layoutControl7.Size = new System.Drawing.Size(314, 157);
            this.layoutControl7.TabIndex = 31;
            this.layoutControl7.Text = "layoutControl7";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.checkButtonPseudoDGM);
            this.layoutControl2.Controls.Add(this.checkButtonDGM);
            this.layoutControl2.Controls.Add(this.checkButtonTextwahl);
            this.layoutControl2.Controls.Add(this.checkButtonFixed);
            this.layoutControl2.Controls.Add(this.checkButtonPunkte);
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(314, 72);
            this.layoutControl2.TabIndex = 27;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // checkButtonPseudoDGM
            // 
            this.checkButtonPseudoDGM.Location = new System.Drawing.Point(192, 23);
            this.checkButtonPseudoDGM.MaximumSize = new System.Drawing.Size(48, 48);
            this.checkButtonPseudoDGM.MinimumSize = new System.Drawing.Size(48, 48);
            this.checkButtonPseudoDGM.Name = "checkButtonPseudoDGM";
            this.checkButtonPseudoDGM.Size = new System.Drawing.Size(48, 48);
            this.checkButtonPseudoDGM.StyleController = this.layoutControl2;
            this.checkButtonPseudoDGM.TabIndex = 5;
            this.checkButtonPseudoDGM.Click += new System.EventHandler(this.checkButtonsHeight_Click);
            // 
            // checkButtonDGM
            // 
            this.checkButtonDGM.GroupIndex = 2;
            this.checkButtonDGM.Location = new System.Drawing.Point(255, 23);
            this.checkButtonDGM.MaximumSize = new System.Drawing.Size(48, 48);
            this.checkButtonDGM.MinimumSize = new System.Drawing.Size(48, 48);
            this.checkButtonDGM.Name = "checkButtonDGM";
            this.checkButtonDGM.Size = new System.Drawing.Size(48, 48);
            this.checkButtonDGM.StyleController = this.layoutControl2;
            this.checkButtonDGM.TabIndex = 3;
            this.checkButtonDGM.TabStop = false;
            this.checkButtonDGM.Click += new System.EventHandler(this.checkButtonsHeight_Click);
            // 
            // checkButtonTextwahl
            // 
            this.checkButtonTextwahl.GroupIndex = 2;
            this.checkButtonTextwahl.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.checkButtonTextwahl.Location = new System.Drawing.Point(129, 23);
            this.checkButtonTextwahl.MaximumSize = new System.Drawing.Size(48, 48);
            this.checkButtonTextwahl.MinimumSize = new System.Drawing.Size(48, 48);
            this.checkButtonTextwahl.Name = "checkButtonTextwahl";
            this.checkButtonTextwahl.Size = new System.Drawing.Size(48, 48);
            this.checkButtonTextwahl.StyleController = this.layoutControl2;
            this.checkButtonTextwahl.TabIndex = 2;
            this.checkButtonTextwahl.TabStop = false;
            this.checkButtonTextwahl.Click += new System.EventHandler(this.checkButtonsHeight_Click);
            // 
            // checkButtonFixed
            // 
            this.checkButtonFixed.GroupIndex = 2;
            this.checkButtonFixed.Location = new System.Drawing.Point(66, 23);
            this.checkButtonFixed.MaximumSize = new System.Drawing.Size(48, 48);
            this.checkButtonFixed.MinimumSize = new System.Drawing.Size(48, 48);
            this.checkButtonFixed.Name = "checkButtonFixed";
            this.checkButtonFixed.Size = new System.Drawing.Size(48, 48);
            this.checkButtonFixed.StyleController = this.layoutControl2;
            this.checkButtonFixed.TabIndex = 4;
            this.checkButtonFixed.TabStop = false;
            this.checkButtonFixed.ToolTip = "Feste Höhe";
            this.checkButtonFixed.Click += new System.EventHandler(this.checkButtonsHeight_Click);
            // 
            // checkButtonPunkte
            // 
            this.checkButtonPunkte.GroupIndex = 2;
            this.checkButtonPunkte.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.checkButtonPunkte.Location = new System.Drawing.Point(3, 23);
            this.checkButtonPunkte.MaximumSize = new System.Drawing.Size(48, 48);
            this.checkButtonPunkte.MinimumSize = new System.Drawing.Size(48, 48);
            this.checkButtonPunkte.Name = "checkButtonPunkte";
            this.checkButtonPunkte.Size = new System.Drawing.Size(48, 48);
            this.checkButtonPunkte.StyleController = this.layoutControl2;
            this.checkButtonPunkte.TabIndex = 1;
            this.checkButtonPunkte.TabStop = false;
            this.checkButtonPunkte.ToolTip = "Höhe aus Punkten";
            this.checkButtonPunkte.Click += new System.EventHandler(this.checkButtonsHeight_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPunkte,
            this.layoutControlItemFixed,
            this.layoutControlItemText,
            this.layoutControlItemPointSource,
            this.layoutControlItemDGM});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(314, 75);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemPunkte
            // 
            this.layoutControlItemPunkte.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            this.layoutControlItemPunkte.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemPunkte.Control = this.checkButtonPunkte;
            this.layoutControlItemPunkte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPunkte.MaxSize = new System.Drawing.Size(63, 73);
            this.layoutControlItemPunkte.MinSize = new System.Drawing.Size(63, 73);
            this.layoutControlItemPunkte.Name = "layoutControlItemPunkte";
            this.layoutControlItemPunkte.Size = new System.Drawing.Size(63, 75);
            this.layoutControlItemPunkte.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPunkte.Text = "Punkte";
            this.layoutControlItemPunkte.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPunkte.TextSize = new System.Drawing.Size(43, 14);
            // 
            // layoutControlItemFixed
            // 
            this.layoutControlItemFixed.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            this.layoutControlItemFixed.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemFixed.Control = this.checkButtonFixed;
            this.layoutControlItemFixed.Location = new System.Drawing.Point(63, 0);
            this.layoutControlItemFixed.MaxSize = new System.Drawing.Size(63, 73);
            this.layoutControlItemFixed.MinSize = new System.Drawing.Size(63, 73);
            this.layoutControlItemFixed.Name = "layoutControlItemFixed";
            this.layoutControlItemFixed.Size = new System.Drawing.Size(63, 75);
            this.layoutControlItemFixed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemFixed.Text = "Fest";
            this.layoutControlItemFixed.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemFixed.TextSize = new System.Drawing.Size(43, 14);
            // 
            // layoutControlItemText
            // 
            this.layoutControlItemText.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            this.layoutControlItemText.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemText.Control = this.checkButtonTextwahl;
            this.layoutControlItemText.Location = new System.Drawing.Point(126, 0);
            this.layoutControlItemText.MaxSize = new System.Drawing.Size(63, 73);
            this.layoutControlItemText.MinSize = new System.Drawing.Size(63, 73);
            this.layoutControlItemText.Name = "layoutControlItemText";
            this.layoutControlItemText.Size = new System.Drawing.Size(63, 75);
            this.layoutControlItemText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemText.Text = "Text";
            this.layoutControlItemText.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemText.TextSize = new System.Drawing.Size(43, 14);
            // 
            // layoutControlItemPointSource
            // 
            this.layoutControlItemPointSource.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            this.layoutControlItemPointSource.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemPointSource.Control = this.checkButtonPseudoDGM;
            this.layoutControlItemPointSource.Location = new System.Drawing.Point(189, 0);
            this.layoutControlItemPointSource.MaxSize = new System.Drawing.Size(63, 73);
            this.layoutControlItemPointSource.MinSize = new System.Drawing.Size(63, 73);
            this.layoutControlItemPointSource.Name = "layoutControlItemPointSource";
            this.layoutControlItemPointSource.Size = new System.Drawing.Size(63, 75);
            this.layoutControlItemPointSource.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPointSource.Text = "Punktquelle";
            this.layoutControlItemPointSource.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPointSource.TextSize = new System.Drawing.Size(43, 14);
            // 
            // layoutControlItemDGM
            // 
            this.layoutControlItemDGM.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            this.layoutControlItemDGM.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemDGM.Control = this.checkButtonDGM;
            this.layoutControlItemDGM.Location = new System.Drawing.Point(252, 0);
            this.layoutControlItemDGM.MaxSize = new System.Drawing.Size(62, 75);
            this.layoutControlItemDGM.MinSize = new System.Drawing.Size(62, 75);
            this.layoutControlItemDGM.Name = "layoutControlItemDGM";
            this.layoutControlItemDGM.Size = new System.Drawing.Size(62, 75);
            this.layoutControlItemDGM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDGM.Text = "DGM";
            this.layoutControlItemDGM.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemDGM.TextSize = new System.Drawing.Size(43, 14);
            // 
            // comboBoxPointSource
            // 
            this.comboBoxPointSource.Location = new System.Drawing.Point(167, 136);
            this.comboBoxPointSource.Name = "comboBoxPointSource";
            this.comboBoxPointSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxPointSource.Size = new System.Drawing.Size(144, 44);
            this.comboBoxPointSource.StyleController = this.layoutControl7;
            this.comboBoxPointSource.TabIndex = 26;
            this.comboBoxPointSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxPointSource_SelectedIndexChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.Controls.Add(this.pictureBox1);
            this.groupControl1.Location = new System.Drawing.Point(3, 75);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl1.MaximumSize = new System.Drawing.Size(0, 5);
            this.groupControl1.MinimumSize = new System.Drawing.Size(0, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(318, 5);
            this.groupControl1.TabIndex = 25;
            this.groupControl1.Text = "groupControl1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(101, 179, 58);
            this.pictureBox1.Location = new System.Drawing.Point(1, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 4);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // comboBoxEditHorizons
            // 
            this.comboBoxEditHorizons.Location = new System.Drawing.Point(167, 86);
            this.comboBoxEditHorizons.Name = "comboBoxEditHorizons";
            this.comboBoxEditHorizons.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditHorizons.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditHorizons.Size = new System.Drawing.Size(144, 44);
            this.comboBoxEditHorizons.StyleController = this.layoutControl7;
            this.comboBoxEditHorizons.TabIndex = 24;
            this.comboBoxEditHorizons.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditHorizons_SelectedIndexChanged);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemInput,
            this.layoutControlItemHorizon,
            this.layoutControlItem9,
            this.lcPointSource,
            this.layoutControlItem2,
            this.emptySpaceItem2});
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup7.Size = new System.Drawing.Size(324, 159);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItemInput
            // 
            this.layoutControlItemInput.Control = this.textEditHoehe;
            this.layoutControlItemInput.Location = new System.Drawing.Point(0, 107);
            this.layoutControlItemInput.MaxSize = new System.Drawing.Size(314, 26);
            this.layoutControlItemInput.MinSize = new System.Drawing.Size(314, 26);
            this.layoutControlItemInput.Name = "layoutControlItemInput";
            this.layoutControlItemInput.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItemInput.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemInput.Text = "Höhe:";
            this.layoutControlItemInput.TextSize = new System.Drawing.Size(148, 25);
            // 
            // layoutControlItemHorizon
            // 
            this.layoutControlItemHorizon.Control = this.comboBoxEditHorizons;
            this.layoutControlItemHorizon.Location = new System.Drawing.Point(0, 83);
            this.layoutControlItemHorizon.MaxSize = new System.Drawing.Size(314, 24);
            this.layoutControlItemHorizon.MinSize = new System.Drawing.Size(314, 24);
            this.layoutControlItemHorizon.Name = "layoutControlItemHorizon";
            this.layoutControlItemHorizon.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItemHorizon.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemHorizon.Text = "Horizont:";
            this.layoutControlItemHorizon.TextSize = new System.Drawing.Size(148, 25);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.groupControl1;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(324, 11);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // lcPointSource
            // 
            this.lcPointSource.Control = this.comboBoxPointSource;
            this.lcPointSource.Location = new System.Drawing.Point(0, 133);
            this.lcPointSource.MaxSize = new System.Drawing.Size(314, 26);
            this.lcPointSource.MinSize = new System.Drawing.Size(314, 26);
            this.lcPointSource.Name = "lcPointSource";
            this.lcPointSource.Size = new System.Drawing.Size(314, 26);
            this.lcPointSource.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcPointSource.Text = "Punktquelle:";
            this.lcPointSource.TextSize = new System.Drawing.Size(148, 25);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.layoutControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(314, 72);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(314, 72);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(324, 72);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(314, 83);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 76);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pictureBoxHeightSelection
            // 
            this.pictureBoxHeightSelection.BackColor = System.Drawing.Color.FromArgb(212, 41, 196);
            this.pictureBoxHeightSelection.Location = new System.Drawing.Point(98, 72);
            this.pictureBoxHeightSelection.Name = "pictureBoxHeightSelection";
            this.pictureBoxHeightSelection.Size = new System.Drawing.Size(100, 20);
            this.pictureBoxHeightSelection.TabIndex = 14;
            this.pictureBoxHeightSelection.TabStop = false;
            // 
            // xctrlHeightMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.layoutControl7);
            this.Name = "xctrlHeightMode";
            this.Size = new System.Drawing.Size(314, 157);
            this.Load += new System.EventHandler(this.xctrlHeightMode_Load);
            this.VisibleChanged += new System.EventHandler(this.xctrlHeightMode_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.textEditHoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            this.layoutControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPointSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPointSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizons.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHorizon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPointSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeightSelection)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit textEditHoehe;
        private System.Windows.Forms.PictureBox pictureBoxHeightSelection;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHorizons;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHorizon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.CheckButton checkButtonPseudoDGM;
        private DevExpress.XtraEditors.CheckButton checkButtonTextwahl;
        private DevExpress.XtraEditors.CheckButton checkButtonFixed;
        private DevExpress.XtraEditors.CheckButton checkButtonPunkte;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunkte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFixed;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDGM;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPointSource;
        private DevExpress.XtraLayout.LayoutControlItem lcPointSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPointSource;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckButton checkButtonDGM;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
