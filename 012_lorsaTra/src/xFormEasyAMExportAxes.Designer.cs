namespace lorsaTra
{
    partial class xFormEasyAMExportAxes
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xFormEasyAMExportAxes));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditAllAxes = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.but_Uebernehmen = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridViewAxesExport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.checkEditWithoutDecimal = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWithDecimal = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupOptions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllAxes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAxesExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWithoutDecimal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWithDecimal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditAllAxes);
            this.layoutControl1.Controls.Add(this.simpleButton2);
            this.layoutControl1.Controls.Add(this.but_Uebernehmen);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.checkEditWithoutDecimal);
            this.layoutControl1.Controls.Add(this.checkEditWithDecimal);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(356);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(906, -773, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(510, 505);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(356);
            // 
            // checkEditAllAxes
            // 
            this.checkEditAllAxes.EditValue = true;
            this.checkEditAllAxes.Location = new System.Drawing.Point(338, 326);
            this.checkEditAllAxes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditAllAxes.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225724);
            this.checkEditAllAxes.Properties.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225757);
            this.checkEditAllAxes.Size = new System.Drawing.Size(158, 21);
            this.checkEditAllAxes.StyleController = this.layoutControl1;
            this.checkEditAllAxes.TabIndex = 9;
            this.checkEditAllAxes.CheckedChanged += new System.EventHandler(this.checkEditAllAxes_CheckedChanged);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(256, 464);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton2.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225800);
            this.simpleButton2.Size = new System.Drawing.Size(240, 27);
            this.simpleButton2.StyleController = this.layoutControl1;
            this.simpleButton2.TabIndex = 8;
            this.simpleButton2.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(222126);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // but_Uebernehmen
            // 
            this.but_Uebernehmen.Location = new System.Drawing.Point(14, 464);
            this.but_Uebernehmen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Uebernehmen.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4030);
            this.but_Uebernehmen.Size = new System.Drawing.Size(238, 27);
            this.but_Uebernehmen.StyleController = this.layoutControl1;
            this.but_Uebernehmen.TabIndex = 7;
            this.but_Uebernehmen.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225827);
            this.but_Uebernehmen.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridControl1.Location = new System.Drawing.Point(14, 14);
            this.gridControl1.MainView = this.gridViewAxesExport;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(8312);
            this.gridControl1.Size = new System.Drawing.Size(482, 308);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAxesExport});
            // 
            // gridViewAxesExport
            // 
            this.gridViewAxesExport.DetailHeight = 431;
            this.gridViewAxesExport.GridControl = this.gridControl1;
            this.gridViewAxesExport.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225850);
            this.gridViewAxesExport.OptionsView.ShowGroupedColumns = true;
            this.gridViewAxesExport.OptionsView.ShowGroupPanel = false;
            this.gridViewAxesExport.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewAxesExport_RowCellStyle);
            this.gridViewAxesExport.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewAxesExport_ShowingEditor);
            this.gridViewAxesExport.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewAxesExport_CellValueChanging);
            // 
            // checkEditWithoutDecimal
            // 
            this.checkEditWithoutDecimal.Location = new System.Drawing.Point(27, 419);
            this.checkEditWithoutDecimal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditWithoutDecimal.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225887);
            this.checkEditWithoutDecimal.Properties.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225934);
            this.checkEditWithoutDecimal.Size = new System.Drawing.Size(456, 21);
            this.checkEditWithoutDecimal.StyleController = this.layoutControl1;
            this.checkEditWithoutDecimal.TabIndex = 6;
            this.checkEditWithoutDecimal.CheckedChanged += new System.EventHandler(this.checkEditWithoutDecimal_CheckedChanged);
            // 
            // checkEditWithDecimal
            // 
            this.checkEditWithDecimal.EditValue = true;
            this.checkEditWithDecimal.Location = new System.Drawing.Point(27, 394);
            this.checkEditWithDecimal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditWithDecimal.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225969);
            this.checkEditWithDecimal.Properties.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(226010);
            this.checkEditWithDecimal.Size = new System.Drawing.Size(456, 21);
            this.checkEditWithDecimal.StyleController = this.layoutControl1;
            this.checkEditWithDecimal.TabIndex = 5;
            this.checkEditWithDecimal.CheckedChanged += new System.EventHandler(this.checkEditWithDecimal_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2604);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroupOptions,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2604);
            this.layoutControlGroup1.Size = new System.Drawing.Size(510, 505);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(986);
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(986);
            this.layoutControlItem1.Size = new System.Drawing.Size(486, 312);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupOptions
            // 
            this.layoutControlGroupOptions.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(226043);
            this.layoutControlGroupOptions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.layoutControlGroupOptions.Location = new System.Drawing.Point(0, 340);
            this.layoutControlGroupOptions.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(226076);
            this.layoutControlGroupOptions.Size = new System.Drawing.Size(486, 110);
            this.layoutControlGroupOptions.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(226043);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4092);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 50);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 6);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(121, 6);
            this.emptySpaceItem1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4092);
            this.emptySpaceItem1.Size = new System.Drawing.Size(460, 6);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditWithoutDecimal;
            this.layoutControlItem3.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1124);
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItem3.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1124);
            this.layoutControlItem3.Size = new System.Drawing.Size(460, 25);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditWithDecimal;
            this.layoutControlItem2.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1582);
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1582);
            this.layoutControlItem2.Size = new System.Drawing.Size(460, 25);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.but_Uebernehmen;
            this.layoutControlItem4.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1182);
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 450);
            this.layoutControlItem4.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1182);
            this.layoutControlItem4.Size = new System.Drawing.Size(242, 31);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton2;
            this.layoutControlItem5.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1050);
            this.layoutControlItem5.Location = new System.Drawing.Point(242, 450);
            this.layoutControlItem5.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1050);
            this.layoutControlItem5.Size = new System.Drawing.Size(244, 31);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEditAllAxes;
            this.layoutControlItem6.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1087);
            this.layoutControlItem6.Location = new System.Drawing.Point(324, 312);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(162, 28);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(162, 28);
            this.layoutControlItem6.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1087);
            this.layoutControlItem6.Size = new System.Drawing.Size(162, 28);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(73433);
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 312);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 28);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(12, 28);
            this.emptySpaceItem2.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(73433);
            this.emptySpaceItem2.Size = new System.Drawing.Size(324, 28);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xFormEasyAMExportAxes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 505);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(226127))));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(226212);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(226255);
            this.Load += new System.EventHandler(this.xFormEasyAMExportAxes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllAxes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAxesExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWithoutDecimal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWithDecimal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Uebernehmen;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAxesExport;
        private DevExpress.XtraEditors.CheckEdit checkEditWithoutDecimal;
        private DevExpress.XtraEditors.CheckEdit checkEditWithDecimal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOptions;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEditAllAxes;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
