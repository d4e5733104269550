namespace talneRa {

    partial class xctrlSelectData {

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraTreeList.TreeList treeListFiles;
        private DevExpress.XtraEditors.TextEdit textEditPath;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPath;
        private DevExpress.XtraLayout.LayoutControlItem lc_treeListFiles;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraEditors.PanelControl panelControlFiles;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem lc_panelControlFiles;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlSelectData));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControlFiles = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.treeListFiles = new DevExpress.XtraTreeList.TreeList();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            this.textEditPath = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_treeListFiles = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_panelControlFiles = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFiles)).BeginInit();
            this.panelControlFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_panelControlFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.panelControlFiles);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.treeListFiles);
            this.layoutControl1.Controls.Add(this.textEditPath);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(513, 320);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControlFiles
            // 
            this.panelControlFiles.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControlFiles.Appearance.Options.UseBackColor = true;
            this.panelControlFiles.Controls.Add(this.labelControl1);
            this.panelControlFiles.Location = new System.Drawing.Point(12, 232);
            this.panelControlFiles.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlFiles.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlFiles.Name = "panelControlFiles";
            this.panelControlFiles.Size = new System.Drawing.Size(489, 26);
            this.panelControlFiles.TabIndex = 10;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl1.Location = new System.Drawing.Point(200, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(106, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "keine Dateien vorhanden";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(263, 286);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(238, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 9;
            this.simpleButtonCancel.Text = "Abbrechen";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 286);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(247, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 8;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(46, 262);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(455, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 7;
            this.textEditName.EditValueChanged += new System.EventHandler(this.textEditName_EditValueChanged);
            // 
            // treeListFiles
            // 
            this.treeListFiles.Location = new System.Drawing.Point(12, 36);
            this.treeListFiles.Name = "treeListFiles";
            this.treeListFiles.OptionsBehavior.Editable = false;
            this.treeListFiles.OptionsView.BestFitNodes = DevExpress.XtraTreeList.TreeListBestFitNodes.All;
            this.treeListFiles.OptionsView.ShowIndicator = false;
            this.treeListFiles.OptionsView.ShowPreview = true;
            this.treeListFiles.OptionsView.ShowVertLines = false;
            this.treeListFiles.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeListFiles.Size = new System.Drawing.Size(489, 192);
            this.treeListFiles.StateImageList = this.svgImageCollection1;
            this.treeListFiles.TabIndex = 5;
            this.treeListFiles.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListFiles_FocusedNodeChanged);
            this.treeListFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeListFiles_MouseDoubleClick);
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("doc", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.doc"))));
            // 
            // textEditPath
            // 
            this.textEditPath.Location = new System.Drawing.Point(46, 12);
            this.textEditPath.Name = "textEditPath";
            this.textEditPath.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEditPath.Properties.Appearance.Options.UseBackColor = true;
            this.textEditPath.Properties.ReadOnly = true;
            this.textEditPath.Size = new System.Drawing.Size(455, 20);
            this.textEditPath.StyleController = this.layoutControl1;
            this.textEditPath.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditPath,
            this.lc_treeListFiles,
            this.lc_textEditName,
            this.lc_simpleButtonOK,
            this.lc_simpleButtonCancel,
            this.lc_panelControlFiles});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(513, 320);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditPath
            // 
            this.lc_textEditPath.Control = this.textEditPath;
            this.lc_textEditPath.CustomizationFormText = "Pfad:";
            this.lc_textEditPath.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditPath.Name = "lc_textEditPath";
            this.lc_textEditPath.Size = new System.Drawing.Size(493, 24);
            this.lc_textEditPath.Text = "Pfad:";
            this.lc_textEditPath.TextSize = new System.Drawing.Size(31, 13);
            // 
            // lc_treeListFiles
            // 
            this.lc_treeListFiles.Control = this.treeListFiles;
            this.lc_treeListFiles.CustomizationFormText = "lc_treeListFiles";
            this.lc_treeListFiles.Location = new System.Drawing.Point(0, 24);
            this.lc_treeListFiles.Name = "lc_treeListFiles";
            this.lc_treeListFiles.Size = new System.Drawing.Size(493, 196);
            this.lc_treeListFiles.TextSize = new System.Drawing.Size(0, 0);
            this.lc_treeListFiles.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name:";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 250);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(493, 24);
            this.lc_textEditName.Text = "Name:";
            this.lc_textEditName.TextSize = new System.Drawing.Size(31, 13);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 274);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(251, 26);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonCancel
            // 
            this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
            this.lc_simpleButtonCancel.CustomizationFormText = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Location = new System.Drawing.Point(251, 274);
            this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Size = new System.Drawing.Size(242, 26);
            this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancel.TextVisible = false;
            // 
            // lc_panelControlFiles
            // 
            this.lc_panelControlFiles.Control = this.panelControlFiles;
            this.lc_panelControlFiles.Location = new System.Drawing.Point(0, 220);
            this.lc_panelControlFiles.Name = "lc_panelControlFiles";
            this.lc_panelControlFiles.Size = new System.Drawing.Size(493, 30);
            this.lc_panelControlFiles.TextSize = new System.Drawing.Size(0, 0);
            this.lc_panelControlFiles.TextVisible = false;
            this.lc_panelControlFiles.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlSelectData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlSelectData";
            this.Size = new System.Drawing.Size(513, 320);
            this.Load += new System.EventHandler(this.xctrlSelectVorlage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFiles)).EndInit();
            this.panelControlFiles.ResumeLayout(false);
            this.panelControlFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_panelControlFiles)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
