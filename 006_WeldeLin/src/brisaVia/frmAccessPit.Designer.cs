namespace brisaVia
{
	partial class frmAccessPit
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
			this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
			this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
			this.buttonDel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonUpDate = new DevExpress.XtraEditors.SimpleButton();
			this.buttonPickStat = new DevExpress.XtraEditors.SimpleButton();
			this.textBoxDepth = new DevExpress.XtraEditors.TextEdit();
			this.textBoxWidth = new DevExpress.XtraEditors.TextEdit();
			this.textBoxLength = new DevExpress.XtraEditors.TextEdit();
			this.textBoxStation = new DevExpress.XtraEditors.TextEdit();
			this.textBoxName = new DevExpress.XtraEditors.TextEdit();
			this.listBoxPits = new DevExpress.XtraEditors.ListBoxControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStation = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemLaenge = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemBreite = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemTiefe = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDepth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxStation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxPits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaenge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBreite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTiefe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.buttonClose);
			this.layoutControl1.Controls.Add(this.buttonAdd);
			this.layoutControl1.Controls.Add(this.buttonDel);
			this.layoutControl1.Controls.Add(this.buttonUpDate);
			this.layoutControl1.Controls.Add(this.buttonPickStat);
			this.layoutControl1.Controls.Add(this.textBoxDepth);
			this.layoutControl1.Controls.Add(this.textBoxWidth);
			this.layoutControl1.Controls.Add(this.textBoxLength);
			this.layoutControl1.Controls.Add(this.textBoxStation);
			this.layoutControl1.Controls.Add(this.textBoxName);
			this.layoutControl1.Controls.Add(this.listBoxPits);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-928, 661, 812, 500);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(970, 457);
			this.layoutControl1.TabIndex = 1;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(488, 201);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(466, 25);
			this.buttonClose.StyleController = this.layoutControl1;
			this.buttonClose.TabIndex = 14;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(16, 170);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(466, 25);
			this.buttonAdd.StyleController = this.layoutControl1;
			this.buttonAdd.TabIndex = 13;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonDel
			// 
			this.buttonDel.Location = new System.Drawing.Point(16, 201);
			this.buttonDel.Name = "buttonDel";
			this.buttonDel.Size = new System.Drawing.Size(466, 25);
			this.buttonDel.StyleController = this.layoutControl1;
			this.buttonDel.TabIndex = 12;
			this.buttonDel.Text = "Delete";
			this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
			// 
			// buttonUpDate
			// 
			this.buttonUpDate.Location = new System.Drawing.Point(488, 170);
			this.buttonUpDate.Name = "buttonUpDate";
			this.buttonUpDate.Size = new System.Drawing.Size(466, 25);
			this.buttonUpDate.StyleController = this.layoutControl1;
			this.buttonUpDate.TabIndex = 11;
			this.buttonUpDate.Text = "Update";
			this.buttonUpDate.Click += new System.EventHandler(this.buttonUpDate_Click);
			// 
			// buttonPickStat
			// 
			this.buttonPickStat.Location = new System.Drawing.Point(928, 42);
			this.buttonPickStat.Name = "buttonPickStat";
			this.buttonPickStat.Size = new System.Drawing.Size(26, 25);
			this.buttonPickStat.StyleController = this.layoutControl1;
			this.buttonPickStat.TabIndex = 10;
			this.buttonPickStat.Click += new System.EventHandler(this.buttonPickStat_Click);
			// 
			// textBoxDepth
			// 
			this.textBoxDepth.Location = new System.Drawing.Point(269, 125);
			this.textBoxDepth.Name = "textBoxDepth";
			this.textBoxDepth.Properties.AutoHeight = false;
			this.textBoxDepth.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textBoxDepth.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textBoxDepth.Properties.MaskSettings.Set("mask", "f3");
			this.textBoxDepth.Properties.MaskSettings.Set("culture", "de-DE");
			this.textBoxDepth.Size = new System.Drawing.Size(685, 20);
			this.textBoxDepth.StyleController = this.layoutControl1;
			this.textBoxDepth.TabIndex = 9;
			// 
			// textBoxWidth
			// 
			this.textBoxWidth.Location = new System.Drawing.Point(269, 99);
			this.textBoxWidth.Name = "textBoxWidth";
			this.textBoxWidth.Properties.AutoHeight = false;
			this.textBoxWidth.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textBoxWidth.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textBoxWidth.Properties.MaskSettings.Set("mask", "f3");
			this.textBoxWidth.Properties.MaskSettings.Set("culture", "de-DE");
			this.textBoxWidth.Size = new System.Drawing.Size(685, 20);
			this.textBoxWidth.StyleController = this.layoutControl1;
			this.textBoxWidth.TabIndex = 8;
			// 
			// textBoxLength
			// 
			this.textBoxLength.Location = new System.Drawing.Point(269, 73);
			this.textBoxLength.Name = "textBoxLength";
			this.textBoxLength.Properties.AutoHeight = false;
			this.textBoxLength.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textBoxLength.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textBoxLength.Properties.MaskSettings.Set("mask", "f3");
			this.textBoxLength.Properties.MaskSettings.Set("culture", "de-DE");
			this.textBoxLength.Size = new System.Drawing.Size(685, 20);
			this.textBoxLength.StyleController = this.layoutControl1;
			this.textBoxLength.TabIndex = 7;
			// 
			// textBoxStation
			// 
			this.textBoxStation.Location = new System.Drawing.Point(269, 42);
			this.textBoxStation.Name = "textBoxStation";
			this.textBoxStation.Properties.AutoHeight = false;
			this.textBoxStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textBoxStation.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textBoxStation.Properties.MaskSettings.Set("mask", "f3");
			this.textBoxStation.Properties.MaskSettings.Set("culture", "de-DE");
			this.textBoxStation.Size = new System.Drawing.Size(653, 25);
			this.textBoxStation.StyleController = this.layoutControl1;
			this.textBoxStation.TabIndex = 6;
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(269, 16);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Properties.AutoHeight = false;
			this.textBoxName.Size = new System.Drawing.Size(685, 20);
			this.textBoxName.StyleController = this.layoutControl1;
			this.textBoxName.TabIndex = 5;
			// 
			// listBoxPits
			// 
			this.listBoxPits.Location = new System.Drawing.Point(16, 232);
			this.listBoxPits.Name = "listBoxPits";
			this.listBoxPits.Size = new System.Drawing.Size(938, 209);
			this.listBoxPits.StyleController = this.layoutControl1;
			this.listBoxPits.TabIndex = 4;
			this.listBoxPits.SelectedIndexChanged += new System.EventHandler(this.listBoxPits_SelectedIndexChanged);
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemName,
			this.layoutControlItemStation,
			this.layoutControlItemLaenge,
			this.layoutControlItemBreite,
			this.layoutControlItemTiefe,
			this.layoutControlItem7,
			this.layoutControlItem1,
			this.emptySpaceItem1,
			this.layoutControlItem10,
			this.layoutControlItem8,
			this.layoutControlItem9,
			this.layoutControlItem11});
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(970, 457);
			this.Root.TextVisible = false;
			// 
			// layoutControlItemName
			// 
			this.layoutControlItemName.Control = this.textBoxName;
			this.layoutControlItemName.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemName.MaxSize = new System.Drawing.Size(0, 26);
			this.layoutControlItemName.MinSize = new System.Drawing.Size(253, 26);
			this.layoutControlItemName.Name = "layoutControlItemName";
			this.layoutControlItemName.Size = new System.Drawing.Size(944, 26);
			this.layoutControlItemName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemName.Text = "Name:";
			this.layoutControlItemName.TextSize = new System.Drawing.Size(237, 25);
			// 
			// layoutControlItemStation
			// 
			this.layoutControlItemStation.Control = this.textBoxStation;
			this.layoutControlItemStation.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItemStation.MaxSize = new System.Drawing.Size(0, 31);
			this.layoutControlItemStation.MinSize = new System.Drawing.Size(253, 31);
			this.layoutControlItemStation.Name = "layoutControlItemStation";
			this.layoutControlItemStation.Size = new System.Drawing.Size(912, 31);
			this.layoutControlItemStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemStation.Text = "Station:";
			this.layoutControlItemStation.TextSize = new System.Drawing.Size(237, 25);
			// 
			// layoutControlItemLaenge
			// 
			this.layoutControlItemLaenge.Control = this.textBoxLength;
			this.layoutControlItemLaenge.Location = new System.Drawing.Point(0, 57);
			this.layoutControlItemLaenge.MaxSize = new System.Drawing.Size(0, 26);
			this.layoutControlItemLaenge.MinSize = new System.Drawing.Size(253, 26);
			this.layoutControlItemLaenge.Name = "layoutControlItemLaenge";
			this.layoutControlItemLaenge.Size = new System.Drawing.Size(944, 26);
			this.layoutControlItemLaenge.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemLaenge.Text = "Length [m]:";
			this.layoutControlItemLaenge.TextSize = new System.Drawing.Size(237, 25);
			// 
			// layoutControlItemBreite
			// 
			this.layoutControlItemBreite.Control = this.textBoxWidth;
			this.layoutControlItemBreite.Location = new System.Drawing.Point(0, 83);
			this.layoutControlItemBreite.MaxSize = new System.Drawing.Size(0, 26);
			this.layoutControlItemBreite.MinSize = new System.Drawing.Size(253, 26);
			this.layoutControlItemBreite.Name = "layoutControlItemBreite";
			this.layoutControlItemBreite.Size = new System.Drawing.Size(944, 26);
			this.layoutControlItemBreite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemBreite.Text = "Width [m]:";
			this.layoutControlItemBreite.TextSize = new System.Drawing.Size(237, 25);
			// 
			// layoutControlItemTiefe
			// 
			this.layoutControlItemTiefe.Control = this.textBoxDepth;
			this.layoutControlItemTiefe.Location = new System.Drawing.Point(0, 109);
			this.layoutControlItemTiefe.MaxSize = new System.Drawing.Size(0, 26);
			this.layoutControlItemTiefe.MinSize = new System.Drawing.Size(253, 26);
			this.layoutControlItemTiefe.Name = "layoutControlItemTiefe";
			this.layoutControlItemTiefe.Size = new System.Drawing.Size(944, 26);
			this.layoutControlItemTiefe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemTiefe.Text = "Depth [m]:";
			this.layoutControlItemTiefe.TextSize = new System.Drawing.Size(237, 25);
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.buttonPickStat;
			this.layoutControlItem7.Location = new System.Drawing.Point(912, 26);
			this.layoutControlItem7.MaxSize = new System.Drawing.Size(32, 31);
			this.layoutControlItem7.MinSize = new System.Drawing.Size(32, 31);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(32, 31);
			this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.listBoxPits;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 216);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(66, 4);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(944, 215);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 135);
			this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 19);
			this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 19);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(944, 19);
			this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.buttonAdd;
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 154);
			this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 31);
			this.layoutControlItem10.MinSize = new System.Drawing.Size(74, 31);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Size = new System.Drawing.Size(472, 31);
			this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem10.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.buttonUpDate;
			this.layoutControlItem8.Location = new System.Drawing.Point(472, 154);
			this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 31);
			this.layoutControlItem8.MinSize = new System.Drawing.Size(52, 31);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(472, 31);
			this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.buttonDel;
			this.layoutControlItem9.Location = new System.Drawing.Point(0, 185);
			this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 31);
			this.layoutControlItem9.MinSize = new System.Drawing.Size(57, 31);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(472, 31);
			this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.buttonClose;
			this.layoutControlItem11.Location = new System.Drawing.Point(472, 185);
			this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 31);
			this.layoutControlItem11.MinSize = new System.Drawing.Size(66, 31);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new System.Drawing.Size(472, 31);
			this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem11.TextVisible = false;
			// 
			// frmAccessPit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(970, 457);
			this.Controls.Add(this.layoutControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "frmAccessPit";
			this.Text = "Access Pits";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccessPit_FormClosing);
			this.Load += new System.EventHandler(this.frmAccessPit_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textBoxDepth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxStation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxPits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaenge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBreite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTiefe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.SimpleButton buttonClose;
		private DevExpress.XtraEditors.SimpleButton buttonAdd;
		private DevExpress.XtraEditors.SimpleButton buttonDel;
		private DevExpress.XtraEditors.SimpleButton buttonUpDate;
		private DevExpress.XtraEditors.SimpleButton buttonPickStat;
		private DevExpress.XtraEditors.TextEdit textBoxDepth;
		private DevExpress.XtraEditors.TextEdit textBoxWidth;
		private DevExpress.XtraEditors.TextEdit textBoxLength;
		private DevExpress.XtraEditors.TextEdit textBoxStation;
		private DevExpress.XtraEditors.TextEdit textBoxName;
		private DevExpress.XtraEditors.ListBoxControl listBoxPits;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStation;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLaenge;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBreite;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTiefe;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
	}
}
