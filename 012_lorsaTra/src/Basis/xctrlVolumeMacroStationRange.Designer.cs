namespace lorsaTra.Basis
{
    partial class xctrlVolumeMacroStationRange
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl_MacroStationRange = new DevExpress.XtraGrid.GridControl();
            this.volumeMacroStationRangeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStartStation1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndStation1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProfileMacroDisplayName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartStation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndStation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProfileMacroDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MacroStationRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeMacroStationRangeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_MacroStationRange
            // 
            this.gridControl_MacroStationRange.DataSource = this.volumeMacroStationRangeBindingSource;
            this.gridControl_MacroStationRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_MacroStationRange.Location = new System.Drawing.Point(0, 0);
            this.gridControl_MacroStationRange.MainView = this.gridView1;
            this.gridControl_MacroStationRange.Name = "gridControl_MacroStationRange";
            this.gridControl_MacroStationRange.Size = new System.Drawing.Size(474, 459);
            this.gridControl_MacroStationRange.TabIndex = 0;
            this.gridControl_MacroStationRange.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // volumeMacroStationRangeBindingSource
            // 
            this.volumeMacroStationRangeBindingSource.DataMember = "StationRangeList";
            this.volumeMacroStationRangeBindingSource.DataSource = typeof(lorsaTra.Basis.VolumeMacroStationRange);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStartStation1,
            this.colEndStation1,
            this.colProfileMacroDisplayName1});
            this.gridView1.GridControl = this.gridControl_MacroStationRange;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colStartStation1
            // 
            this.colStartStation1.Caption = "Startstation";
            this.colStartStation1.FieldName = "StartStation";
            this.colStartStation1.Name = "colStartStation1";
            this.colStartStation1.Visible = true;
            this.colStartStation1.VisibleIndex = 0;
            // 
            // colEndStation1
            // 
            this.colEndStation1.Caption = "Endstation";
            this.colEndStation1.FieldName = "EndStation";
            this.colEndStation1.Name = "colEndStation1";
            this.colEndStation1.Visible = true;
            this.colEndStation1.VisibleIndex = 1;
            // 
            // colProfileMacroDisplayName1
            // 
            this.colProfileMacroDisplayName1.Caption = "Profilmakro";
            this.colProfileMacroDisplayName1.FieldName = "ProfileMacroDisplayName";
            this.colProfileMacroDisplayName1.Name = "colProfileMacroDisplayName1";
            this.colProfileMacroDisplayName1.OptionsColumn.ReadOnly = true;
            this.colProfileMacroDisplayName1.Visible = true;
            this.colProfileMacroDisplayName1.VisibleIndex = 2;
            // 
            // colStartStation
            // 
            this.colStartStation.Caption = "Startstation";
            this.colStartStation.FieldName = "StartStation";
            this.colStartStation.Name = "colStartStation";
            // 
            // colEndStation
            // 
            this.colEndStation.Caption = "Endstation";
            this.colEndStation.FieldName = "EndStation";
            this.colEndStation.Name = "colEndStation";
            // 
            // colProfileMacroDisplayName
            // 
            this.colProfileMacroDisplayName.Caption = "Profilmakro";
            this.colProfileMacroDisplayName.FieldName = "ProfileMacroDisplayName";
            this.colProfileMacroDisplayName.Name = "colProfileMacroDisplayName";
            this.colProfileMacroDisplayName.OptionsColumn.ReadOnly = true;
            // 
            // xctrlVolumeMacroStationRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_MacroStationRange);
            this.Name = "xctrlVolumeMacroStationRange";
            this.Size = new System.Drawing.Size(474, 459);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MacroStationRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeMacroStationRangeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_MacroStationRange;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource volumeMacroStationRangeBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colStartStation1;
        private DevExpress.XtraGrid.Columns.GridColumn colEndStation1;
        private DevExpress.XtraGrid.Columns.GridColumn colProfileMacroDisplayName1;
        private DevExpress.XtraGrid.Columns.GridColumn colStartStation;
        private DevExpress.XtraGrid.Columns.GridColumn colEndStation;
        private DevExpress.XtraGrid.Columns.GridColumn colProfileMacroDisplayName;
    }
}
