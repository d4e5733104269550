namespace quaveNia
{
    partial class xctrlErrorList
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.TreeList treeListErrors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemErrorList;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            treeListErrors = new DevExpress.XtraTreeList.TreeList();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemErrorList = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeListErrors).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemErrorList).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(treeListErrors);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(1013, 715);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // treeListErrors
            // 
            treeListErrors.Location = new System.Drawing.Point(12, 31);
            treeListErrors.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            treeListErrors.MinWidth = 23;
            treeListErrors.Name = "treeListErrors";
            treeListErrors.OptionsBehavior.Editable = false;
            treeListErrors.OptionsView.ShowIndicator = false;
            treeListErrors.Size = new System.Drawing.Size(989, 672);
            treeListErrors.TabIndex = 4;
            treeListErrors.TreeLevelWidth = 21;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemErrorList });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(1013, 715);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemErrorList
            // 
            layoutControlItemErrorList.Control = treeListErrors;
            layoutControlItemErrorList.CustomizationFormText = "Fehler beim Einrichten";
            layoutControlItemErrorList.Location = new System.Drawing.Point(0, 0);
            layoutControlItemErrorList.Name = "layoutControlItemErrorList";
            layoutControlItemErrorList.Size = new System.Drawing.Size(993, 695);
            layoutControlItemErrorList.Text = "Fehler beim Einrichten";
            layoutControlItemErrorList.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemErrorList.TextSize = new System.Drawing.Size(59, 16);
            // 
            // xctrlErrorList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "xctrlErrorList";
            Size = new System.Drawing.Size(1013, 715);
            Load += xctrlErrorList_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeListErrors).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemErrorList).EndInit();
            ResumeLayout(false);
        }
    }
}
