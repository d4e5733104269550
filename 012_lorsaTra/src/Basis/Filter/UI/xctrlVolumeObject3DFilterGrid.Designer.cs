namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObject3DFilterGrid : DevExpress.XtraEditors.XtraUserControl
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.AppearanceObject appearanceObject = new DevExpress.Utils.AppearanceObject();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue = new DevExpress.XtraEditors.FormatConditionRuleValue();
            volumeObjectGridControl = new DevExpress.XtraGrid.GridControl();
            volumeObjectGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEditString = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colVolumeType = new DevExpress.XtraGrid.Columns.GridColumn();
            colDraw2D = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            colVolume = new DevExpress.XtraGrid.Columns.GridColumn();
            colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemColorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            colIsClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            colTriangleCount = new DevExpress.XtraGrid.Columns.GridColumn();
            colPropertyCount = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            colGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            colMaterial = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBoxMaterials = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridColumnTransparency = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnFill2D = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnStyle2D = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBoxStyle2DSurfaceOnly = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridColumnComponentType = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBoxComponentType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridColumnOverrideColor = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemColorEditNullable = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            gridColumnMaterialColor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnPointCount = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBoxGroup = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridColumnDrawingPriority = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemSpinEditInteger = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            gridColumnFreeTags = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPopupContainerEditFreeTags = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            gridColumnLength = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEditDouble = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEditInteger = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemComboBoxStyle2DSurfaceAndPoint = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(components);
            disabledCellEvents = new DevExpress.Utils.Behaviors.Common.DisabledCellEvents(components);
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)volumeObjectGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)volumeObjectGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditString).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemColorEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxMaterials).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxStyle2DSurfaceOnly).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxComponentType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemColorEditNullable).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditInteger).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPopupContainerEditFreeTags).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditDouble).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditInteger).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxStyle2DSurfaceAndPoint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)behaviorManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // volumeObjectGridControl
            // 
            volumeObjectGridControl.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.False;
            volumeObjectGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            volumeObjectGridControl.Location = new System.Drawing.Point(0, 0);
            volumeObjectGridControl.MainView = volumeObjectGridView;
            volumeObjectGridControl.Name = "volumeObjectGridControl";
            volumeObjectGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemColorEdit, repositoryItemCheckEdit, repositoryItemTextEditDouble, repositoryItemTextEditInteger, repositoryItemTextEditString, repositoryItemComboBoxMaterials, repositoryItemComboBoxStyle2DSurfaceOnly, repositoryItemComboBoxComponentType, repositoryItemComboBoxStyle2DSurfaceAndPoint, repositoryItemColorEditNullable, repositoryItemComboBoxGroup, repositoryItemSpinEditInteger, repositoryItemPopupContainerEditFreeTags });
            volumeObjectGridControl.ShowOnlyPredefinedDetails = true;
            volumeObjectGridControl.Size = new System.Drawing.Size(923, 300);
            volumeObjectGridControl.TabIndex = 0;
            volumeObjectGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { volumeObjectGridView });
            behaviorManager.SetBehaviors(volumeObjectGridView, new DevExpress.Utils.Behaviors.Behavior[] { DevExpress.Utils.Behaviors.Common.DisabledCellBehavior.Create(typeof(DevExpress.XtraGrid.Extensions.GridViewDisabledCellSource), "", appearanceObject, disabledCellEvents) });
            volumeObjectGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colVolumeType, colDraw2D, colVolume, colColor, colIsClosed, colTriangleCount, colPropertyCount, colIsVisible, colGuid, colMaterial, gridColumnTransparency, gridColumnFill2D, gridColumnStyle2D, gridColumnComponentType, gridColumnOverrideColor, gridColumnMaterialColor, gridColumnPointCount, gridColumnGroup, gridColumnDrawingPriority, gridColumnFreeTags, gridColumnLength });
            gridFormatRule.Description = null;
            gridFormatRule.Name = "Format0";
            formatConditionRuleValue.Appearance.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            formatConditionRuleValue.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue.Value1 = true;
            gridFormatRule.Rule = formatConditionRuleValue;
            volumeObjectGridView.FormatRules.Add(gridFormatRule);
            volumeObjectGridView.GridControl = volumeObjectGridControl;
            volumeObjectGridView.Name = "volumeObjectGridView";
            volumeObjectGridView.OptionsBehavior.AutoExpandAllGroups = true;
            volumeObjectGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            volumeObjectGridView.OptionsFilter.UseNewCustomFilterDialog = true;
            volumeObjectGridView.OptionsLayout.StoreDataSettings = false;
            volumeObjectGridView.OptionsLayout.StoreFormatRules = true;
            volumeObjectGridView.OptionsLayout.StoreVisualOptions = false;
            volumeObjectGridView.OptionsMenu.ShowConditionalFormattingItem = true;
            volumeObjectGridView.OptionsSelection.MultiSelect = true;
            volumeObjectGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            volumeObjectGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            volumeObjectGridView.OptionsView.ShowAutoFilterRow = true;
            volumeObjectGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            volumeObjectGridView.CustomDrawGroupRow += VolumeObjectGridView_CustomDrawGroupRow;
            volumeObjectGridView.CustomRowCellEdit += VolumeObjectGridView_CustomRowCellEdit;
            volumeObjectGridView.PopupMenuShowing += VolumeObjectGridView_PopupMenuShowing;
            volumeObjectGridView.CellValueChanged += VolumeObjectGridView_CellValueChanged;
            volumeObjectGridView.CustomColumnSort += VolumeObjectGridView_CustomColumnSort;
            volumeObjectGridView.CustomRowFilter += VolumeObjectGridView_CustomRowFilter;
            volumeObjectGridView.CustomColumnDisplayText += VolumeObjectGridView_CustomColumnDisplayText;
            // 
            // colName
            // 
            colName.Caption = "Name";
            colName.ColumnEdit = repositoryItemTextEditString;
            colName.FieldName = "Name";
            colName.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 1;
            // 
            // repositoryItemTextEditString
            // 
            repositoryItemTextEditString.AutoHeight = false;
            repositoryItemTextEditString.Name = "repositoryItemTextEditString";
            repositoryItemTextEditString.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            // 
            // colVolumeType
            // 
            colVolumeType.Caption = "Volume-Type";
            colVolumeType.FieldName = "VolumeType";
            colVolumeType.Name = "colVolumeType";
            colVolumeType.OptionsColumn.AllowEdit = false;
            colVolumeType.OptionsColumn.ReadOnly = true;
            // 
            // colDraw2D
            // 
            colDraw2D.Caption = "Draw 2D";
            colDraw2D.ColumnEdit = repositoryItemCheckEdit;
            colDraw2D.FieldName = "Draw2D";
            colDraw2D.Name = "colDraw2D";
            colDraw2D.Visible = true;
            colDraw2D.VisibleIndex = 3;
            // 
            // repositoryItemCheckEdit
            // 
            repositoryItemCheckEdit.AutoHeight = false;
            repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            repositoryItemCheckEdit.EditValueChanged += repository_EditValueChanged;
            // 
            // colVolume
            // 
            colVolume.Caption = "Volume";
            colVolume.ColumnEdit = repositoryItemTextEditString;
            colVolume.FieldName = "Volume";
            colVolume.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            colVolume.Name = "colVolume";
            colVolume.OptionsColumn.AllowEdit = false;
            colVolume.OptionsColumn.ReadOnly = true;
            // 
            // colColor
            // 
            colColor.Caption = "Color";
            colColor.ColumnEdit = repositoryItemColorEdit;
            colColor.FieldName = "Color";
            colColor.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            colColor.Name = "colColor";
            colColor.OptionsColumn.AllowEdit = false;
            colColor.OptionsColumn.ReadOnly = true;
            colColor.Visible = true;
            colColor.VisibleIndex = 4;
            // 
            // repositoryItemColorEdit
            // 
            repositoryItemColorEdit.AutoHeight = false;
            repositoryItemColorEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemColorEdit.Name = "repositoryItemColorEdit";
            repositoryItemColorEdit.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            repositoryItemColorEdit.EditValueChanged += repository_EditValueChanged;
            // 
            // colIsClosed
            // 
            colIsClosed.Caption = "Is Closed";
            colIsClosed.FieldName = "IsClosed";
            colIsClosed.Name = "colIsClosed";
            colIsClosed.OptionsColumn.AllowEdit = false;
            colIsClosed.OptionsColumn.ReadOnly = true;
            colIsClosed.Visible = true;
            colIsClosed.VisibleIndex = 10;
            // 
            // colTriangleCount
            // 
            colTriangleCount.Caption = "Triangle Count";
            colTriangleCount.FieldName = "TriangleCount";
            colTriangleCount.Name = "colTriangleCount";
            colTriangleCount.OptionsColumn.AllowEdit = false;
            colTriangleCount.OptionsColumn.ReadOnly = true;
            // 
            // colPropertyCount
            // 
            colPropertyCount.Caption = "Property Count";
            colPropertyCount.FieldName = "PropertyCount";
            colPropertyCount.Name = "colPropertyCount";
            colPropertyCount.OptionsColumn.AllowEdit = false;
            // 
            // colIsVisible
            // 
            colIsVisible.Caption = "Is Visible";
            colIsVisible.ColumnEdit = repositoryItemCheckEdit;
            colIsVisible.FieldName = "IsVisible";
            colIsVisible.Name = "colIsVisible";
            colIsVisible.Visible = true;
            colIsVisible.VisibleIndex = 5;
            // 
            // colGuid
            // 
            colGuid.Caption = "Guid";
            colGuid.FieldName = "Guid";
            colGuid.Name = "colGuid";
            colGuid.OptionsColumn.AllowEdit = false;
            colGuid.OptionsColumn.ReadOnly = true;
            // 
            // colMaterial
            // 
            colMaterial.Caption = "Material";
            colMaterial.ColumnEdit = repositoryItemComboBoxMaterials;
            colMaterial.FieldName = "Material";
            colMaterial.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            colMaterial.Name = "colMaterial";
            colMaterial.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            colMaterial.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            colMaterial.Visible = true;
            colMaterial.VisibleIndex = 6;
            // 
            // repositoryItemComboBoxMaterials
            // 
            repositoryItemComboBoxMaterials.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemComboBoxMaterials.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            repositoryItemComboBoxMaterials.AutoHeight = false;
            repositoryItemComboBoxMaterials.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxMaterials.Name = "repositoryItemComboBoxMaterials";
            repositoryItemComboBoxMaterials.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemComboBoxMaterials.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            // 
            // gridColumnTransparency
            // 
            gridColumnTransparency.Caption = "Transparency";
            gridColumnTransparency.ColumnEdit = repositoryItemTextEditString;
            gridColumnTransparency.FieldName = "Transparency";
            gridColumnTransparency.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnTransparency.Name = "gridColumnTransparency";
            gridColumnTransparency.OptionsColumn.AllowEdit = false;
            gridColumnTransparency.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnFill2D
            // 
            gridColumnFill2D.Caption = "Fill 2D";
            gridColumnFill2D.ColumnEdit = repositoryItemCheckEdit;
            gridColumnFill2D.FieldName = "Fill2D";
            gridColumnFill2D.Name = "gridColumnFill2D";
            // 
            // gridColumnStyle2D
            // 
            gridColumnStyle2D.Caption = "Style 2D";
            gridColumnStyle2D.ColumnEdit = repositoryItemComboBoxStyle2DSurfaceOnly;
            gridColumnStyle2D.FieldName = "Style2D";
            gridColumnStyle2D.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnStyle2D.Name = "gridColumnStyle2D";
            gridColumnStyle2D.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gridColumnStyle2D.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            // 
            // repositoryItemComboBoxStyle2DSurfaceOnly
            // 
            repositoryItemComboBoxStyle2DSurfaceOnly.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemComboBoxStyle2DSurfaceOnly.AutoHeight = false;
            repositoryItemComboBoxStyle2DSurfaceOnly.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxStyle2DSurfaceOnly.Name = "repositoryItemComboBoxStyle2DSurfaceOnly";
            repositoryItemComboBoxStyle2DSurfaceOnly.NullText = "(loose)";
            repositoryItemComboBoxStyle2DSurfaceOnly.Sorted = true;
            repositoryItemComboBoxStyle2DSurfaceOnly.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemComboBoxStyle2DSurfaceOnly.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            // 
            // gridColumnComponentType
            // 
            gridColumnComponentType.Caption = "Component-Type";
            gridColumnComponentType.ColumnEdit = repositoryItemComboBoxComponentType;
            gridColumnComponentType.FieldName = "ComponentType";
            gridColumnComponentType.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnComponentType.Name = "gridColumnComponentType";
            gridColumnComponentType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gridColumnComponentType.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            gridColumnComponentType.Visible = true;
            gridColumnComponentType.VisibleIndex = 2;
            // 
            // repositoryItemComboBoxComponentType
            // 
            repositoryItemComboBoxComponentType.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemComboBoxComponentType.AutoHeight = false;
            repositoryItemComboBoxComponentType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxComponentType.Name = "repositoryItemComboBoxComponentType";
            repositoryItemComboBoxComponentType.NullText = "(loose)";
            repositoryItemComboBoxComponentType.Sorted = true;
            repositoryItemComboBoxComponentType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemComboBoxComponentType.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            // 
            // gridColumnOverrideColor
            // 
            gridColumnOverrideColor.Caption = "Override Color";
            gridColumnOverrideColor.ColumnEdit = repositoryItemColorEditNullable;
            gridColumnOverrideColor.FieldName = "OverrideColor";
            gridColumnOverrideColor.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnOverrideColor.Name = "gridColumnOverrideColor";
            // 
            // repositoryItemColorEditNullable
            // 
            repositoryItemColorEditNullable.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemColorEditNullable.AutoHeight = false;
            repositoryItemColorEditNullable.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemColorEditNullable.Name = "repositoryItemColorEditNullable";
            repositoryItemColorEditNullable.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            // 
            // gridColumnMaterialColor
            // 
            gridColumnMaterialColor.Caption = "Material Color";
            gridColumnMaterialColor.ColumnEdit = repositoryItemColorEdit;
            gridColumnMaterialColor.FieldName = "MaterialColor";
            gridColumnMaterialColor.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnMaterialColor.Name = "gridColumnMaterialColor";
            gridColumnMaterialColor.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            // 
            // gridColumnPointCount
            // 
            gridColumnPointCount.Caption = "Point Count";
            gridColumnPointCount.FieldName = "PointCount";
            gridColumnPointCount.Name = "gridColumnPointCount";
            gridColumnPointCount.OptionsColumn.AllowEdit = false;
            gridColumnPointCount.OptionsColumn.ReadOnly = true;
            gridColumnPointCount.Visible = true;
            gridColumnPointCount.VisibleIndex = 7;
            // 
            // gridColumnGroup
            // 
            gridColumnGroup.Caption = "Group";
            gridColumnGroup.ColumnEdit = repositoryItemComboBoxGroup;
            gridColumnGroup.FieldName = "PGroup";
            gridColumnGroup.Name = "gridColumnGroup";
            gridColumnGroup.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            gridColumnGroup.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gridColumnGroup.Visible = true;
            gridColumnGroup.VisibleIndex = 8;
            // 
            // repositoryItemComboBoxGroup
            // 
            repositoryItemComboBoxGroup.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            repositoryItemComboBoxGroup.AutoHeight = false;
            repositoryItemComboBoxGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxGroup.Name = "repositoryItemComboBoxGroup";
            repositoryItemComboBoxGroup.Sorted = true;
            repositoryItemComboBoxGroup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemComboBoxGroup.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            // 
            // gridColumnDrawingPriority
            // 
            gridColumnDrawingPriority.Caption = "Drawing Priority";
            gridColumnDrawingPriority.ColumnEdit = repositoryItemSpinEditInteger;
            gridColumnDrawingPriority.FieldName = "DrawingPriority";
            gridColumnDrawingPriority.Name = "gridColumnDrawingPriority";
            // 
            // repositoryItemSpinEditInteger
            // 
            repositoryItemSpinEditInteger.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            repositoryItemSpinEditInteger.AutoHeight = false;
            repositoryItemSpinEditInteger.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemSpinEditInteger.Mask.EditMask = "n0";
            repositoryItemSpinEditInteger.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemSpinEditInteger.Mask.ShowPlaceHolders = false;
            repositoryItemSpinEditInteger.Name = "repositoryItemSpinEditInteger";
            repositoryItemSpinEditInteger.EditValueChanged += repository_EditValueChanged;
            // 
            // gridColumnFreeTags
            // 
            gridColumnFreeTags.Caption = "Free Tags";
            gridColumnFreeTags.ColumnEdit = repositoryItemPopupContainerEditFreeTags;
            gridColumnFreeTags.FieldName = "FreeTags";
            gridColumnFreeTags.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnFreeTags.Name = "gridColumnFreeTags";
            gridColumnFreeTags.Visible = true;
            gridColumnFreeTags.VisibleIndex = 9;
            // 
            // repositoryItemPopupContainerEditFreeTags
            // 
            repositoryItemPopupContainerEditFreeTags.AutoHeight = false;
            repositoryItemPopupContainerEditFreeTags.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemPopupContainerEditFreeTags.Name = "repositoryItemPopupContainerEditFreeTags";
            // 
            // gridColumnLength
            // 
            gridColumnLength.Caption = "Length";
            gridColumnLength.FieldName = "Length";
            gridColumnLength.Name = "gridColumnLength";
            gridColumnLength.OptionsColumn.AllowEdit = false;
            gridColumnLength.OptionsColumn.ReadOnly = true;
            gridColumnLength.Visible = true;
            gridColumnLength.VisibleIndex = 11;
            // 
            // repositoryItemTextEditDouble
            // 
            repositoryItemTextEditDouble.AutoHeight = false;
            repositoryItemTextEditDouble.DisplayFormat.FormatString = "n3";
            repositoryItemTextEditDouble.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            repositoryItemTextEditDouble.Mask.EditMask = "n3";
            repositoryItemTextEditDouble.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEditDouble.Mask.ShowPlaceHolders = false;
            repositoryItemTextEditDouble.Name = "repositoryItemTextEditDouble";
            repositoryItemTextEditDouble.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            // 
            // repositoryItemTextEditInteger
            // 
            repositoryItemTextEditInteger.AutoHeight = false;
            repositoryItemTextEditInteger.Mask.EditMask = "n0";
            repositoryItemTextEditInteger.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEditInteger.Mask.ShowPlaceHolders = false;
            repositoryItemTextEditInteger.Name = "repositoryItemTextEditInteger";
            repositoryItemTextEditInteger.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            // 
            // repositoryItemComboBoxStyle2DSurfaceAndPoint
            // 
            repositoryItemComboBoxStyle2DSurfaceAndPoint.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemComboBoxStyle2DSurfaceAndPoint.AutoHeight = false;
            repositoryItemComboBoxStyle2DSurfaceAndPoint.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxStyle2DSurfaceAndPoint.Name = "repositoryItemComboBoxStyle2DSurfaceAndPoint";
            repositoryItemComboBoxStyle2DSurfaceAndPoint.NullText = "(loose)";
            repositoryItemComboBoxStyle2DSurfaceAndPoint.Sorted = true;
            repositoryItemComboBoxStyle2DSurfaceAndPoint.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemComboBoxStyle2DSurfaceAndPoint.BeforeShowMenu += RepositoryTextEdit_BeforeShowMenu;
            // 
            // disabledCellEvents
            // 
            disabledCellEvents.ProcessingCell += disabledCellEvents_ProcessingCell;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("office2013/actions/actions_gear", "image://svgimages/office2013/actions_gear.svg");
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(volumeObjectGridControl);
            Name = "xctrlVolumeObject3DFilterGrid";
            Size = new System.Drawing.Size(923, 300);
            Load += xctrlVolumeObject3DFilterGrid_Load;
            ((System.ComponentModel.ISupportInitialize)volumeObjectGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)volumeObjectGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditString).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemColorEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxMaterials).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxStyle2DSurfaceOnly).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxComponentType).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemColorEditNullable).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditInteger).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPopupContainerEditFreeTags).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditDouble).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditInteger).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxStyle2DSurfaceAndPoint).EndInit();
            ((System.ComponentModel.ISupportInitialize)behaviorManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
        }
    }
}
