namespace lorsaTra
{
    partial class xctrleasyDGMAuswahlHorizonte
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
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.but_unselect_all = new DevExpress.XtraEditors.SimpleButton();
            this.but_select_all = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditHorizonTWO = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditHorizonONE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_Select = new DevExpress.XtraEditors.SimpleButton();
            this.checkedListBoxControlHorizons = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkedListBoxControlHorizonte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditHorizonONE = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditHorizonTWO = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_select_all = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_unselect_all = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemTWO = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizonTWO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizonONE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlHorizons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditHorizonONE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditHorizonTWO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_select_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_unselect_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTWO)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.but_unselect_all);
            this.layoutControlMain.Controls.Add(this.but_select_all);
            this.layoutControlMain.Controls.Add(this.comboBoxEditHorizonTWO);
            this.layoutControlMain.Controls.Add(this.comboBoxEditHorizonONE);
            this.layoutControlMain.Controls.Add(this.but_Cancel);
            this.layoutControlMain.Controls.Add(this.but_Select);
            this.layoutControlMain.Controls.Add(this.checkedListBoxControlHorizons);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-989, 593, 806, 350);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(784, 404);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "";
            // 
            // but_unselect_all
            // 
            this.but_unselect_all.Location = new System.Drawing.Point(395, 319);
            this.but_unselect_all.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.but_unselect_all.Name = "but_unselect_all";
            this.but_unselect_all.Size = new System.Drawing.Size(384, 34);
            this.but_unselect_all.StyleController = this.layoutControlMain;
            this.but_unselect_all.TabIndex = 12;
            this.but_unselect_all.Text = "";
            this.but_unselect_all.ToolTip = "";
            this.but_unselect_all.Click += new System.EventHandler(this.but_unselect_all_Click);
            // 
            // but_select_all
            // 
            this.but_select_all.Location = new System.Drawing.Point(5, 319);
            this.but_select_all.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.but_select_all.Name = "but_select_all";
            this.but_select_all.Size = new System.Drawing.Size(382, 34);
            this.but_select_all.StyleController = this.layoutControlMain;
            this.but_select_all.TabIndex = 11;
            this.but_select_all.Text = "";
            this.but_select_all.ToolTip = "";
            this.but_select_all.Click += new System.EventHandler(this.but_select_all_Click);
            // 
            // comboBoxEditHorizonTWO
            // 
            this.comboBoxEditHorizonTWO.Location = new System.Drawing.Point(216, 62);
            this.comboBoxEditHorizonTWO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxEditHorizonTWO.MinimumSize = new System.Drawing.Size(250, 0);
            this.comboBoxEditHorizonTWO.Name = "comboBoxEditHorizonTWO";
            this.comboBoxEditHorizonTWO.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditHorizonTWO.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditHorizonTWO.Size = new System.Drawing.Size(563, 44);
            this.comboBoxEditHorizonTWO.StyleController = this.layoutControlMain;
            this.comboBoxEditHorizonTWO.TabIndex = 10;
            this.comboBoxEditHorizonTWO.ToolTip = "";
            this.comboBoxEditHorizonTWO.SelectedValueChanged += new System.EventHandler(this.comboBoxEditHorizonTWO_SelectedValueChanged);
            // 
            // comboBoxEditHorizonONE
            // 
            this.comboBoxEditHorizonONE.Location = new System.Drawing.Point(216, 7);
            this.comboBoxEditHorizonONE.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxEditHorizonONE.MinimumSize = new System.Drawing.Size(250, 0);
            this.comboBoxEditHorizonONE.Name = "comboBoxEditHorizonONE";
            this.comboBoxEditHorizonONE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditHorizonONE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditHorizonONE.Size = new System.Drawing.Size(563, 44);
            this.comboBoxEditHorizonONE.StyleController = this.layoutControlMain;
            this.comboBoxEditHorizonONE.TabIndex = 9;
            this.comboBoxEditHorizonONE.ToolTip = "";
            this.comboBoxEditHorizonONE.SelectedValueChanged += new System.EventHandler(this.comboBoxEditHorizonONE_SelectedValueChanged);
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(395, 363);
            this.but_Cancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(384, 34);
            this.but_Cancel.StyleController = this.layoutControlMain;
            this.but_Cancel.TabIndex = 8;
            this.but_Cancel.Text = "";
            this.but_Cancel.ToolTip = "";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_Select
            // 
            this.but_Select.Location = new System.Drawing.Point(5, 363);
            this.but_Select.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.but_Select.Name = "but_Select";
            this.but_Select.Size = new System.Drawing.Size(382, 34);
            this.but_Select.StyleController = this.layoutControlMain;
            this.but_Select.TabIndex = 7;
            this.but_Select.Text = "";
            this.but_Select.ToolTip = "";
            this.but_Select.Click += new System.EventHandler(this.but_Auswaehlen_Click);
            // 
            // checkedListBoxControlHorizons
            // 
            this.checkedListBoxControlHorizons.CheckOnClick = true;
            this.checkedListBoxControlHorizons.Location = new System.Drawing.Point(5, 151);
            this.checkedListBoxControlHorizons.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkedListBoxControlHorizons.Name = "checkedListBoxControlHorizons";
            this.checkedListBoxControlHorizons.Size = new System.Drawing.Size(774, 136);
            this.checkedListBoxControlHorizons.StyleController = this.layoutControlMain;
            this.checkedListBoxControlHorizons.TabIndex = 4;
            this.checkedListBoxControlHorizons.ToolTip = "";
            this.checkedListBoxControlHorizons.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlHorizonte_ItemCheck);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkedListBoxControlHorizonte,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.lc_comboBoxEditHorizonONE,
            this.lc_comboBoxEditHorizonTWO,
            this.lc_but_select_all,
            this.lc_but_unselect_all,
            this.emptySpaceItemTWO});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(784, 404);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_checkedListBoxControlHorizonte
            // 
            this.lc_checkedListBoxControlHorizonte.Control = this.checkedListBoxControlHorizons;
            this.lc_checkedListBoxControlHorizonte.CustomizationFormText = "";
            this.lc_checkedListBoxControlHorizonte.Location = new System.Drawing.Point(0, 110);
            this.lc_checkedListBoxControlHorizonte.MaxSize = new System.Drawing.Size(0, 180);
            this.lc_checkedListBoxControlHorizonte.MinSize = new System.Drawing.Size(191, 180);
            this.lc_checkedListBoxControlHorizonte.Name = "lc_checkedListBoxControlHorizonte";
            this.lc_checkedListBoxControlHorizonte.Size = new System.Drawing.Size(782, 180);
            this.lc_checkedListBoxControlHorizonte.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkedListBoxControlHorizonte.Text = "";
            this.lc_checkedListBoxControlHorizonte.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_checkedListBoxControlHorizonte.TextSize = new System.Drawing.Size(188, 25);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.but_Select;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 356);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(189, 44);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(390, 44);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.but_Cancel;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(390, 356);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(103, 44);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(392, 44);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // lc_comboBoxEditHorizonONE
            // 
            this.lc_comboBoxEditHorizonONE.Control = this.comboBoxEditHorizonONE;
            this.lc_comboBoxEditHorizonONE.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditHorizonONE.MaxSize = new System.Drawing.Size(0, 55);
            this.lc_comboBoxEditHorizonONE.MinSize = new System.Drawing.Size(1, 55);
            this.lc_comboBoxEditHorizonONE.Name = "lc_comboBoxEditHorizonONE";
            this.lc_comboBoxEditHorizonONE.Size = new System.Drawing.Size(782, 55);
            this.lc_comboBoxEditHorizonONE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditHorizonONE.Text = "";
            this.lc_comboBoxEditHorizonONE.TextSize = new System.Drawing.Size(188, 25);
            // 
            // lc_comboBoxEditHorizonTWO
            // 
            this.lc_comboBoxEditHorizonTWO.Control = this.comboBoxEditHorizonTWO;
            this.lc_comboBoxEditHorizonTWO.Location = new System.Drawing.Point(0, 55);
            this.lc_comboBoxEditHorizonTWO.MaxSize = new System.Drawing.Size(0, 55);
            this.lc_comboBoxEditHorizonTWO.MinSize = new System.Drawing.Size(1, 55);
            this.lc_comboBoxEditHorizonTWO.Name = "lc_comboBoxEditHorizonTWO";
            this.lc_comboBoxEditHorizonTWO.Size = new System.Drawing.Size(782, 55);
            this.lc_comboBoxEditHorizonTWO.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditHorizonTWO.Text = "";
            this.lc_comboBoxEditHorizonTWO.TextSize = new System.Drawing.Size(188, 25);
            // 
            // lc_but_select_all
            // 
            this.lc_but_select_all.Control = this.but_select_all;
            this.lc_but_select_all.Location = new System.Drawing.Point(0, 312);
            this.lc_but_select_all.MaxSize = new System.Drawing.Size(0, 44);
            this.lc_but_select_all.MinSize = new System.Drawing.Size(133, 44);
            this.lc_but_select_all.Name = "lc_but_select_all";
            this.lc_but_select_all.Size = new System.Drawing.Size(390, 44);
            this.lc_but_select_all.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_select_all.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_select_all.TextVisible = false;
            // 
            // lc_but_unselect_all
            // 
            this.lc_but_unselect_all.Control = this.but_unselect_all;
            this.lc_but_unselect_all.Location = new System.Drawing.Point(390, 312);
            this.lc_but_unselect_all.MaxSize = new System.Drawing.Size(0, 44);
            this.lc_but_unselect_all.MinSize = new System.Drawing.Size(126, 44);
            this.lc_but_unselect_all.Name = "lc_but_unselect_all";
            this.lc_but_unselect_all.Size = new System.Drawing.Size(392, 44);
            this.lc_but_unselect_all.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_unselect_all.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_unselect_all.TextVisible = false;
            // 
            // emptySpaceItemTWO
            // 
            this.emptySpaceItemTWO.AllowHotTrack = false;
            this.emptySpaceItemTWO.Location = new System.Drawing.Point(0, 290);
            this.emptySpaceItemTWO.MinSize = new System.Drawing.Size(1, 2);
            this.emptySpaceItemTWO.Name = "emptySpaceItemTWO";
            this.emptySpaceItemTWO.Size = new System.Drawing.Size(782, 22);
            this.emptySpaceItemTWO.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemTWO.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrleasyDGMAuswahlHorizonte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "xctrleasyDGMAuswahlHorizonte";
            this.Size = new System.Drawing.Size(784, 404);
            this.Load += new System.EventHandler(this.xctrleasyDGMAuswahlHorizonte_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizonTWO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizonONE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlHorizons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditHorizonONE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditHorizonTWO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_select_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_unselect_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTWO)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlHorizons;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControlHorizonte;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraEditors.SimpleButton but_Select;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHorizonONE;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditHorizonONE;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHorizonTWO;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditHorizonTWO;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTWO;
        private DevExpress.XtraEditors.SimpleButton but_unselect_all;
        private DevExpress.XtraEditors.SimpleButton but_select_all;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_select_all;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_unselect_all;
    }
}
