namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    partial class xctrlLVCreation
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
            this.checkButtonFromObject = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonWithoutPosition = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonWithPosition = new DevExpress.XtraEditors.CheckButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkButtonFromObject);
            this.layoutControl1.Controls.Add(this.checkButtonWithoutPosition);
            this.layoutControl1.Controls.Add(this.checkButtonWithPosition);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1507, 494, 975, 600);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(335, 66);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkButtonFromObject
            // 
            this.checkButtonFromObject.Appearance.BackColor = System.Drawing.Color.White;
            this.checkButtonFromObject.Appearance.BorderColor = System.Drawing.Color.FromArgb(101, 179, 58);
            this.checkButtonFromObject.Appearance.Options.UseBackColor = true;
            this.checkButtonFromObject.Appearance.Options.UseBorderColor = true;
            this.checkButtonFromObject.Location = new System.Drawing.Point(99, 22);
            this.checkButtonFromObject.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkButtonFromObject.MaximumSize = new System.Drawing.Size(42, 40);
            this.checkButtonFromObject.MinimumSize = new System.Drawing.Size(42, 40);
            this.checkButtonFromObject.Name = "checkButtonFromObject";
            this.checkButtonFromObject.Size = new System.Drawing.Size(42, 40);
            this.checkButtonFromObject.StyleController = this.layoutControl1;
            this.checkButtonFromObject.TabIndex = 6;
            this.checkButtonFromObject.CheckedChanged += new System.EventHandler(this.checkButtonWithPosition_CheckedChanged);
            // 
            // checkButtonWithoutPosition
            // 
            this.checkButtonWithoutPosition.Appearance.BackColor = System.Drawing.Color.White;
            this.checkButtonWithoutPosition.Appearance.BorderColor = System.Drawing.Color.FromArgb(101, 179, 58);
            this.checkButtonWithoutPosition.Appearance.Options.UseBackColor = true;
            this.checkButtonWithoutPosition.Appearance.Options.UseBorderColor = true;
            this.checkButtonWithoutPosition.Location = new System.Drawing.Point(52, 22);
            this.checkButtonWithoutPosition.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkButtonWithoutPosition.MaximumSize = new System.Drawing.Size(42, 40);
            this.checkButtonWithoutPosition.MinimumSize = new System.Drawing.Size(42, 40);
            this.checkButtonWithoutPosition.Name = "checkButtonWithoutPosition";
            this.checkButtonWithoutPosition.Size = new System.Drawing.Size(42, 40);
            this.checkButtonWithoutPosition.StyleController = this.layoutControl1;
            this.checkButtonWithoutPosition.TabIndex = 5;
            this.checkButtonWithoutPosition.CheckedChanged += new System.EventHandler(this.checkButtonWithPosition_CheckedChanged);
            // 
            // checkButtonWithPosition
            // 
            this.checkButtonWithPosition.Appearance.BackColor = System.Drawing.Color.White;
            this.checkButtonWithPosition.Appearance.BorderColor = System.Drawing.Color.FromArgb(101, 179, 58);
            this.checkButtonWithPosition.Appearance.Options.UseBackColor = true;
            this.checkButtonWithPosition.Appearance.Options.UseBorderColor = true;
            this.checkButtonWithPosition.Location = new System.Drawing.Point(4, 22);
            this.checkButtonWithPosition.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkButtonWithPosition.MaximumSize = new System.Drawing.Size(42, 40);
            this.checkButtonWithPosition.MinimumSize = new System.Drawing.Size(42, 40);
            this.checkButtonWithPosition.Name = "checkButtonWithPosition";
            this.checkButtonWithPosition.Size = new System.Drawing.Size(42, 40);
            this.checkButtonWithPosition.StyleController = this.layoutControl1;
            this.checkButtonWithPosition.TabIndex = 4;
            this.checkButtonWithPosition.CheckedChanged += new System.EventHandler(this.checkButtonWithPosition_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(314, 67);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkButtonWithPosition;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(48, 63);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(48, 63);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 5, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(48, 63);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Mit";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(37, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkButtonWithoutPosition;
            this.layoutControlItem2.Location = new System.Drawing.Point(48, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(47, 63);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(47, 63);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 5, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(47, 63);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Ohne";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(37, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkButtonFromObject;
            this.layoutControlItem3.Location = new System.Drawing.Point(95, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(49, 63);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(49, 63);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 5, 2, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(49, 63);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Objekt";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(37, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(144, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(57, 13);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(166, 63);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlLVCreation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "xctrlLVCreation";
            this.Size = new System.Drawing.Size(335, 66);
            this.Load += new System.EventHandler(this.xctrlLVCreationButtons_Load);
            this.VisibleChanged += new System.EventHandler(this.xctrlLVCreationButtons_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckButton checkButtonWithPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckButton checkButtonFromObject;
        private DevExpress.XtraEditors.CheckButton checkButtonWithoutPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
