namespace evmeVia
{
    partial class xctrlEditLayer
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
            this.textEditGeschoss = new DevExpress.XtraEditors.TextEdit();
            this.textEditGebaeude = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonAendern = new DevExpress.XtraEditors.SimpleButton();
            this.xctrlLayerSelectionBauteil = new xctrlLayerSelection();
            this.textEditBauteil = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditBauteil = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonAendern = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_textEditGebaeude = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditGeschoss = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_xctrlLayerSelectionBauteil = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGeschoss.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGebaeude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBauteil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBauteil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonAendern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditGebaeude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditGeschoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelectionBauteil)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEditGeschoss);
            this.layoutControl1.Controls.Add(this.textEditGebaeude);
            this.layoutControl1.Controls.Add(this.simpleButtonAendern);
            this.layoutControl1.Controls.Add(this.xctrlLayerSelectionBauteil);
            this.layoutControl1.Controls.Add(this.textEditBauteil);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditGeschoss
            // 
            this.textEditGeschoss.Enabled = false;
            this.textEditGeschoss.Location = new System.Drawing.Point(73, 36);
            this.textEditGeschoss.Name = "textEditGeschoss";
            this.textEditGeschoss.Size = new System.Drawing.Size(242, 20);
            this.textEditGeschoss.StyleController = this.layoutControl1;
            this.textEditGeschoss.TabIndex = 8;
            // 
            // textEditGebaeude
            // 
            this.textEditGebaeude.Enabled = false;
            this.textEditGebaeude.Location = new System.Drawing.Point(73, 12);
            this.textEditGebaeude.Name = "textEditGebaeude";
            this.textEditGebaeude.Size = new System.Drawing.Size(242, 20);
            this.textEditGebaeude.StyleController = this.layoutControl1;
            this.textEditGebaeude.TabIndex = 7;
            // 
            // simpleButtonAendern
            // 
            this.simpleButtonAendern.Location = new System.Drawing.Point(12, 429);
            this.simpleButtonAendern.Name = "simpleButtonAendern";
            this.simpleButtonAendern.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonAendern.StyleController = this.layoutControl1;
            this.simpleButtonAendern.TabIndex = 6;
            this.simpleButtonAendern.Text = "Ändern";
            this.simpleButtonAendern.Click += new System.EventHandler(this.simpleButtonAendern_Click);
            // 
            // xctrlLayerSelectionBauteil
            // 
            this.xctrlLayerSelectionBauteil.Location = new System.Drawing.Point(12, 84);
            this.xctrlLayerSelectionBauteil.Name = "xctrlLayerSelectionBauteil";
            this.xctrlLayerSelectionBauteil.Size = new System.Drawing.Size(303, 341);
            this.xctrlLayerSelectionBauteil.TabIndex = 5;
            // 
            // textEditBauteil
            // 
            this.textEditBauteil.Enabled = false;
            this.textEditBauteil.Location = new System.Drawing.Point(73, 60);
            this.textEditBauteil.Name = "textEditBauteil";
            this.textEditBauteil.Size = new System.Drawing.Size(242, 20);
            this.textEditBauteil.StyleController = this.layoutControl1;
            this.textEditBauteil.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditBauteil,
            this.lc_xctrlLayerSelectionBauteil,
            this.lc_simpleButtonAendern,
            this.emptySpaceItem1,
            this.lc_textEditGebaeude,
            this.lc_textEditGeschoss});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditBauteil
            // 
            this.lc_textEditBauteil.Control = this.textEditBauteil;
            this.lc_textEditBauteil.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditBauteil.Name = "lc_textEditBauteil";
            this.lc_textEditBauteil.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditBauteil.Text = "Bauteil";
            this.lc_textEditBauteil.TextSize = new System.Drawing.Size(49, 13);
            // 
            // lc_simpleButtonAendern
            // 
            this.lc_simpleButtonAendern.Control = this.simpleButtonAendern;
            this.lc_simpleButtonAendern.Location = new System.Drawing.Point(0, 417);
            this.lc_simpleButtonAendern.Name = "lc_simpleButtonAendern";
            this.lc_simpleButtonAendern.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonAendern.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonAendern.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 443);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 129);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_textEditGebaeude
            // 
            this.lc_textEditGebaeude.Control = this.textEditGebaeude;
            this.lc_textEditGebaeude.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditGebaeude.Name = "lc_textEditGebaeude";
            this.lc_textEditGebaeude.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditGebaeude.Text = "Gebäude";
            this.lc_textEditGebaeude.TextSize = new System.Drawing.Size(49, 13);
            // 
            // lc_textEditGeschoss
            // 
            this.lc_textEditGeschoss.Control = this.textEditGeschoss;
            this.lc_textEditGeschoss.Location = new System.Drawing.Point(0, 24);
            this.lc_textEditGeschoss.Name = "lc_textEditGeschoss";
            this.lc_textEditGeschoss.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditGeschoss.Text = "Geschoss";
            this.lc_textEditGeschoss.TextSize = new System.Drawing.Size(49, 13);
            // 
            // lc_xctrlLayerSelectionBauteil
            // 
            this.lc_xctrlLayerSelectionBauteil.Control = this.xctrlLayerSelectionBauteil;
            this.lc_xctrlLayerSelectionBauteil.Location = new System.Drawing.Point(0, 72);
            this.lc_xctrlLayerSelectionBauteil.MaxSize = new System.Drawing.Size(0, 345);
            this.lc_xctrlLayerSelectionBauteil.MinSize = new System.Drawing.Size(81, 345);
            this.lc_xctrlLayerSelectionBauteil.Name = "lc_xctrlLayerSelectionBauteil";
            this.lc_xctrlLayerSelectionBauteil.Size = new System.Drawing.Size(307, 345);
            this.lc_xctrlLayerSelectionBauteil.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlLayerSelectionBauteil.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlLayerSelectionBauteil.TextVisible = false;
            // 
            // xctrlEditLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlEditLayer";
            this.Size = new System.Drawing.Size(327, 592);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditGeschoss.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGebaeude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBauteil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBauteil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonAendern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditGebaeude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditGeschoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelectionBauteil)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditBauteil;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBauteil;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAendern;
        private xctrlLayerSelection xctrlLayerSelectionBauteil;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelectionBauteil;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonAendern;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditGeschoss;
        private DevExpress.XtraEditors.TextEdit textEditGebaeude;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditGebaeude;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditGeschoss;
    }
}
