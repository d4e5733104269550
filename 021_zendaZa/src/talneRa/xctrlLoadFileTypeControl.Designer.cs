namespace talneRa
{
    partial class xctrlLoadFileTypeControl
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
            this.checkButton_OnlyUsedFiles = new DevExpress.XtraEditors.CheckButton();
            this.but_Okay = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Title = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControl_LoadedFiles = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Title = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkButton_OnlyUsedFiles = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Search = new DevExpress.XtraEditors.TextEdit();
            this.lci_Search = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_LoadedFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkButton_OnlyUsedFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Search.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Search)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkButton_OnlyUsedFiles);
            this.layoutControl1.Controls.Add(this.but_Okay);
            this.layoutControl1.Controls.Add(this.labelControl_Title);
            this.layoutControl1.Controls.Add(this.listBoxControl_LoadedFiles);
            this.layoutControl1.Controls.Add(this.textEdit_Search);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2345, 103, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(378, 396);
            this.layoutControl1.TabIndex = 0;
            // 
            // checkButton_OnlyUsedFiles
            // 
            this.checkButton_OnlyUsedFiles.Location = new System.Drawing.Point(6, 368);
            this.checkButton_OnlyUsedFiles.Size = new System.Drawing.Size(154, 22);
            this.checkButton_OnlyUsedFiles.StyleController = this.layoutControl1;
            this.checkButton_OnlyUsedFiles.TabIndex = 7;
            this.checkButton_OnlyUsedFiles.CheckedChanged += new System.EventHandler(this.checkButton_OnlyUsedFiles_CheckedChanged);
            // 
            // but_Okay
            // 
            this.but_Okay.Location = new System.Drawing.Point(304, 368);
            this.but_Okay.Size = new System.Drawing.Size(68, 22);
            this.but_Okay.StyleController = this.layoutControl1;
            this.but_Okay.TabIndex = 6;
            this.but_Okay.Click += new System.EventHandler(this.but_Okay_Click);
            // 
            // labelControl_Title
            // 
            this.labelControl_Title.Appearance.Font = new System.Drawing.Font(this.labelControl_Title.Appearance.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Title.Appearance.Options.UseFont = true;
            this.labelControl_Title.Location = new System.Drawing.Point(6, 6);
            this.labelControl_Title.Size = new System.Drawing.Size(85, 14);
            this.labelControl_Title.StyleController = this.layoutControl1;
            this.labelControl_Title.TabIndex = 5;
            // 
            // listBoxControl_LoadedFiles
            // 
            this.listBoxControl_LoadedFiles.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControl_LoadedFiles.Location = new System.Drawing.Point(6, 24);
            this.listBoxControl_LoadedFiles.Size = new System.Drawing.Size(366, 340);
            this.listBoxControl_LoadedFiles.StyleController = this.layoutControl1;
            this.listBoxControl_LoadedFiles.TabIndex = 4;
            this.listBoxControl_LoadedFiles.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_LoadedFiles_SelectedIndexChanged);
            this.listBoxControl_LoadedFiles.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.listBoxControl_LoadedFiles_DrawItem);
            this.listBoxControl_LoadedFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxControl_LoadedFiles_MouseDoubleClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.lci_Title,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.lci_checkButton_OnlyUsedFiles,
            this.lci_Search});
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(378, 396);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.listBoxControl_LoadedFiles;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 18);
            this.layoutControlItem1.Size = new System.Drawing.Size(370, 344);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lci_Title
            // 
            this.lci_Title.Control = this.labelControl_Title;
            this.lci_Title.Location = new System.Drawing.Point(0, 0);
            this.lci_Title.Size = new System.Drawing.Size(370, 18);
            this.lci_Title.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Title.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(288, 362);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 23);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 23);
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_Okay;
            this.layoutControlItem2.Location = new System.Drawing.Point(298, 362);
            this.layoutControlItem2.Size = new System.Drawing.Size(72, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem2.Click += new System.EventHandler(this.but_Okay_Click);
            // 
            // lci_checkButton_OnlyUsedFiles
            // 
            this.lci_checkButton_OnlyUsedFiles.Control = this.checkButton_OnlyUsedFiles;
            this.lci_checkButton_OnlyUsedFiles.Location = new System.Drawing.Point(0, 362);
            this.lci_checkButton_OnlyUsedFiles.Size = new System.Drawing.Size(158, 26);
            this.lci_checkButton_OnlyUsedFiles.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkButton_OnlyUsedFiles.TextVisible = false;
            this.lci_checkButton_OnlyUsedFiles.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // textEdit_Search
            // 
            this.textEdit_Search.Location = new System.Drawing.Point(209, 368);
            this.textEdit_Search.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Search.StyleController = this.layoutControl1;
            this.textEdit_Search.TabIndex = 8;
            // 
            // lci_Search
            // 
            this.lci_Search.Control = this.textEdit_Search;
            this.lci_Search.Location = new System.Drawing.Point(158, 362);
            this.lci_Search.Size = new System.Drawing.Size(130, 26);
            this.lci_Search.TextSize = new System.Drawing.Size(33, 13);
            this.lci_Search.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlLoadFileTypeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Size = new System.Drawing.Size(378, 396);
            this.Load += new System.EventHandler(this.xctrlLoadFileTypeDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_LoadedFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkButton_OnlyUsedFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Search.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Search)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl_Title;
        protected DevExpress.XtraEditors.ListBoxControl listBoxControl_LoadedFiles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem lci_Title;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        internal DevExpress.XtraEditors.SimpleButton but_Okay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        protected DevExpress.XtraEditors.CheckButton checkButton_OnlyUsedFiles;
        protected DevExpress.XtraLayout.LayoutControlItem lci_checkButton_OnlyUsedFiles;
        protected DevExpress.XtraEditors.TextEdit textEdit_Search;
        private DevExpress.XtraLayout.LayoutControlItem lci_Search;
    }
}
