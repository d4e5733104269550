namespace evmeVia
{
    partial class xctrlInnenputzAnlegen
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditKonstruktion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonPickPutz = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_simpleButtonPickPutz = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_comboBoxEditKonstruktion = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlLayerSelectionPutz = new evmeVia.xctrlLayerSelection();
            this.lc_xctrlLayerSelection1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKonstruktion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickPutz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKonstruktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditKonstruktion);
            this.layoutControl1.Controls.Add(this.simpleButtonPickPutz);
            this.layoutControl1.Controls.Add(this.xctrlLayerSelectionPutz);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditKonstruktion
            // 
            this.comboBoxEditKonstruktion.Location = new System.Drawing.Point(88, 12);
            this.comboBoxEditKonstruktion.Name = "comboBoxEditKonstruktion";
            this.comboBoxEditKonstruktion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditKonstruktion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditKonstruktion.Size = new System.Drawing.Size(227, 20);
            this.comboBoxEditKonstruktion.StyleController = this.layoutControl1;
            this.comboBoxEditKonstruktion.TabIndex = 6;
            // 
            // simpleButtonPickPutz
            // 
            this.simpleButtonPickPutz.Location = new System.Drawing.Point(12, 320);
            this.simpleButtonPickPutz.Name = "simpleButtonPickPutz";
            this.simpleButtonPickPutz.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonPickPutz.StyleController = this.layoutControl1;
            this.simpleButtonPickPutz.TabIndex = 5;
            this.simpleButtonPickPutz.Text = "Anlegen";
            this.simpleButtonPickPutz.Click += new System.EventHandler(this.simpleButtonPickPutz_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_xctrlLayerSelection1,
            this.lc_simpleButtonPickPutz,
            this.emptySpaceItem1,
            this.lc_comboBoxEditKonstruktion});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_simpleButtonPickPutz
            // 
            this.lc_simpleButtonPickPutz.Control = this.simpleButtonPickPutz;
            this.lc_simpleButtonPickPutz.CustomizationFormText = "lc_simpleButtonPickPutz";
            this.lc_simpleButtonPickPutz.Location = new System.Drawing.Point(0, 308);
            this.lc_simpleButtonPickPutz.Name = "lc_simpleButtonPickPutz";
            this.lc_simpleButtonPickPutz.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonPickPutz.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickPutz.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 334);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 238);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_comboBoxEditKonstruktion
            // 
            this.lc_comboBoxEditKonstruktion.Control = this.comboBoxEditKonstruktion;
            this.lc_comboBoxEditKonstruktion.CustomizationFormText = "Konstruktion";
            this.lc_comboBoxEditKonstruktion.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditKonstruktion.Name = "lc_comboBoxEditKonstruktion";
            this.lc_comboBoxEditKonstruktion.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditKonstruktion.Text = "Konstruktion";
            this.lc_comboBoxEditKonstruktion.TextSize = new System.Drawing.Size(64, 13);
            // 
            // xctrlLayerSelectionPutz
            // 
            this.xctrlLayerSelectionPutz.Location = new System.Drawing.Point(12, 36);
            this.xctrlLayerSelectionPutz.Name = "xctrlLayerSelectionPutz";
            this.xctrlLayerSelectionPutz.Size = new System.Drawing.Size(303, 280);
            this.xctrlLayerSelectionPutz.TabIndex = 4;
            // 
            // lc_xctrlLayerSelection1
            // 
            this.lc_xctrlLayerSelection1.Control = this.xctrlLayerSelectionPutz;
            this.lc_xctrlLayerSelection1.CustomizationFormText = "lc_xctrlLayerSelection1";
            this.lc_xctrlLayerSelection1.Location = new System.Drawing.Point(0, 24);
            this.lc_xctrlLayerSelection1.Name = "lc_xctrlLayerSelection1";
            this.lc_xctrlLayerSelection1.Size = new System.Drawing.Size(307, 284);
            this.lc_xctrlLayerSelection1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlLayerSelection1.TextVisible = false;
            // 
            // xctrlInnenputzAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlInnenputzAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlInnenputzAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKonstruktion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickPutz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKonstruktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditKonstruktion;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickPutz;
        private xctrlLayerSelection xctrlLayerSelectionPutz;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelection1;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickPutz;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditKonstruktion;
    }
}
