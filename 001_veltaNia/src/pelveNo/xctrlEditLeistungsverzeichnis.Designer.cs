namespace pelveNo
{
    partial class xctrlEditLeistungsverzeichnis
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Von Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lc_ImportLV = new DevExpress.XtraLayout.LayoutControl();
            this.but_AlleAbwaehlen = new DevExpress.XtraEditors.SimpleButton();
            this.but_AlleAuswaehlen = new DevExpress.XtraEditors.SimpleButton();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.treeListImportPositionen = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_OK_but = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Cancel_but = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.lc_ImportLV)).BeginInit();
            this.lc_ImportLV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListImportPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_OK_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Cancel_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // lc_ImportLV
            // 
            this.lc_ImportLV.AllowCustomization = false;
            this.lc_ImportLV.Controls.Add(this.but_AlleAbwaehlen);
            this.lc_ImportLV.Controls.Add(this.but_AlleAuswaehlen);
            this.lc_ImportLV.Controls.Add(this.but_OK);
            this.lc_ImportLV.Controls.Add(this.but_Cancel);
            this.lc_ImportLV.Controls.Add(this.treeListImportPositionen);
            this.lc_ImportLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lc_ImportLV.Location = new System.Drawing.Point(0, 0);
            this.lc_ImportLV.Name = "lc_ImportLV";
            this.lc_ImportLV.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(986, -858, 250, 350);
            this.lc_ImportLV.Root = this.layoutControlGroup1;
            this.lc_ImportLV.Size = new System.Drawing.Size(461, 450);
            this.lc_ImportLV.TabIndex = 0;
            // 
            // but_AlleAbwaehlen
            // 
            this.but_AlleAbwaehlen.Location = new System.Drawing.Point(232, 68);
            this.but_AlleAbwaehlen.Name = "but_AlleAbwaehlen";
            this.but_AlleAbwaehlen.Size = new System.Drawing.Size(201, 22);
            this.but_AlleAbwaehlen.StyleController = this.lc_ImportLV;
            this.but_AlleAbwaehlen.TabIndex = 8;
            this.but_AlleAbwaehlen.Text = "Alle Abwählen";
            this.but_AlleAbwaehlen.Click += new System.EventHandler(this.but_AlleAbwaehlen_Click);
            // 
            // but_AlleAuswaehlen
            // 
            this.but_AlleAuswaehlen.Location = new System.Drawing.Point(28, 68);
            this.but_AlleAuswaehlen.Name = "but_AlleAuswaehlen";
            this.but_AlleAuswaehlen.Size = new System.Drawing.Size(200, 22);
            this.but_AlleAuswaehlen.StyleController = this.lc_ImportLV;
            this.but_AlleAuswaehlen.TabIndex = 7;
            this.but_AlleAuswaehlen.Text = "Alle auswählen";
            this.but_AlleAuswaehlen.Click += new System.EventHandler(this.but_AlleAuswaehlen_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(22, 408);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(206, 22);
            this.but_OK.StyleController = this.lc_ImportLV;
            this.but_OK.TabIndex = 6;
            this.but_OK.Text = "OK";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(232, 408);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(207, 22);
            this.but_Cancel.StyleController = this.lc_ImportLV;
            this.but_Cancel.TabIndex = 5;
            this.but_Cancel.Text = "Abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // treeListImportPositionen
            // 
            this.treeListImportPositionen.Location = new System.Drawing.Point(22, 110);
            this.treeListImportPositionen.Name = "treeListImportPositionen";
            this.treeListImportPositionen.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeListImportPositionen.OptionsView.ShowIndicator = false;
            this.treeListImportPositionen.Size = new System.Drawing.Size(417, 294);
            this.treeListImportPositionen.TabIndex = 4;
            this.treeListImportPositionen.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListImportPositionen_NodeCellStyle);
            this.treeListImportPositionen.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeListImportPositionen_BeforeExpand);
            this.treeListImportPositionen.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListImportPositionen_AfterCheckNode);
            this.treeListImportPositionen.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeListImportPositionen_ShowingEditor);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(461, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Leistungsverzeichnis importieren";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlItem1,
            this.lc_OK_but,
            this.lc_Cancel_but,
            this.emptySpaceItem1});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(443, 434);
            this.layoutControlGroup3.Text = "Leistungsverzeichnis importieren";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup2.Size = new System.Drawing.Size(421, 59);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_AlleAuswaehlen;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(204, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.but_AlleAbwaehlen;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(205, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeListImportPositionen;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(421, 298);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_OK_but
            // 
            this.lc_OK_but.Control = this.but_OK;
            this.lc_OK_but.CustomizationFormText = "lc_OK_but";
            this.lc_OK_but.Location = new System.Drawing.Point(0, 367);
            this.lc_OK_but.Name = "lc_OK_but";
            this.lc_OK_but.Size = new System.Drawing.Size(210, 26);
            this.lc_OK_but.TextSize = new System.Drawing.Size(0, 0);
            this.lc_OK_but.TextVisible = false;
            // 
            // lc_Cancel_but
            // 
            this.lc_Cancel_but.Control = this.but_Cancel;
            this.lc_Cancel_but.CustomizationFormText = "lc_Cancel_but";
            this.lc_Cancel_but.Location = new System.Drawing.Point(210, 367);
            this.lc_Cancel_but.Name = "lc_Cancel_but";
            this.lc_Cancel_but.Size = new System.Drawing.Size(211, 26);
            this.lc_Cancel_but.TextSize = new System.Drawing.Size(0, 0);
            this.lc_Cancel_but.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 59);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(421, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlEditLeistungsverzeichnis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lc_ImportLV);
            this.MinimumSize = new System.Drawing.Size(460, 450);
            this.Name = "xctrlEditLeistungsverzeichnis";
            this.Size = new System.Drawing.Size(461, 450);
            this.Load += new System.EventHandler(this.xctrlImportLvPosition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lc_ImportLV)).EndInit();
            this.lc_ImportLV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListImportPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_OK_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Cancel_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lc_ImportLV;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraTreeList.TreeList treeListImportPositionen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Cancel_but;
        private DevExpress.XtraLayout.LayoutControlItem lc_OK_but;
        private DevExpress.XtraEditors.SimpleButton but_AlleAuswaehlen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton but_AlleAbwaehlen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
