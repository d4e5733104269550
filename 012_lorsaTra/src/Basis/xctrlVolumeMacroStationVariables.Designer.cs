namespace lorsaTra.Basis
{
    partial class xctrlVolumeMacroStationVariable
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
            this.gridControl_MarkStationVariable = new DevExpress.XtraGrid.GridControl();
            this.volumeMacroStationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserVariable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewValue = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MarkStationVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeMacroStationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_MarkStationVariable
            // 
            this.gridControl_MarkStationVariable.DataSource = this.volumeMacroStationBindingSource;
            this.gridControl_MarkStationVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_MarkStationVariable.Location = new System.Drawing.Point(0, 0);
            this.gridControl_MarkStationVariable.MainView = this.gridView1;
            this.gridControl_MarkStationVariable.Name = "gridControl_MarkStationVariable";
            this.gridControl_MarkStationVariable.Size = new System.Drawing.Size(324, 279);
            this.gridControl_MarkStationVariable.TabIndex = 0;
            this.gridControl_MarkStationVariable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // volumeMacroStationBindingSource
            // 
            this.volumeMacroStationBindingSource.DataMember = "Variables";
            this.volumeMacroStationBindingSource.DataSource = typeof(lorsaTra.Basis.VolumeMacroStation);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStation,
            this.colUserVariable,
            this.colNewValue});
            this.gridView1.GridControl = this.gridControl_MarkStationVariable;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colStation
            // 
            this.colStation.Caption = "Station";
            this.colStation.FieldName = "Station";
            this.colStation.Name = "colStation";
            this.colStation.Visible = true;
            this.colStation.VisibleIndex = 0;
            // 
            // colUserVariable
            // 
            this.colUserVariable.Caption = "Variable";
            this.colUserVariable.FieldName = "UserVariable";
            this.colUserVariable.Name = "colUserVariable";
            this.colUserVariable.Visible = true;
            this.colUserVariable.VisibleIndex = 1;
            // 
            // colNewValue
            // 
            this.colNewValue.Caption = "Neuer Wert";
            this.colNewValue.FieldName = "NewValue";
            this.colNewValue.Name = "colNewValue";
            this.colNewValue.Visible = true;
            this.colNewValue.VisibleIndex = 2;
            // 
            // xctrlVolumeMacroStationVariable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_MarkStationVariable);
            this.Name = "xctrlVolumeMacroStationVariable";
            this.Size = new System.Drawing.Size(324, 279);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MarkStationVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeMacroStationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_MarkStationVariable;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource volumeMacroStationBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colStation;
        private DevExpress.XtraGrid.Columns.GridColumn colUserVariable;
        private DevExpress.XtraGrid.Columns.GridColumn colNewValue;
    }
}
