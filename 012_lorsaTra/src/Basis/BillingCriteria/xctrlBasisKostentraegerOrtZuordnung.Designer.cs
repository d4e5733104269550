namespace lorsaTra.Basis.BillingCriteria
{
    partial class xctrlBasisKostentraegerOrtZuordnung
    {
        private System.ComponentModel.IContainer components = null;

        //---------------------------------------------------------------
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
            this.simpleButtonDrawSelected = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUnassign = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAssign = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUncheckSingle = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCheckSingle = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUncheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectInsidePolygon = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditEntry = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcg_Zuweisung = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_simpleButtonAssign = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonUnassign = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonCheckSingle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonUncheckSingle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonSelectInsidePolygon = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonDrawSelected = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonUncheckAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Auswahl = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_comboBoxEditEntry = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlTreeList = new xctrlBasisBillingCriteriaTreeList();
            this.lci_xctrlTreeList = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEntry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Zuweisung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonAssign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonUnassign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonCheckSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonUncheckSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectInsidePolygon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonDrawSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonUncheckAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Auswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonDrawSelected);
            this.layoutControl1.Controls.Add(this.xctrlTreeList);
            this.layoutControl1.Controls.Add(this.simpleButtonUnassign);
            this.layoutControl1.Controls.Add(this.simpleButtonAssign);
            this.layoutControl1.Controls.Add(this.simpleButtonUncheckSingle);
            this.layoutControl1.Controls.Add(this.simpleButtonCheckSingle);
            this.layoutControl1.Controls.Add(this.simpleButtonUncheckAll);
            this.layoutControl1.Controls.Add(this.simpleButtonSelectInsidePolygon);
            this.layoutControl1.Controls.Add(this.comboBoxEditEntry);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(672, 485);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // simpleButtonDrawSelected
            // 
            this.simpleButtonDrawSelected.Location = new System.Drawing.Point(338, 104);
            this.simpleButtonDrawSelected.Name = "";
            this.simpleButtonDrawSelected.Size = new System.Drawing.Size(320, 22);
            this.simpleButtonDrawSelected.StyleController = this.layoutControl1;
            this.simpleButtonDrawSelected.TabIndex = 18;
            this.simpleButtonDrawSelected.Text = "";
            this.simpleButtonDrawSelected.Click += new System.EventHandler(this.simpleButtonDrawSelected_Click);
            // 
            // simpleButtonUnassign
            // 
            this.simpleButtonUnassign.Location = new System.Drawing.Point(338, 449);
            this.simpleButtonUnassign.Name = "";
            this.simpleButtonUnassign.Size = new System.Drawing.Size(320, 22);
            this.simpleButtonUnassign.StyleController = this.layoutControl1;
            this.simpleButtonUnassign.TabIndex = 13;
            this.simpleButtonUnassign.Text = "";
            this.simpleButtonUnassign.Click += new System.EventHandler(this.simpleButtonUnassign_Click);
            // 
            // simpleButtonAssign
            // 
            this.simpleButtonAssign.Location = new System.Drawing.Point(14, 449);
            this.simpleButtonAssign.Name = "";
            this.simpleButtonAssign.Size = new System.Drawing.Size(320, 22);
            this.simpleButtonAssign.StyleController = this.layoutControl1;
            this.simpleButtonAssign.TabIndex = 12;
            this.simpleButtonAssign.Text = "";
            this.simpleButtonAssign.Click += new System.EventHandler(this.simpleButtonAssign_Click);
            // 
            // simpleButtonUncheckSingle
            // 
            this.simpleButtonUncheckSingle.Location = new System.Drawing.Point(338, 130);
            this.simpleButtonUncheckSingle.Name = "";
            this.simpleButtonUncheckSingle.Size = new System.Drawing.Size(320, 22);
            this.simpleButtonUncheckSingle.StyleController = this.layoutControl1;
            this.simpleButtonUncheckSingle.TabIndex = 10;
            this.simpleButtonUncheckSingle.Text = "";
            this.simpleButtonUncheckSingle.Click += new System.EventHandler(this.simpleButtonUncheckSingle_Click);
            // 
            // simpleButtonCheckSingle
            // 
            this.simpleButtonCheckSingle.Location = new System.Drawing.Point(14, 130);
            this.simpleButtonCheckSingle.Name = "";
            this.simpleButtonCheckSingle.Size = new System.Drawing.Size(320, 22);
            this.simpleButtonCheckSingle.StyleController = this.layoutControl1;
            this.simpleButtonCheckSingle.TabIndex = 9;
            this.simpleButtonCheckSingle.Text = "";
            this.simpleButtonCheckSingle.Click += new System.EventHandler(this.simpleButtonCheckSingle_Click);
            // 
            // simpleButtonUncheckAll
            // 
            this.simpleButtonUncheckAll.Location = new System.Drawing.Point(14, 156);
            this.simpleButtonUncheckAll.Name = "";
            this.simpleButtonUncheckAll.Size = new System.Drawing.Size(644, 22);
            this.simpleButtonUncheckAll.StyleController = this.layoutControl1;
            this.simpleButtonUncheckAll.TabIndex = 8;
            this.simpleButtonUncheckAll.Text = "";
            this.simpleButtonUncheckAll.Click += new System.EventHandler(this.simpleButtonUncheckAll_Click);
            // 
            // simpleButtonSelectInsidePolygon
            // 
            this.simpleButtonSelectInsidePolygon.Location = new System.Drawing.Point(14, 104);
            this.simpleButtonSelectInsidePolygon.Name = "";
            this.simpleButtonSelectInsidePolygon.Size = new System.Drawing.Size(320, 22);
            this.simpleButtonSelectInsidePolygon.StyleController = this.layoutControl1;
            this.simpleButtonSelectInsidePolygon.TabIndex = 7;
            this.simpleButtonSelectInsidePolygon.Text = "";
            this.simpleButtonSelectInsidePolygon.Click += new System.EventHandler(this.simpleButtonSelectInsidePolygon_Click);
            // 
            // comboBoxEditEntry
            // 
            this.comboBoxEditEntry.Location = new System.Drawing.Point(89, 35);
            this.comboBoxEditEntry.Name = "";
            this.comboBoxEditEntry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditEntry.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditEntry.Size = new System.Drawing.Size(569, 20);
            this.comboBoxEditEntry.StyleController = this.layoutControl1;
            this.comboBoxEditEntry.TabIndex = 6;
            this.comboBoxEditEntry.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEntry_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcg_Zuweisung,
            this.lcg_Auswahl});
            this.Root.Name = "";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(672, 485);
            this.Root.TextVisible = false;
            // 
            // lcg_Zuweisung
            // 
            this.lcg_Zuweisung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_simpleButtonAssign,
            this.lci_simpleButtonUnassign,
            this.lci_simpleButtonCheckSingle,
            this.lci_simpleButtonUncheckSingle,
            this.lci_simpleButtonSelectInsidePolygon,
            this.lci_xctrlTreeList,
            this.lci_simpleButtonDrawSelected,
            this.lci_simpleButtonUncheckAll});
            this.lcg_Zuweisung.Location = new System.Drawing.Point(0, 69);
            this.lcg_Zuweisung.Name = "";
            this.lcg_Zuweisung.Size = new System.Drawing.Size(672, 416);
            this.lcg_Zuweisung.Text = "";
            // 
            // lci_simpleButtonAssign
            // 
            this.lci_simpleButtonAssign.Control = this.simpleButtonAssign;
            this.lci_simpleButtonAssign.Location = new System.Drawing.Point(0, 345);
            this.lci_simpleButtonAssign.Name = "";
            this.lci_simpleButtonAssign.Size = new System.Drawing.Size(324, 26);
            this.lci_simpleButtonAssign.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonAssign.TextVisible = false;
            // 
            // lci_simpleButtonUnassign
            // 
            this.lci_simpleButtonUnassign.Control = this.simpleButtonUnassign;
            this.lci_simpleButtonUnassign.Location = new System.Drawing.Point(324, 345);
            this.lci_simpleButtonUnassign.Name = "";
            this.lci_simpleButtonUnassign.Size = new System.Drawing.Size(324, 26);
            this.lci_simpleButtonUnassign.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonUnassign.TextVisible = false;
            // 
            // lci_simpleButtonCheckSingle
            // 
            this.lci_simpleButtonCheckSingle.Control = this.simpleButtonCheckSingle;
            this.lci_simpleButtonCheckSingle.Location = new System.Drawing.Point(0, 26);
            this.lci_simpleButtonCheckSingle.Name = "";
            this.lci_simpleButtonCheckSingle.Size = new System.Drawing.Size(324, 26);
            this.lci_simpleButtonCheckSingle.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonCheckSingle.TextVisible = false;
            // 
            // lci_simpleButtonUncheckSingle
            // 
            this.lci_simpleButtonUncheckSingle.Control = this.simpleButtonUncheckSingle;
            this.lci_simpleButtonUncheckSingle.Location = new System.Drawing.Point(324, 26);
            this.lci_simpleButtonUncheckSingle.Name = "";
            this.lci_simpleButtonUncheckSingle.Size = new System.Drawing.Size(324, 26);
            this.lci_simpleButtonUncheckSingle.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonUncheckSingle.TextVisible = false;
            // 
            // lci_simpleButtonSelectInsidePolygon
            // 
            this.lci_simpleButtonSelectInsidePolygon.Control = this.simpleButtonSelectInsidePolygon;
            this.lci_simpleButtonSelectInsidePolygon.Location = new System.Drawing.Point(0, 0);
            this.lci_simpleButtonSelectInsidePolygon.Name = "";
            this.lci_simpleButtonSelectInsidePolygon.Size = new System.Drawing.Size(324, 26);
            this.lci_simpleButtonSelectInsidePolygon.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectInsidePolygon.TextVisible = false;
            // 
            // lci_simpleButtonDrawSelected
            // 
            this.lci_simpleButtonDrawSelected.Control = this.simpleButtonDrawSelected;
            this.lci_simpleButtonDrawSelected.Location = new System.Drawing.Point(324, 0);
            this.lci_simpleButtonDrawSelected.Name = "";
            this.lci_simpleButtonDrawSelected.Size = new System.Drawing.Size(324, 26);
            this.lci_simpleButtonDrawSelected.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonDrawSelected.TextVisible = false;
            // 
            // lci_simpleButtonUncheckAll
            // 
            this.lci_simpleButtonUncheckAll.Control = this.simpleButtonUncheckAll;
            this.lci_simpleButtonUncheckAll.Location = new System.Drawing.Point(0, 52);
            this.lci_simpleButtonUncheckAll.Name = "";
            this.lci_simpleButtonUncheckAll.Size = new System.Drawing.Size(648, 26);
            this.lci_simpleButtonUncheckAll.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonUncheckAll.TextVisible = false;
            // 
            // lcg_Auswahl
            // 
            this.lcg_Auswahl.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_comboBoxEditEntry});
            this.lcg_Auswahl.Location = new System.Drawing.Point(0, 0);
            this.lcg_Auswahl.Name = "";
            this.lcg_Auswahl.Size = new System.Drawing.Size(672, 69);
            this.lcg_Auswahl.Text = "";
            // 
            // lci_comboBoxEditEntry
            // 
            this.lci_comboBoxEditEntry.Control = this.comboBoxEditEntry;
            this.lci_comboBoxEditEntry.Location = new System.Drawing.Point(0, 0);
            this.lci_comboBoxEditEntry.Name = "";
            this.lci_comboBoxEditEntry.Size = new System.Drawing.Size(648, 24);
            this.lci_comboBoxEditEntry.Text = "";
            this.lci_comboBoxEditEntry.TextSize = new System.Drawing.Size(63, 13);
            // 
            // xctrlTreeList
            // 
            this.xctrlTreeList.Location = new System.Drawing.Point(14, 182);
            this.xctrlTreeList.Name = "";
            this.xctrlTreeList.Size = new System.Drawing.Size(644, 263);
            this.xctrlTreeList.TabIndex = 17;
            // 
            // lci_xctrlTreeList
            // 
            this.lci_xctrlTreeList.Control = this.xctrlTreeList;
            this.lci_xctrlTreeList.Location = new System.Drawing.Point(0, 78);
            this.lci_xctrlTreeList.Name = "";
            this.lci_xctrlTreeList.Size = new System.Drawing.Size(648, 267);
            this.lci_xctrlTreeList.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlTreeList.TextVisible = false;
            // 
            // xctrlBasisKostentraegerOrtZuordnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "";
            this.Size = new System.Drawing.Size(672, 485);
            this.Load += new System.EventHandler(this.xctrlBasisKostentraegerOrtZuordnung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEntry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Zuweisung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonAssign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonUnassign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonCheckSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonUncheckSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectInsidePolygon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonDrawSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonUncheckAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Auswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlTreeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected DevExpress.XtraLayout.LayoutControl layoutControl1;
        protected DevExpress.XtraLayout.LayoutControlGroup Root;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEntry;
        protected DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditEntry;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonUncheckSingle;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonCheckSingle;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonUncheckAll;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonSelectInsidePolygon;
        protected DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectInsidePolygon;
        protected DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonUncheckAll;
        protected DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonCheckSingle;
        protected DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonUncheckSingle;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonAssign;
        protected DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonAssign;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonUnassign;
        protected DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonUnassign;
        protected DevExpress.XtraLayout.LayoutControlGroup lcg_Zuweisung;
        protected DevExpress.XtraLayout.LayoutControlGroup lcg_Auswahl;
        protected xctrlBasisBillingCriteriaTreeList xctrlTreeList;
        protected DevExpress.XtraLayout.LayoutControlItem lci_xctrlTreeList;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonDrawSelected;
        protected DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonDrawSelected;
    }
}
