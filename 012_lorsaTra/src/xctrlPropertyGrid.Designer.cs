namespace lorsaTra
{
    partial class xctrlPropertyGrid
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
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.propertyDescriptionControl = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.but_Next = new DevExpress.XtraEditors.SimpleButton();
            this.but_Prev = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.propertyGridControl = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_propertyGridControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Prev = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Next = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_propertyGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Prev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.propertyDescriptionControl);
            this.layoutControlMain.Controls.Add(this.but_Next);
            this.layoutControlMain.Controls.Add(this.but_Prev);
            this.layoutControlMain.Controls.Add(this.comboBoxList);
            this.layoutControlMain.Controls.Add(this.propertyGridControl);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(643, 0, 812, 500);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(291, 402);
            this.layoutControlMain.TabIndex = 0;
            // 
            // propertyDescriptionControl
            // 
            this.propertyDescriptionControl.Location = new System.Drawing.Point(3, 349);
            this.propertyDescriptionControl.MaximumSize = new System.Drawing.Size(0, 50);
            this.propertyDescriptionControl.MinimumSize = new System.Drawing.Size(0, 50);
            this.propertyDescriptionControl.Name = "propertyDescriptionControl";
            this.propertyDescriptionControl.Size = new System.Drawing.Size(285, 50);
            this.propertyDescriptionControl.StyleController = this.layoutControlMain;
            this.propertyDescriptionControl.TabIndex = 8;
            this.propertyDescriptionControl.TabStop = false;
            // 
            // but_Next
            // 
            this.but_Next.Appearance.Options.UseImage = true;
            this.but_Next.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.but_Next.Location = new System.Drawing.Point(265, 3);
            this.but_Next.Name = "but_Next";
            this.but_Next.Size = new System.Drawing.Size(23, 22);
            this.but_Next.StyleController = this.layoutControlMain;
            this.but_Next.TabIndex = 7;
            this.but_Next.Click += new System.EventHandler(this.but_Next_Click);
            // 
            // but_Prev
            // 
            this.but_Prev.Appearance.Options.UseImage = true;
            this.but_Prev.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.but_Prev.Location = new System.Drawing.Point(238, 3);
            this.but_Prev.Name = "but_Prev";
            this.but_Prev.Size = new System.Drawing.Size(23, 22);
            this.but_Prev.StyleController = this.layoutControlMain;
            this.but_Prev.TabIndex = 6;
            this.but_Prev.Click += new System.EventHandler(this.but_Prev_Click);
            // 
            // comboBoxList
            // 
            this.comboBoxList.Location = new System.Drawing.Point(3, 3);
            this.comboBoxList.Name = "comboBoxList";
            this.comboBoxList.Properties.Appearance.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxList.Properties.Appearance.Options.UseFont = true;
            this.comboBoxList.Properties.AutoHeight = false;
            this.comboBoxList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxList.Size = new System.Drawing.Size(231, 22);
            this.comboBoxList.StyleController = this.layoutControlMain;
            this.comboBoxList.TabIndex = 5;
            this.comboBoxList.SelectedIndexChanged += new System.EventHandler(this.comboBoxList_SelectedIndexChanged);
            // 
            // propertyGridControl
            // 
            this.propertyGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControl.Location = new System.Drawing.Point(3, 29);
            this.propertyGridControl.Name = "propertyGridControl";
            this.propertyGridControl.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.propertyGridControl.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControl.Size = new System.Drawing.Size(285, 316);
            this.propertyGridControl.TabIndex = 4;
            this.propertyGridControl.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.propertyGridControl_FocusedRowChanged);
            this.propertyGridControl.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.propertyGridControl_CustomDrawRowHeaderCell);
            this.propertyGridControl.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.propertyGridControl_CustomDrawRowValueCell);
            this.propertyGridControl.CustomDrawTreeButton += new DevExpress.XtraVerticalGrid.Events.CustomDrawTreeButtonEventHandler(this.propertyGridControl_CustomDrawTreeButton);
            this.propertyGridControl.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControl_CellValueChanged);
            this.propertyGridControl.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.propertyGridControl_ValidatingEditor);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_propertyGridControl,
            this.lc_comboBoxList,
            this.lc_but_Prev,
            this.lc_but_Next,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(291, 402);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_propertyGridControl
            // 
            this.lc_propertyGridControl.Control = this.propertyGridControl;
            this.lc_propertyGridControl.CustomizationFormText = "lc_propertyGridControl";
            this.lc_propertyGridControl.Location = new System.Drawing.Point(0, 26);
            this.lc_propertyGridControl.Name = "lc_propertyGridControl";
            this.lc_propertyGridControl.Size = new System.Drawing.Size(289, 320);
            this.lc_propertyGridControl.TextSize = new System.Drawing.Size(0, 0);
            this.lc_propertyGridControl.TextVisible = false;
            // 
            // lc_comboBoxList
            // 
            this.lc_comboBoxList.Control = this.comboBoxList;
            this.lc_comboBoxList.CustomizationFormText = "lc_comboBoxList";
            this.lc_comboBoxList.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxList.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_comboBoxList.MinSize = new System.Drawing.Size(54, 26);
            this.lc_comboBoxList.Name = "lc_comboBoxList";
            this.lc_comboBoxList.Size = new System.Drawing.Size(235, 26);
            this.lc_comboBoxList.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxList.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxList.TextVisible = false;
            // 
            // lc_but_Prev
            // 
            this.lc_but_Prev.Control = this.but_Prev;
            this.lc_but_Prev.CustomizationFormText = "lc_but_Prev";
            this.lc_but_Prev.Location = new System.Drawing.Point(235, 0);
            this.lc_but_Prev.MaxSize = new System.Drawing.Size(27, 26);
            this.lc_but_Prev.MinSize = new System.Drawing.Size(27, 26);
            this.lc_but_Prev.Name = "lc_but_Prev";
            this.lc_but_Prev.Size = new System.Drawing.Size(27, 26);
            this.lc_but_Prev.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Prev.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Prev.TextVisible = false;
            // 
            // lc_but_Next
            // 
            this.lc_but_Next.Control = this.but_Next;
            this.lc_but_Next.CustomizationFormText = "lc_but_Next";
            this.lc_but_Next.Location = new System.Drawing.Point(262, 0);
            this.lc_but_Next.MaxSize = new System.Drawing.Size(27, 26);
            this.lc_but_Next.MinSize = new System.Drawing.Size(27, 26);
            this.lc_but_Next.Name = "lc_but_Next";
            this.lc_but_Next.Size = new System.Drawing.Size(27, 26);
            this.lc_but_Next.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Next.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Next.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.propertyDescriptionControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 346);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(289, 54);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlPropertyGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Name = "xctrlPropertyGrid";
            this.Size = new System.Drawing.Size(291, 402);
            this.Load += new System.EventHandler(this.xctrlPropertyGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_propertyGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Prev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.SimpleButton but_Next;
        private DevExpress.XtraEditors.SimpleButton but_Prev;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxList;
        public DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_propertyGridControl;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxList;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Prev;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Next;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
