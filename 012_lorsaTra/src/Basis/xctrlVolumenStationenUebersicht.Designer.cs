namespace lorsaTra.Basis
{
    partial class xctrlVolumenStationenUebersicht
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.cardView_Makro = new DevExpress.XtraGrid.Views.Card.CardView();
            this.col_Makro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_MacroName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_MakroFlaechen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.col_ImageMakro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.gridControl_StationsVerwaltung = new DevExpress.XtraGrid.GridControl();
            this.volumeStationOverviewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView_Variables = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_Variablenname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_NewVariableValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_Stationen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStationsDisplayDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contextMenuStrip_MasterView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemMasterView_MacroDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMasterView_VariableDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_MakroView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_VariableView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_VariableDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_VariableAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.rITextEdit_StationValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView_Makro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_StationsVerwaltung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeStationOverviewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Variables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Stationen)).BeginInit();
            this.contextMenuStrip_MasterView.SuspendLayout();
            this.contextMenuStrip_VariableView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rITextEdit_StationValue)).BeginInit();
            this.SuspendLayout();
            // 
            // cardView_Makro
            // 
            this.cardView_Makro.CardCaptionFormat = "Makro";
            this.cardView_Makro.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_Makro,
            this.col_MacroName,
            this.col_MakroFlaechen,
            this.col_ImageMakro});
            this.cardView_Makro.FocusedCardTopFieldIndex = 0;
            this.cardView_Makro.GridControl = this.gridControl_StationsVerwaltung;
            this.cardView_Makro.Name = "cardView_Makro";
            this.cardView_Makro.OptionsView.ShowEmptyFields = false;
            this.cardView_Makro.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView_Makro.OptionsView.ShowViewCaption = true;
            this.cardView_Makro.ViewCaption = "Makro";
            // 
            // col_Makro
            // 
            this.col_Makro.Caption = "Makro";
            this.col_Makro.FieldName = "Makro";
            this.col_Makro.Name = "col_Makro";
            // 
            // col_MacroName
            // 
            this.col_MacroName.Caption = "Name";
            this.col_MacroName.FieldName = "Name";
            this.col_MacroName.Name = "col_MacroName";
            this.col_MacroName.Visible = true;
            this.col_MacroName.VisibleIndex = 0;
            // 
            // col_MakroFlaechen
            // 
            this.col_MakroFlaechen.Caption = "Fläche";
            this.col_MakroFlaechen.ColumnEdit = this.repositoryItemSpinEdit1;
            this.col_MakroFlaechen.FieldName = "Area";
            this.col_MakroFlaechen.Name = "col_MakroFlaechen";
            this.col_MakroFlaechen.Visible = true;
            this.col_MakroFlaechen.VisibleIndex = 2;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Mask.EditMask = "0.####################";
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // col_ImageMakro
            // 
            this.col_ImageMakro.Caption = "Makro_grafisch";
            this.col_ImageMakro.ColumnEdit = this.repositoryItemImageEdit1;
            this.col_ImageMakro.Name = "col_ImageMakro";
            this.col_ImageMakro.Visible = true;
            this.col_ImageMakro.VisibleIndex = 1;
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // gridControl_StationsVerwaltung
            // 
            this.gridControl_StationsVerwaltung.DataSource = this.volumeStationOverviewBindingSource;
            this.gridControl_StationsVerwaltung.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.cardView_Makro;
            gridLevelNode1.RelationName = "StationDetailList2MacroStationenList";
            gridLevelNode2.LevelTemplate = this.gridView_Variables;
            gridLevelNode2.RelationName = "StationDetailList2VariableList";
            this.gridControl_StationsVerwaltung.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.gridControl_StationsVerwaltung.Location = new System.Drawing.Point(0, 0);
            this.gridControl_StationsVerwaltung.MainView = this.gridView_Stationen;
            this.gridControl_StationsVerwaltung.Name = "gridControl_StationsVerwaltung";
            this.gridControl_StationsVerwaltung.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemSpinEdit1,
            this.rITextEdit_StationValue});
            this.gridControl_StationsVerwaltung.Size = new System.Drawing.Size(675, 521);
            this.gridControl_StationsVerwaltung.TabIndex = 0;
            this.gridControl_StationsVerwaltung.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Variables,
            this.gridView_Stationen,
            this.cardView_Makro});
            // 
            // volumeStationOverviewBindingSource
            // 
            this.volumeStationOverviewBindingSource.DataMember = "StationdetailList";
            this.volumeStationOverviewBindingSource.DataSource = typeof(lorsaTra.Basis.volumeStationOverview);
            // 
            // gridView_Variables
            // 
            this.gridView_Variables.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_Variablenname,
            this.col_NewVariableValue});
            this.gridView_Variables.GridControl = this.gridControl_StationsVerwaltung;
            this.gridView_Variables.Name = "gridView_Variables";
            this.gridView_Variables.OptionsView.ShowGroupPanel = false;
            this.gridView_Variables.OptionsView.ShowViewCaption = true;
            this.gridView_Variables.ViewCaption = "Variable Stationen";
            this.gridView_Variables.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_Variables_PopupMenuShowing);
            // 
            // col_Variablenname
            // 
            this.col_Variablenname.Caption = "Name";
            this.col_Variablenname.FieldName = "Description";
            this.col_Variablenname.Name = "col_Variablenname";
            this.col_Variablenname.Visible = true;
            this.col_Variablenname.VisibleIndex = 0;
            // 
            // col_NewVariableValue
            // 
            this.col_NewVariableValue.Caption = "Wert";
            this.col_NewVariableValue.FieldName = "Value";
            this.col_NewVariableValue.Name = "col_NewVariableValue";
            this.col_NewVariableValue.Visible = true;
            this.col_NewVariableValue.VisibleIndex = 1;
            // 
            // gridView_Stationen
            // 
            this.gridView_Stationen.Appearance.Row.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView_Stationen.Appearance.Row.Options.UseFont = true;
            this.gridView_Stationen.Appearance.Row.Options.UseTextOptions = true;
            this.gridView_Stationen.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Stationen.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStationsDisplayDescription,
            this.colStation});
            this.gridView_Stationen.GridControl = this.gridControl_StationsVerwaltung;
            this.gridView_Stationen.Name = "gridView_Stationen";
            this.gridView_Stationen.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.gridView_Stationen.OptionsView.ShowGroupPanel = false;
            this.gridView_Stationen.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_Stationen_PopupMenuShowing);
            // 
            // colStationsDisplayDescription
            // 
            this.colStationsDisplayDescription.AppearanceCell.Options.UseTextOptions = true;
            this.colStationsDisplayDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colStationsDisplayDescription.Caption = "Stationen";
            this.colStationsDisplayDescription.FieldName = "DisplayDescription";
            this.colStationsDisplayDescription.Name = "colStationsDisplayDescription";
            this.colStationsDisplayDescription.OptionsColumn.ReadOnly = true;
            this.colStationsDisplayDescription.Visible = true;
            this.colStationsDisplayDescription.VisibleIndex = 0;
            // 
            // colStation
            // 
            this.colStation.Caption = "Wert";
            this.colStation.ColumnEdit = this.rITextEdit_StationValue;
            this.colStation.FieldName = "Station";
            this.colStation.Name = "colStation";
            this.colStation.Visible = true;
            this.colStation.VisibleIndex = 1;
            // 
            // contextMenuStrip_MasterView
            // 
            this.contextMenuStrip_MasterView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMasterView_MacroDelete,
            this.toolStripMenuItemMasterView_VariableDelete});
            this.contextMenuStrip_MasterView.Name = "contextMenuStrip1";
            this.contextMenuStrip_MasterView.Size = new System.Drawing.Size(177, 48);
            // 
            // toolStripMenuItemMasterView_MacroDelete
            // 
            this.toolStripMenuItemMasterView_MacroDelete.Name = "toolStripMenuItemMasterView_MacroDelete";
            this.toolStripMenuItemMasterView_MacroDelete.Size = new System.Drawing.Size(176, 22);
            this.toolStripMenuItemMasterView_MacroDelete.Text = "Loeschen Makro";
            this.toolStripMenuItemMasterView_MacroDelete.Click += new System.EventHandler(this.toolStripMenuItemMasterView_MacroDelete_Click);
            // 
            // toolStripMenuItemMasterView_VariableDelete
            // 
            this.toolStripMenuItemMasterView_VariableDelete.Name = "toolStripMenuItemMasterView_VariableDelete";
            this.toolStripMenuItemMasterView_VariableDelete.Size = new System.Drawing.Size(176, 22);
            this.toolStripMenuItemMasterView_VariableDelete.Text = "Loeschen Variable";
            this.toolStripMenuItemMasterView_VariableDelete.Click += new System.EventHandler(this.toolStripMenuItemMasterView_VariableDelete_Click);
            // 
            // contextMenuStrip_MakroView
            // 
            this.contextMenuStrip_MakroView.Name = "contextMenuStrip1";
            this.contextMenuStrip_MakroView.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip_VariableView
            // 
            this.contextMenuStrip_VariableView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_VariableDelete,
            this.toolStripMenuItem_VariableAdd});
            this.contextMenuStrip_VariableView.Name = "contextMenuStrip1";
            this.contextMenuStrip_VariableView.Size = new System.Drawing.Size(179, 48);
            // 
            // toolStripMenuItem_VariableDelete
            // 
            this.toolStripMenuItem_VariableDelete.Name = "toolStripMenuItem_VariableDelete";
            this.toolStripMenuItem_VariableDelete.Size = new System.Drawing.Size(178, 22);
            this.toolStripMenuItem_VariableDelete.Text = "Loeschen Variable";
            this.toolStripMenuItem_VariableDelete.Click += new System.EventHandler(this.toolStripMenuItem_VariableDelete_Click);
            // 
            // toolStripMenuItem_VariableAdd
            // 
            this.toolStripMenuItem_VariableAdd.Name = "toolStripMenuItem_VariableAdd";
            this.toolStripMenuItem_VariableAdd.Size = new System.Drawing.Size(178, 22);
            this.toolStripMenuItem_VariableAdd.Text = "Neue Variable";
            this.toolStripMenuItem_VariableAdd.Click += new System.EventHandler(this.toolStripMenuItem_VariableAdd_Click);
            // 
            // rITextEdit_StationValue
            // 
            this.rITextEdit_StationValue.AutoHeight = false;
            this.rITextEdit_StationValue.Name = "rITextEdit_StationValue";
            // 
            // xctrlVolumenStationenUebersicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_StationsVerwaltung);
            this.Name = "xctrlVolumenStationenUebersicht";
            this.Size = new System.Drawing.Size(675, 521);
            this.Load += new System.EventHandler(this.xctrlVolumenStationenUebersicht_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cardView_Makro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_StationsVerwaltung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeStationOverviewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Variables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Stationen)).EndInit();
            this.contextMenuStrip_MasterView.ResumeLayout(false);
            this.contextMenuStrip_VariableView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rITextEdit_StationValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_StationsVerwaltung;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Stationen;
        private System.Windows.Forms.BindingSource volumeStationOverviewBindingSource;
        private DevExpress.XtraGrid.Views.Card.CardView cardView_Makro;
        private DevExpress.XtraGrid.Columns.GridColumn col_MacroName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Variables;
        private DevExpress.XtraGrid.Columns.GridColumn col_ImageMakro;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn col_Variablenname;
        private DevExpress.XtraGrid.Columns.GridColumn col_NewVariableValue;
        private DevExpress.XtraGrid.Columns.GridColumn col_MakroFlaechen;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn col_Makro;   
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_MasterView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_MakroView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_VariableView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMasterView_MacroDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMasterView_VariableDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VariableDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VariableAdd;
        private DevExpress.XtraGrid.Columns.GridColumn colStationsDisplayDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colStation;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rITextEdit_StationValue;
    }
}
