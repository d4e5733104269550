namespace evmeVia
{
    partial class xctrlPlatteAnlegen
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.checkEditFreiesPicken = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonAnlegen = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlOffset_Unit = new DevExpress.XtraEditors.LabelControl();
            this.textEditOffset = new DevExpress.XtraEditors.TextEdit();
            this.xctrlLayerSelectionPlatte = new xctrlLayerSelection();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonAnlegenBoden = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditFreiesPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditOffset = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlOffset_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_xctrlLayerSelection1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFreiesPicken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonAnlegenBoden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFreiesPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlOffset_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.checkEditFreiesPicken);
            this.layoutControl1.Controls.Add(this.simpleButtonAnlegen);
            this.layoutControl1.Controls.Add(this.labelControlOffset_Unit);
            this.layoutControl1.Controls.Add(this.textEditOffset);
            this.layoutControl1.Controls.Add(this.xctrlLayerSelectionPlatte);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(78, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(237, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 10;
            // 
            // checkEditFreiesPicken
            // 
            this.checkEditFreiesPicken.Location = new System.Drawing.Point(12, 36);
            this.checkEditFreiesPicken.Name = "checkEditFreiesPicken";
            this.checkEditFreiesPicken.Properties.Caption = "Freies Picken";
            this.checkEditFreiesPicken.Size = new System.Drawing.Size(303, 20);
            this.checkEditFreiesPicken.StyleController = this.layoutControl1;
            this.checkEditFreiesPicken.TabIndex = 9;
            this.checkEditFreiesPicken.CheckedChanged += new System.EventHandler(this.checkEditFreiesPicken_CheckedChanged);
            // 
            // simpleButtonAnlegen
            // 
            this.simpleButtonAnlegen.Location = new System.Drawing.Point(12, 364);
            this.simpleButtonAnlegen.Name = "simpleButtonAnlegen";
            this.simpleButtonAnlegen.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonAnlegen.StyleController = this.layoutControl1;
            this.simpleButtonAnlegen.TabIndex = 8;
            this.simpleButtonAnlegen.Text = "Bodenplatte anlegen";
            this.simpleButtonAnlegen.Click += new System.EventHandler(this.simpleButtonAnlegen_Click);
            // 
            // labelControlOffset_Unit
            // 
            this.labelControlOffset_Unit.Location = new System.Drawing.Point(299, 60);
            this.labelControlOffset_Unit.Name = "labelControlOffset_Unit";
            this.labelControlOffset_Unit.Size = new System.Drawing.Size(16, 20);
            this.labelControlOffset_Unit.StyleController = this.layoutControl1;
            this.labelControlOffset_Unit.TabIndex = 7;
            this.labelControlOffset_Unit.Text = "m";
            // 
            // textEditOffset
            // 
            this.textEditOffset.EditValue = "0";
            this.textEditOffset.Location = new System.Drawing.Point(78, 60);
            this.textEditOffset.Name = "textEditOffset";
            this.textEditOffset.Size = new System.Drawing.Size(217, 20);
            this.textEditOffset.StyleController = this.layoutControl1;
            this.textEditOffset.TabIndex = 6;
            // 
            // xctrlLayerSelectionPlatte
            // 
            this.xctrlLayerSelectionPlatte.Location = new System.Drawing.Point(12, 84);
            this.xctrlLayerSelectionPlatte.Name = "xctrlLayerSelectionPlatte";
            this.xctrlLayerSelectionPlatte.Size = new System.Drawing.Size(303, 276);
            this.xctrlLayerSelectionPlatte.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_xctrlLayerSelection1,
            this.emptySpaceItem1,
            this.lc_simpleButtonAnlegenBoden,
            this.lc_checkEditFreiesPicken,
            this.lc_textEditOffset,
            this.lc_labelControlOffset_Unit,
            this.lc_textEditName});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 378);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 194);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonAnlegenBoden
            // 
            this.lc_simpleButtonAnlegenBoden.Control = this.simpleButtonAnlegen;
            this.lc_simpleButtonAnlegenBoden.CustomizationFormText = "lc_simpleButtonAnlegenBoden";
            this.lc_simpleButtonAnlegenBoden.Location = new System.Drawing.Point(0, 352);
            this.lc_simpleButtonAnlegenBoden.Name = "lc_simpleButtonAnlegenBoden";
            this.lc_simpleButtonAnlegenBoden.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonAnlegenBoden.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonAnlegenBoden.TextVisible = false;
            // 
            // lc_checkEditFreiesPicken
            // 
            this.lc_checkEditFreiesPicken.Control = this.checkEditFreiesPicken;
            this.lc_checkEditFreiesPicken.CustomizationFormText = "lc_checkEditFreiesPicken";
            this.lc_checkEditFreiesPicken.Location = new System.Drawing.Point(0, 24);
            this.lc_checkEditFreiesPicken.Name = "lc_checkEditFreiesPicken";
            this.lc_checkEditFreiesPicken.Size = new System.Drawing.Size(307, 24);
            this.lc_checkEditFreiesPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditFreiesPicken.TextVisible = false;
            // 
            // lc_textEditOffset
            // 
            this.lc_textEditOffset.Control = this.textEditOffset;
            this.lc_textEditOffset.CustomizationFormText = "Offset:";
            this.lc_textEditOffset.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditOffset.Name = "lc_textEditOffset";
            this.lc_textEditOffset.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditOffset.Text = "Offset:";
            this.lc_textEditOffset.TextSize = new System.Drawing.Size(54, 13);
            // 
            // lc_labelControlOffset_Unit
            // 
            this.lc_labelControlOffset_Unit.Control = this.labelControlOffset_Unit;
            this.lc_labelControlOffset_Unit.CustomizationFormText = "lc_labelControlOffset_Unit";
            this.lc_labelControlOffset_Unit.Location = new System.Drawing.Point(287, 48);
            this.lc_labelControlOffset_Unit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlOffset_Unit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlOffset_Unit.Name = "lc_labelControlOffset_Unit";
            this.lc_labelControlOffset_Unit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlOffset_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlOffset_Unit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlOffset_Unit.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditName.Text = "Name:";
            this.lc_textEditName.TextSize = new System.Drawing.Size(54, 13);
            // 
            // lc_xctrlLayerSelection1
            // 
            this.lc_xctrlLayerSelection1.Control = this.xctrlLayerSelectionPlatte;
            this.lc_xctrlLayerSelection1.CustomizationFormText = "lc_xctrlLayerSelection1";
            this.lc_xctrlLayerSelection1.Location = new System.Drawing.Point(0, 72);
            this.lc_xctrlLayerSelection1.MaxSize = new System.Drawing.Size(0, 280);
            this.lc_xctrlLayerSelection1.MinSize = new System.Drawing.Size(104, 280);
            this.lc_xctrlLayerSelection1.Name = "lc_xctrlLayerSelection1";
            this.lc_xctrlLayerSelection1.Size = new System.Drawing.Size(307, 280);
            this.lc_xctrlLayerSelection1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlLayerSelection1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlLayerSelection1.TextVisible = false;
            // 
            // xctrlPlatteAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlPlatteAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlBodenplatteAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFreiesPicken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonAnlegenBoden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFreiesPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlOffset_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private xctrlLayerSelection xctrlLayerSelectionPlatte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelection1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditFreiesPicken;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAnlegen;
        private DevExpress.XtraEditors.LabelControl labelControlOffset_Unit;
        private DevExpress.XtraEditors.TextEdit textEditOffset;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonAnlegenBoden;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditFreiesPicken;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditOffset;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlOffset_Unit;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
    }
}
