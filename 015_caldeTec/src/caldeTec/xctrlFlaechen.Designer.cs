namespace caldeTec
{
    partial class xctrlFlaechen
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
            this.propertyGridControlFlaechen = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repositoryItemComboBoxMaterial = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBoxComponentType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.listBoxControlFlaechen = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_listBoxControlFlaechen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_propertyGridControlFlaechen = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlFlaechen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxComponentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlFlaechen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlFlaechen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_propertyGridControlFlaechen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.propertyGridControlFlaechen);
            this.layoutControl1.Controls.Add(this.listBoxControlFlaechen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "str4582";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(570, 165, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(293, 394);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "str4582";
            // 
            // propertyGridControlFlaechen
            // 
            this.propertyGridControlFlaechen.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControlFlaechen.Location = new System.Drawing.Point(2, 279);
            this.propertyGridControlFlaechen.Name = "str64722";
            this.propertyGridControlFlaechen.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControlFlaechen.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxMaterial,
            this.repositoryItemComboBoxComponentType});
            this.propertyGridControlFlaechen.Size = new System.Drawing.Size(289, 113);
            this.propertyGridControlFlaechen.TabIndex = 5;
            // 
            // repositoryItemComboBoxMaterial
            // 
            this.repositoryItemComboBoxMaterial.AutoHeight = false;
            this.repositoryItemComboBoxMaterial.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxMaterial.Name = "str64777";
            // 
            // repositoryItemComboBoxComponentType
            // 
            this.repositoryItemComboBoxComponentType.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBoxComponentType.AutoHeight = false;
            this.repositoryItemComboBoxComponentType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxComponentType.Name = "str64838";
            this.repositoryItemComboBoxComponentType.NullText = "str64909";
            this.repositoryItemComboBoxComponentType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // listBoxControlFlaechen
            // 
            this.listBoxControlFlaechen.Location = new System.Drawing.Point(2, 2);
            this.listBoxControlFlaechen.Name = "str64922";
            this.listBoxControlFlaechen.Size = new System.Drawing.Size(289, 263);
            this.listBoxControlFlaechen.StyleController = this.layoutControl1;
            this.listBoxControlFlaechen.TabIndex = 4;
            this.listBoxControlFlaechen.SelectedIndexChanged += new System.EventHandler(this.listBoxControlFlaechen_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "str6928";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_listBoxControlFlaechen,
            this.lc_propertyGridControlFlaechen,
            this.splitterItem1});
            this.layoutControlGroup1.Name = "str5867";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(293, 394);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_listBoxControlFlaechen
            // 
            this.lc_listBoxControlFlaechen.Control = this.listBoxControlFlaechen;
            this.lc_listBoxControlFlaechen.CustomizationFormText = "str64967";
            this.lc_listBoxControlFlaechen.Location = new System.Drawing.Point(0, 0);
            this.lc_listBoxControlFlaechen.Name = "str64967";
            this.lc_listBoxControlFlaechen.Size = new System.Drawing.Size(293, 267);
            this.lc_listBoxControlFlaechen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_listBoxControlFlaechen.TextVisible = false;
            // 
            // lc_propertyGridControlFlaechen
            // 
            this.lc_propertyGridControlFlaechen.Control = this.propertyGridControlFlaechen;
            this.lc_propertyGridControlFlaechen.CustomizationFormText = "str65018";
            this.lc_propertyGridControlFlaechen.Location = new System.Drawing.Point(0, 277);
            this.lc_propertyGridControlFlaechen.Name = "str65018";
            this.lc_propertyGridControlFlaechen.Size = new System.Drawing.Size(293, 117);
            this.lc_propertyGridControlFlaechen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_propertyGridControlFlaechen.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 267);
            this.splitterItem1.Name = "str13112";
            this.splitterItem1.Size = new System.Drawing.Size(293, 10);
            // 
            // xctrlFlaechen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "str65079";
            this.Size = new System.Drawing.Size(293, 394);
            this.Load += new System.EventHandler(this.xctrlFlaechen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlFlaechen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxComponentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlFlaechen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlFlaechen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_propertyGridControlFlaechen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControlFlaechen;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlFlaechen;
        private DevExpress.XtraLayout.LayoutControlItem lc_listBoxControlFlaechen;
        private DevExpress.XtraLayout.LayoutControlItem lc_propertyGridControlFlaechen;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxMaterial;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxComponentType;
    }
}
