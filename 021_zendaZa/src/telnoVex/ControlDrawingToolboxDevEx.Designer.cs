namespace telnoVex
{
	public partial class ControlDrawingToolboxDevEx
	{
		DevExpress.XtraLayout.LayoutControl layoutControl1;
		DevExpress.XtraLayout.LayoutControlGroup Root;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Navigation.AccordionControl toolBox;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LAYOUT;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		
		protected override void Dispose(bool disposing)
		{
			 if (disposing)  
			{  
				if (components != null) {  
				components.Dispose();  
				}  
			} 
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.comboBoxEdit_LAYOUT = new DevExpress.XtraEditors.ComboBoxEdit();
			this.toolBox = new DevExpress.XtraBars.Navigation.AccordionControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LAYOUT.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			this.SuspendLayout();
			this.layoutControl1.Controls.Add(this.comboBoxEdit_LAYOUT);
			this.layoutControl1.Controls.Add(this.toolBox);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Font = new System.Drawing.Font("Times New Roman", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1285, 910, 812, 500);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(787, 1275);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			this.comboBoxEdit_LAYOUT.Location = new System.Drawing.Point(70, 12);
			this.comboBoxEdit_LAYOUT.Name = "comboBoxEdit_LAYOUT";
			this.comboBoxEdit_LAYOUT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_LAYOUT.Size = new System.Drawing.Size(705, 22);
			this.comboBoxEdit_LAYOUT.StyleController = this.layoutControl1;
			this.comboBoxEdit_LAYOUT.TabIndex = 5;
			this.comboBoxEdit_LAYOUT.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_LAYOUT_SelectedIndexChanged);
			this.toolBox.Appearance.AccordionControl.Font = new System.Drawing.Font("Times New Roman", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolBox.Appearance.AccordionControl.Options.UseFont = true;
			this.toolBox.Location = new System.Drawing.Point(12, 62);
			this.toolBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.toolBox.Name = "toolBox";
			this.toolBox.Size = new System.Drawing.Size(763, 1201);
			this.toolBox.StyleController = this.layoutControl1;
			this.toolBox.TabIndex = 4;
			this.toolBox.ExpandStateChanging += new DevExpress.XtraBars.Navigation.ExpandStateChangingEventHandler(this.toolBox_ExpandStateChanging);
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem2,
			this.emptySpaceItem1});
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(787, 1275);
			this.Root.TextVisible = false;
			this.layoutControlItem1.Control = this.toolBox;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 50);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(767, 1205);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			this.layoutControlItem2.Control = this.comboBoxEdit_LAYOUT;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(767, 26);
			this.layoutControlItem2.Text = "Layout:";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(46, 16);
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 26);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(767, 24);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ControlDrawingToolboxDevEx";
			this.Size = new System.Drawing.Size(787, 1275);
			this.Load += new System.EventHandler(this.ControlDrawingToolboxDevEx_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LAYOUT.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			this.ResumeLayout(false);
		}
		
	}
}
