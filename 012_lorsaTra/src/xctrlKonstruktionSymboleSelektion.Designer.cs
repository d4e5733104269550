namespace lorsaTra
{
    partial class xctrlKonstruktionSymboleSelektion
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
            this.treeListLookUpEditSymbol3D = new DevExpress.XtraEditors.TreeListLookUpEdit();
            this.treeListLookUpEdit1TreeList = new DevExpress.XtraTreeList.TreeList();
            this.comboBoxEditComponentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonSymbolAnlegen = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxPunktcode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditSymbol2D = new DevExpress.XtraEditors.ComboBoxEdit();
            this.graphicControl2D = new lorlaZa.graphicControl2D();
            this.comboBoxEditCatalog = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSymbol3DLookup = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpEditSymbol3D.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpEdit1TreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditComponentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPunktcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSymbol2D.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCatalog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSymbol3DLookup)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.treeListLookUpEditSymbol3D);
            this.layoutControl1.Controls.Add(this.comboBoxEditComponentType);
            this.layoutControl1.Controls.Add(this.simpleButtonSymbolAnlegen);
            this.layoutControl1.Controls.Add(this.comboBoxPunktcode);
            this.layoutControl1.Controls.Add(this.comboBoxEditSymbol2D);
            this.layoutControl1.Controls.Add(this.graphicControl2D);
            this.layoutControl1.Controls.Add(this.comboBoxEditCatalog);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.layoutControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(719, -894, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(250, 222);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // treeListLookUpEditSymbol3D
            // 
            this.treeListLookUpEditSymbol3D.Location = new System.Drawing.Point(61, 56);
            this.treeListLookUpEditSymbol3D.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.treeListLookUpEditSymbol3D.Name = "treeListLookUpEditSymbol3D";
            this.treeListLookUpEditSymbol3D.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.treeListLookUpEditSymbol3D.Properties.TreeList = this.treeListLookUpEdit1TreeList;
            this.treeListLookUpEditSymbol3D.Size = new System.Drawing.Size(185, 20);
            this.treeListLookUpEditSymbol3D.StyleController = this.layoutControl1;
            this.treeListLookUpEditSymbol3D.TabIndex = 19;
            // 
            // treeListLookUpEdit1TreeList
            // 
            this.treeListLookUpEdit1TreeList.FixedLineWidth = 1;
            this.treeListLookUpEdit1TreeList.HorzScrollStep = 2;
            this.treeListLookUpEdit1TreeList.Location = new System.Drawing.Point(0, 0);
            this.treeListLookUpEdit1TreeList.MinWidth = 16;
            this.treeListLookUpEdit1TreeList.Name = "treeListLookUpEdit1TreeList";
            this.treeListLookUpEdit1TreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListLookUpEdit1TreeList.Size = new System.Drawing.Size(400, 200);
            this.treeListLookUpEdit1TreeList.TabIndex = 0;
            this.treeListLookUpEdit1TreeList.TreeLevelWidth = 12;
            // 
            // comboBoxEditComponentType
            // 
            this.comboBoxEditComponentType.Location = new System.Drawing.Point(61, 82);
            this.comboBoxEditComponentType.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxEditComponentType.Name = "comboBoxEditComponentType";
            this.comboBoxEditComponentType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.comboBoxEditComponentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditComponentType.Properties.NullText = "(none)";
            this.comboBoxEditComponentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditComponentType.Size = new System.Drawing.Size(185, 20);
            this.comboBoxEditComponentType.StyleController = this.layoutControl1;
            this.comboBoxEditComponentType.TabIndex = 18;
            this.comboBoxEditComponentType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSymbol_SelectedIndexChanged);
            // 
            // simpleButtonSymbolAnlegen
            // 
            this.simpleButtonSymbolAnlegen.Location = new System.Drawing.Point(4, 198);
            this.simpleButtonSymbolAnlegen.Name = "simpleButtonSymbolAnlegen";
            this.simpleButtonSymbolAnlegen.Size = new System.Drawing.Size(242, 20);
            this.simpleButtonSymbolAnlegen.StyleController = this.layoutControl1;
            this.simpleButtonSymbolAnlegen.TabIndex = 16;
            this.simpleButtonSymbolAnlegen.Text = "Create symbol";
            this.simpleButtonSymbolAnlegen.Click += new System.EventHandler(this.simpleButtonFrei_Click);
            // 
            // comboBoxPunktcode
            // 
            this.comboBoxPunktcode.Location = new System.Drawing.Point(61, 108);
            this.comboBoxPunktcode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxPunktcode.Name = "comboBoxPunktcode";
            this.comboBoxPunktcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxPunktcode.Size = new System.Drawing.Size(185, 20);
            this.comboBoxPunktcode.StyleController = this.layoutControl1;
            this.comboBoxPunktcode.TabIndex = 14;
            // 
            // comboBoxEditSymbol2D
            // 
            this.comboBoxEditSymbol2D.Location = new System.Drawing.Point(61, 30);
            this.comboBoxEditSymbol2D.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxEditSymbol2D.Name = "comboBoxEditSymbol2D";
            this.comboBoxEditSymbol2D.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSymbol2D.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSymbol2D.Size = new System.Drawing.Size(185, 20);
            this.comboBoxEditSymbol2D.StyleController = this.layoutControl1;
            this.comboBoxEditSymbol2D.TabIndex = 5;
            this.comboBoxEditSymbol2D.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSymbol_SelectedIndexChanged);
            // 
            // graphicControl2D
            // 
            this.graphicControl2D.Location = new System.Drawing.Point(1, 131);
            this.graphicControl2D.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.graphicControl2D.Name = "graphicControl2D";
            this.graphicControl2D.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.graphicControl2D.Size = new System.Drawing.Size(248, 64);
            this.graphicControl2D.TabIndex = 10;
            // 
            // comboBoxEditCatalog
            // 
            this.comboBoxEditCatalog.Location = new System.Drawing.Point(61, 4);
            this.comboBoxEditCatalog.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxEditCatalog.Name = "comboBoxEditCatalog";
            this.comboBoxEditCatalog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditCatalog.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditCatalog.Size = new System.Drawing.Size(185, 20);
            this.comboBoxEditCatalog.StyleController = this.layoutControl1;
            this.comboBoxEditCatalog.TabIndex = 4;
            this.comboBoxEditCatalog.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditCatalog_SelectedIndexChanged);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Symbol";
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(230, 164);
            this.layoutControlGroup3.Text = "Symbol";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItemSymbol3DLookup});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(250, 222);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEditCatalog;
            this.layoutControlItem1.CustomizationFormText = "Catalog";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(248, 26);
            this.layoutControlItem1.Text = "Catalog";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEditSymbol2D;
            this.layoutControlItem2.CustomizationFormText = "Symbol 2D";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(248, 26);
            this.layoutControlItem2.Text = "Symbol 2D";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.graphicControl2D;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem7.Size = new System.Drawing.Size(248, 64);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonSymbolAnlegen;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 194);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(248, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxPunktcode;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(248, 26);
            this.layoutControlItem5.Text = "Point code";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(54, 13);
            this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEditComponentType;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(248, 26);
            this.layoutControlItem6.Text = "Component";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItemSymbol3DLookup
            // 
            this.layoutControlItemSymbol3DLookup.Control = this.treeListLookUpEditSymbol3D;
            this.layoutControlItemSymbol3DLookup.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItemSymbol3DLookup.Name = "layoutControlItemSymbol3DLookup";
            this.layoutControlItemSymbol3DLookup.Size = new System.Drawing.Size(248, 26);
            this.layoutControlItemSymbol3DLookup.Text = "Symbol 3D";
            this.layoutControlItemSymbol3DLookup.TextSize = new System.Drawing.Size(54, 13);
            // 
            // xctrlKonstruktionSymboleSelektion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "xctrlKonstruktionSymboleSelektion";
            this.Size = new System.Drawing.Size(250, 222);
            this.Load += new System.EventHandler(this.xctrlKonstruktionSymbole_Load);
            this.SizeChanged += new System.EventHandler(this.xctrlKonstruktionSymboleSelektion_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpEditSymbol3D.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpEdit1TreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditComponentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPunktcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSymbol2D.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCatalog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSymbol3DLookup)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCatalog;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSymbol2D;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private lorlaZa.graphicControl2D graphicControl2D;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPunktcode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSymbolAnlegen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditComponentType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TreeListLookUpEdit treeListLookUpEditSymbol3D;
        private DevExpress.XtraTreeList.TreeList treeListLookUpEdit1TreeList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSymbol3DLookup;
    }
}
