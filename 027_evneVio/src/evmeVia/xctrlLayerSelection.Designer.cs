namespace evmeVia
{
    partial class xctrlLayerSelection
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
            this.pictureEditError = new DevExpress.XtraEditors.PictureEdit();
            this.splitContainerControl_LAYER = new DevExpress.XtraEditors.SplitContainerControl();
            this.listBoxControl_LAYER = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_splitContainerControl_LAYER = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_pictureEditError = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemError = new DevExpress.XtraLayout.EmptySpaceItem();
            this.localGraphicControl2D = new lorlaZa.graphicControl2D();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_LAYER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_LAYER.Panel1)).BeginInit();
            this.splitContainerControl_LAYER.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_LAYER.Panel2)).BeginInit();
            this.splitContainerControl_LAYER.Panel2.SuspendLayout();
            this.splitContainerControl_LAYER.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_LAYER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_splitContainerControl_LAYER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.pictureEditError);
            this.layoutControl1.Controls.Add(this.splitContainerControl_LAYER);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 327);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // pictureEditError
            // 
            this.pictureEditError.Location = new System.Drawing.Point(2, 2);
            this.pictureEditError.Name = "pictureEditError";
            this.pictureEditError.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditError.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditError.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditError.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditError.Size = new System.Drawing.Size(16, 20);
            this.pictureEditError.StyleController = this.layoutControl1;
            this.pictureEditError.TabIndex = 5;
            // 
            // splitContainerControl_LAYER
            // 
            this.splitContainerControl_LAYER.Horizontal = false;
            this.splitContainerControl_LAYER.Location = new System.Drawing.Point(22, 18);
            this.splitContainerControl_LAYER.Name = "splitContainerControl_LAYER";
            this.splitContainerControl_LAYER.Panel1.Controls.Add(this.listBoxControl_LAYER);
            this.splitContainerControl_LAYER.Panel1.Text = "Panel1";
            this.splitContainerControl_LAYER.Panel2.Controls.Add(this.localGraphicControl2D);
            this.splitContainerControl_LAYER.Panel2.Text = "Panel2";
            this.splitContainerControl_LAYER.Size = new System.Drawing.Size(303, 307);
            this.splitContainerControl_LAYER.SplitterPosition = 128;
            this.splitContainerControl_LAYER.TabIndex = 4;
            this.splitContainerControl_LAYER.Text = "splitContainerControl1";
            // 
            // listBoxControl_LAYER
            // 
            this.listBoxControl_LAYER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControl_LAYER.Location = new System.Drawing.Point(0, 0);
            this.listBoxControl_LAYER.Name = "listBoxControl_LAYER";
            this.listBoxControl_LAYER.Size = new System.Drawing.Size(303, 128);
            this.listBoxControl_LAYER.TabIndex = 0;
            this.listBoxControl_LAYER.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_LAYER_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_splitContainerControl_LAYER,
            this.lc_pictureEditError,
            this.emptySpaceItemError});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 327);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_splitContainerControl_LAYER
            // 
            this.lc_splitContainerControl_LAYER.Control = this.splitContainerControl_LAYER;
            this.lc_splitContainerControl_LAYER.CustomizationFormText = "Oberbau";
            this.lc_splitContainerControl_LAYER.Location = new System.Drawing.Point(20, 0);
            this.lc_splitContainerControl_LAYER.Name = "lc_splitContainerControl_LAYER";
            this.lc_splitContainerControl_LAYER.Size = new System.Drawing.Size(307, 327);
            this.lc_splitContainerControl_LAYER.Text = "Oberbau";
            this.lc_splitContainerControl_LAYER.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_splitContainerControl_LAYER.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lc_pictureEditError
            // 
            this.lc_pictureEditError.Control = this.pictureEditError;
            this.lc_pictureEditError.Location = new System.Drawing.Point(0, 0);
            this.lc_pictureEditError.MinSize = new System.Drawing.Size(20, 24);
            this.lc_pictureEditError.Name = "lc_pictureEditError";
            this.lc_pictureEditError.Size = new System.Drawing.Size(20, 24);
            this.lc_pictureEditError.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_pictureEditError.TextSize = new System.Drawing.Size(0, 0);
            this.lc_pictureEditError.TextVisible = false;
            this.lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItemError
            // 
            this.emptySpaceItemError.AllowHotTrack = false;
            this.emptySpaceItemError.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItemError.Name = "emptySpaceItemError";
            this.emptySpaceItemError.Size = new System.Drawing.Size(20, 303);
            this.emptySpaceItemError.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // localGraphicControl2D
            // 
            this.localGraphicControl2D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localGraphicControl2D.Location = new System.Drawing.Point(0, 0);
            this.localGraphicControl2D.Name = "localGraphicControl2D";
            this.localGraphicControl2D.Size = new System.Drawing.Size(303, 169);
            this.localGraphicControl2D.TabIndex = 0;
            // 
            // xctrlLayerSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlLayerSelection";
            this.Size = new System.Drawing.Size(327, 327);
            this.Load += new System.EventHandler(this.xctrlLayerSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_LAYER.Panel1)).EndInit();
            this.splitContainerControl_LAYER.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_LAYER.Panel2)).EndInit();
            this.splitContainerControl_LAYER.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_LAYER)).EndInit();
            this.splitContainerControl_LAYER.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_LAYER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_splitContainerControl_LAYER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_LAYER;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_LAYER;
        private DevExpress.XtraLayout.LayoutControlItem lc_splitContainerControl_LAYER;
        private lorlaZa.graphicControl2D localGraphicControl2D;
        private DevExpress.XtraEditors.PictureEdit pictureEditError;
        private DevExpress.XtraLayout.LayoutControlItem lc_pictureEditError;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemError;
    }
}
