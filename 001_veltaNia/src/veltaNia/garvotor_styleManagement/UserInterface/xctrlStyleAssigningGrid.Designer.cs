namespace veltaNia.garvotor_styleManagement.UserInterface
{
    partial class xctrlStyleAssigningGrid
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
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridControlStyles = new DevExpress.XtraGrid.GridControl();
            this.gridViewStyles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStyle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colShortDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlStyles
            // 
            this.gridControlStyles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlStyles.Location = new System.Drawing.Point(0, 0);
            this.gridControlStyles.MainView = this.gridViewStyles;
            this.gridControlStyles.Name = "gridControlStyles";
            this.gridControlStyles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gridControlStyles.Size = new System.Drawing.Size(686, 291);
            this.gridControlStyles.TabIndex = 0;
            this.gridControlStyles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStyles});
            // 
            // gridViewStyles
            // 
            this.gridViewStyles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOZ,
            this.colStyle,
            this.colShortDescription});
            gridFormatRule1.Name = "Format0";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridViewStyles.FormatRules.Add(gridFormatRule1);
            this.gridViewStyles.GridControl = this.gridControlStyles;
            this.gridViewStyles.Name = "gridViewStyles";
            this.gridViewStyles.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewStyles.OptionsCustomization.AllowGroup = false;
            this.gridViewStyles.OptionsMenu.EnableColumnMenu = false;
            this.gridViewStyles.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewStyles.OptionsView.ShowGroupPanel = false;
            // 
            // colOZ
            // 
            this.colOZ.Caption = "OZ";
            this.colOZ.FieldName = "OZ";
            this.colOZ.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colOZ.Name = "colOZ";
            this.colOZ.OptionsColumn.AllowEdit = false;
            this.colOZ.OptionsColumn.ReadOnly = true;
            this.colOZ.Visible = true;
            this.colOZ.VisibleIndex = 0;
            this.colOZ.Width = 119;
            // 
            // colStyle
            // 
            this.colStyle.Caption = "Style";
            this.colStyle.ColumnEdit = this.repositoryItemComboBox1;
            this.colStyle.FieldName = "Style";
            this.colStyle.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colStyle.Name = "colStyle";
            this.colStyle.Visible = true;
            this.colStyle.VisibleIndex = 2;
            this.colStyle.Width = 209;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.NullText = "";
            this.repositoryItemComboBox1.ShowNullValuePromptWhenFocused = true;
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemComboBox1.SelectedValueChanged += new System.EventHandler(this.repositoryItemComboBox1_SelectedValueChanged);
            // 
            // colShortDescription
            // 
            this.colShortDescription.Caption = "Short description";
            this.colShortDescription.FieldName = "ShortDescription";
            this.colShortDescription.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colShortDescription.Name = "colShortDescription";
            this.colShortDescription.OptionsColumn.AllowEdit = false;
            this.colShortDescription.OptionsColumn.ReadOnly = true;
            this.colShortDescription.Visible = true;
            this.colShortDescription.VisibleIndex = 1;
            this.colShortDescription.Width = 438;
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButtonClose.Location = new System.Drawing.Point(0, 268);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(686, 23);
            this.simpleButtonClose.TabIndex = 1;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // xctrlStyleAssigningGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.gridControlStyles);
            this.Name = "xctrlStyleAssigningGrid";
            this.Size = new System.Drawing.Size(686, 291);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControlStyles;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStyles;
        private DevExpress.XtraGrid.Columns.GridColumn colOZ;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn colStyle;
        private DevExpress.XtraGrid.Columns.GridColumn colShortDescription;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    }
}
