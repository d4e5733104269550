using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace lorsaTra.Common;

partial class CommonModuleSelectionWithOptions<TSelection>
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.Root = new LayoutControlGroup();
            this.layoutControlItemGrid = new LayoutControlItem();
            this.propertyGridControlGlobalOptions = new PropertyGridControl();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBoxQtoExportMode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBoxOffsetTypes = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.simpleButtonAccept = new SimpleButton();
            this.layoutControlItemAccept = new LayoutControlItem();
            this.layoutControlItemPropertyGrid = new LayoutControlItem();
            this.layoutControl = new LayoutControl();
            this.GridControl = new GridControl();
            this.GridView = new GridView();
            this.repositoryItemComboBoxIgnoreVisibility = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleButtonNo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAll = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlGlobalOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxQtoExportMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxOffsetTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPropertyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxIgnoreVisibility)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItemGrid,
            this.layoutControlItemAccept,
            this.layoutControlItemPropertyGrid,
            this.simpleSeparator1,
            this.simpleSeparator2,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(743, 574);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemGrid
            // 
            this.layoutControlItemGrid.ContentVertAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutControlItemGrid.Control = this.GridControl;
            this.layoutControlItemGrid.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemGrid.Name = "layoutControlItemGrid";
            this.layoutControlItemGrid.Size = new System.Drawing.Size(743, 238);
            this.layoutControlItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGrid.TextVisible = false;
            // 
            // propertyGridControlGlobalOptions
            // 
            this.propertyGridControlGlobalOptions.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControlGlobalOptions.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] {
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(bool), this.repositoryItemCheckEdit)});
            this.propertyGridControlGlobalOptions.Location = new System.Drawing.Point(2, 283);
            this.propertyGridControlGlobalOptions.Name = "propertyGridControlGlobalOptions";
            this.propertyGridControlGlobalOptions.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControlGlobalOptions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit,
            this.repositoryItemComboBoxQtoExportMode,
            this.repositoryItemComboBoxOffsetTypes});
            this.propertyGridControlGlobalOptions.Size = new System.Drawing.Size(739, 262);
            this.propertyGridControlGlobalOptions.TabIndex = 6;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            // 
            // repositoryItemComboBoxQtoExportMode
            // 
            this.repositoryItemComboBoxQtoExportMode.AutoHeight = false;
            this.repositoryItemComboBoxQtoExportMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxQtoExportMode.Name = "repositoryItemComboBoxQtoExportMode";
            this.repositoryItemComboBoxQtoExportMode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxQtoExportMode.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.repositoryItemComboBoxEnum_CustomItemDisplayText);
            this.repositoryItemComboBoxQtoExportMode.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemComboBoxEnum_CustomDisplayText);
            // 
            // repositoryItemComboBoxOffsetTypes
            // 
            this.repositoryItemComboBoxOffsetTypes.AutoHeight = false;
            this.repositoryItemComboBoxOffsetTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxOffsetTypes.Name = "repositoryItemComboBoxOffsetTypes";
            this.repositoryItemComboBoxOffsetTypes.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxOffsetTypes.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.repositoryItemComboBoxEnum_CustomItemDisplayText);
            this.repositoryItemComboBoxOffsetTypes.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemComboBoxEnum_CustomDisplayText);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.Location = new System.Drawing.Point(2, 550);
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Size = new System.Drawing.Size(739, 22);
            this.simpleButtonAccept.StyleController = this.layoutControl;
            this.simpleButtonAccept.TabIndex = 5;
            this.simpleButtonAccept.Text = "OK";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            // 
            // layoutControlItemAccept
            // 
            this.layoutControlItemAccept.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItemAccept.Control = this.simpleButtonAccept;
            this.layoutControlItemAccept.Location = new System.Drawing.Point(0, 548);
            this.layoutControlItemAccept.Name = "layoutControlItemAccept";
            this.layoutControlItemAccept.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemAccept.Size = new System.Drawing.Size(743, 26);
            this.layoutControlItemAccept.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAccept.TextVisible = false;
            // 
            // layoutControlItemPropertyGrid
            // 
            this.layoutControlItemPropertyGrid.Control = this.propertyGridControlGlobalOptions;
            this.layoutControlItemPropertyGrid.Location = new System.Drawing.Point(0, 265);
            this.layoutControlItemPropertyGrid.MinSize = new System.Drawing.Size(104, 40);
            this.layoutControlItemPropertyGrid.Name = "layoutControlItemPropertyGrid";
            this.layoutControlItemPropertyGrid.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItemPropertyGrid.Size = new System.Drawing.Size(743, 282);
            this.layoutControlItemPropertyGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPropertyGrid.Text = "Globale Optionen";
            this.layoutControlItemPropertyGrid.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemPropertyGrid.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItemPropertyGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControl
            // 
            this.layoutControl.AutoSize = true;
            this.layoutControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.layoutControl.Controls.Add(this.simpleButtonNo);
            this.layoutControl.Controls.Add(this.simpleButtonAll);
            this.layoutControl.Controls.Add(this.propertyGridControlGlobalOptions);
            this.layoutControl.Controls.Add(this.simpleButtonAccept);
            this.layoutControl.Controls.Add(this.GridControl);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.MaximumSize = new System.Drawing.Size(0, 800);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-944, 786, 650, 400);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(743, 574);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // GridControl
            // 
            this.GridControl.Location = new System.Drawing.Point(2, 2);
            this.GridControl.MainView = this.GridView;
            this.GridControl.MaximumSize = new System.Drawing.Size(0, 330);
            this.GridControl.Name = "GridControl";
            this.GridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxIgnoreVisibility});
            this.GridControl.Size = new System.Drawing.Size(739, 234);
            this.GridControl.TabIndex = 4;
            this.GridControl.ViewCollection.AddRange(new BaseView[] {
            this.GridView});
            // 
            // GridView
            // 
            this.GridView.GridControl = this.GridControl;
            this.GridView.Name = "GridView";
            this.GridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.GridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.GridView.OptionsCustomization.AllowColumnMoving = false;
            this.GridView.OptionsCustomization.AllowFilter = false;
            this.GridView.OptionsCustomization.AllowGroup = false;
            this.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.GridView.OptionsFilter.AllowFilterEditor = false;
            this.GridView.OptionsFilter.AllowMRUFilterList = false;
            this.GridView.OptionsMenu.EnableColumnMenu = false;
            this.GridView.OptionsSelection.CheckBoxSelectorField = "Selected";
            this.GridView.OptionsSelection.MultiSelect = true;
            this.GridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.GridView.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemComboBoxIgnoreVisibility
            // 
            this.repositoryItemComboBoxIgnoreVisibility.AutoHeight = false;
            this.repositoryItemComboBoxIgnoreVisibility.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxIgnoreVisibility.Name = "repositoryItemComboBoxIgnoreVisibility";
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 547);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(743, 1);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 264);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(743, 1);
            // 
            // simpleButtonNo
            // 
            this.simpleButtonNo.Location = new System.Drawing.Point(367, 240);
            this.simpleButtonNo.Name = "simpleButtonNo";
            this.simpleButtonNo.Size = new System.Drawing.Size(374, 22);
            this.simpleButtonNo.StyleController = this.layoutControl;
            this.simpleButtonNo.TabIndex = 8;
            this.simpleButtonNo.Text = "Keine";
            this.simpleButtonNo.Click += new System.EventHandler(this.simpleButtonNo_Click);
            // 
            // simpleButtonAll
            // 
            this.simpleButtonAll.Location = new System.Drawing.Point(2, 240);
            this.simpleButtonAll.Name = "simpleButtonAll";
            this.simpleButtonAll.Size = new System.Drawing.Size(361, 22);
            this.simpleButtonAll.StyleController = this.layoutControl;
            this.simpleButtonAll.TabIndex = 7;
            this.simpleButtonAll.Text = "Alle";
            this.simpleButtonAll.Click += new System.EventHandler(this.simpleButtonAll_Click);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonAll;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 238);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(365, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonNo;
            this.layoutControlItem2.Location = new System.Drawing.Point(365, 238);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(378, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // CommonModuleSelectionWithOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.layoutControl);
            this.Name = "CommonModuleSelectionWithOptions";
            this.Size = new System.Drawing.Size(743, 574);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlGlobalOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxQtoExportMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxOffsetTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPropertyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxIgnoreVisibility)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion

    private LayoutControlGroup Root;
    private SimpleButton simpleButtonAccept;
    protected PropertyGridControl propertyGridControlGlobalOptions;
    protected LayoutControl layoutControl;
    private LayoutControlItem layoutControlItemGrid;
    private LayoutControlItem layoutControlItemAccept;
    protected LayoutControlItem layoutControlItemPropertyGrid;
    public GridControl GridControl;
    public GridView GridView;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxIgnoreVisibility;
    private SimpleSeparator simpleSeparator1;
    private SimpleSeparator simpleSeparator2;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
    private SimpleButton simpleButtonNo;
    private SimpleButton simpleButtonAll;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxQtoExportMode;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxOffsetTypes;
}
