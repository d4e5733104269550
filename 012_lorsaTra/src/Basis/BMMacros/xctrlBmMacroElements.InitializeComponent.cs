/*
 * Builds this control's designer-made screen: a ribbon of command buttons above a layout holding a
 * tree list and two property grids with splitters, and connects their events to handlers.
 */
namespace lorsaTra.Basis.BMMacros
{
    #region namespaces...

    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    using DevExpress.XtraEditors;


    using System.Drawing;
    using System.ComponentModel;

    using System.Linq.Expressions;
    using DevExpress.XtraSplash;

    #endregion

    public partial class xctrlBmMacroElements : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Every BeginInit and SuspendLayout call here is matched by EndInit and ResumeLayout at
        /// the end, so the settings made in between are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            propertyDescriptionControlCurrentNode = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            propertyGridControlCurrentNode = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItemOpenMacroEditor = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemForceRefresh = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemPickElement = new DevExpress.XtraBars.BarButtonItem();
            barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
            barButtonItemExportQty = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroupMacros = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupData = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupInteractive = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupQty = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            repositoryItemComboBoxUpRef = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemComboBoxComponentTypes = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemComboBoxMaterials = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemComboBoxCommonEdgeKey = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemButtonEditFollowUpStation = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            propertyGridControlEditOptions = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            treeListMain = new DevExpress.XtraTreeList.TreeList();
            treeListColumnMain = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnVisible = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            repositoryItemButtonEditStationChanges = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemTextEditReadOnly = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemComboBoxStations = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemButtonEditEditStationChange = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEditLinePoints = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEditAddAxisRef = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEditLine = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEditRemoveAxisRef = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEditLinePoint = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEditLineGroup = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEditLineGroupExternal = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEditCommonVolume = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEditExternalLine = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemTreeListMain = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemPropertyNodes = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItemEditOptions = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemDescriptionControl = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)propertyGridControlCurrentNode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxUpRef).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxComponentTypes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxMaterials).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxCommonEdgeKey).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditFollowUpStation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)propertyGridControlEditOptions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)treeListMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditStationChanges).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditReadOnly).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxStations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditEditStationChange).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLinePoints).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditAddAxisRef).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLine).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditRemoveAxisRef).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLinePoint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLineGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLineGroupExternal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditCommonVolume).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditExternalLine).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTreeListMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPropertyNodes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemEditOptions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDescriptionControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem2).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(propertyDescriptionControlCurrentNode);
            layoutControl.Controls.Add(propertyGridControlEditOptions);
            layoutControl.Controls.Add(propertyGridControlCurrentNode);
            layoutControl.Controls.Add(treeListMain);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 150);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1253, 389, 650, 400);
            layoutControl.Root = this.Root;
            layoutControl.Size = new System.Drawing.Size(969, 528);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // propertyDescriptionControlCurrentNode
            // 
            propertyDescriptionControlCurrentNode.Location = new System.Drawing.Point(12, 402);
            propertyDescriptionControlCurrentNode.Name = "propertyDescriptionControlCurrentNode";
            propertyDescriptionControlCurrentNode.PropertyGrid = propertyGridControlCurrentNode;
            propertyDescriptionControlCurrentNode.Size = new System.Drawing.Size(289, 114);
            propertyDescriptionControlCurrentNode.StyleController = layoutControl;
            propertyDescriptionControlCurrentNode.TabIndex = 7;
            // 
            // propertyGridControlCurrentNode
            // 
            propertyGridControlCurrentNode.Cursor = System.Windows.Forms.Cursors.Default;
            propertyGridControlCurrentNode.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] { new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(bool), repositoryItemCheckEdit) });
            propertyGridControlCurrentNode.Location = new System.Drawing.Point(12, 151);
            propertyGridControlCurrentNode.MenuManager = ribbonControl;
            propertyGridControlCurrentNode.Name = "propertyGridControlCurrentNode";
            propertyGridControlCurrentNode.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            propertyGridControlCurrentNode.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            propertyGridControlCurrentNode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit, repositoryItemComboBoxUpRef, repositoryItemComboBoxComponentTypes, repositoryItemComboBoxMaterials, repositoryItemComboBoxCommonEdgeKey, repositoryItemButtonEditFollowUpStation });
            propertyGridControlCurrentNode.Size = new System.Drawing.Size(289, 237);
            propertyGridControlCurrentNode.TabIndex = 5;
            propertyGridControlCurrentNode.CustomRecordCellEdit += propertyGridControlCurrentNode_CustomRecordCellEdit;
            propertyGridControlCurrentNode.SelectedChanged += propertyGridControlCurrentNode_SelectedChanged;
            // 
            // repositoryItemCheckEdit
            // 
            repositoryItemCheckEdit.AutoHeight = false;
            repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            repositoryItemCheckEdit.CheckedChanged += repositoryItemCheckEdit_CheckedChanged;
            // 
            // ribbonControl
            // 
            ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Orange;
            ribbonControl.ExpandCollapseItem.Id = 0;
            ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl.ExpandCollapseItem, barButtonItemOpenMacroEditor, barButtonItemForceRefresh, barButtonItemPickElement, barToggleSwitchItem1, barButtonItemExportQty });
            ribbonControl.Location = new System.Drawing.Point(0, 0);
            ribbonControl.MaxItemId = 10;
            ribbonControl.Name = "ribbonControl";
            ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowToolbarCustomizeItem = false;
            ribbonControl.Size = new System.Drawing.Size(969, 150);
            ribbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItemOpenMacroEditor
            // 
            barButtonItemOpenMacroEditor.Caption = "Macro Editor";
            barButtonItemOpenMacroEditor.Id = 3;
            barButtonItemOpenMacroEditor.Name = "barButtonItemOpenMacroEditor";
            barButtonItemOpenMacroEditor.ItemClick += barButtonItemOpenMacroEditor_ItemClick;
            // 
            // barButtonItemForceRefresh
            // 
            barButtonItemForceRefresh.Caption = "Daten aktualisieren";
            barButtonItemForceRefresh.Id = 4;
            barButtonItemForceRefresh.Name = "barButtonItemForceRefresh";
            barButtonItemForceRefresh.ItemClick += barButtonItem1_ItemClick;
            // 
            // barButtonItemPickElement
            // 
            barButtonItemPickElement.Caption = "Element auswählen";
            barButtonItemPickElement.Id = 5;
            barButtonItemPickElement.Name = "barButtonItemPickElement";
            barButtonItemPickElement.ItemClick += barButtonItemPickElement_ItemClick;
            // 
            // barToggleSwitchItem1
            // 
            barToggleSwitchItem1.Caption = "Read Only";
            barToggleSwitchItem1.Id = 7;
            barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            // 
            // barButtonItemExportQty
            // 
            barButtonItemExportQty.Caption = "Mengen";
            barButtonItemExportQty.Id = 8;
            barButtonItemExportQty.Name = "barButtonItemExportQty";
            barButtonItemExportQty.ItemClick += barButtonItemExportQty_ItemClick;
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroupMacros, ribbonPageGroupData, ribbonPageGroupInteractive, ribbonPageGroupQty });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroupMacros
            // 
            ribbonPageGroupMacros.ItemLinks.Add(barButtonItemOpenMacroEditor);
            ribbonPageGroupMacros.Name = "ribbonPageGroupMacros";
            ribbonPageGroupMacros.Text = "Macros";
            // 
            // ribbonPageGroupData
            // 
            ribbonPageGroupData.ItemLinks.Add(barButtonItemForceRefresh);
            ribbonPageGroupData.ItemLinks.Add(barToggleSwitchItem1);
            ribbonPageGroupData.Name = "ribbonPageGroupData";
            ribbonPageGroupData.Text = "Daten";
            // 
            // ribbonPageGroupInteractive
            // 
            ribbonPageGroupInteractive.ItemLinks.Add(barButtonItemPickElement);
            ribbonPageGroupInteractive.Name = "ribbonPageGroupInteractive";
            ribbonPageGroupInteractive.Text = "Interaktiv";
            // 
            // ribbonPageGroupQty
            // 
            ribbonPageGroupQty.AllowTextClipping = false;
            ribbonPageGroupQty.ItemLinks.Add(barButtonItemExportQty);
            ribbonPageGroupQty.Name = "ribbonPageGroupQty";
            ribbonPageGroupQty.Text = "Mengenermittlung";
            // 
            // repositoryItemComboBoxUpRef
            // 
            repositoryItemComboBoxUpRef.AutoHeight = false;
            repositoryItemComboBoxUpRef.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxUpRef.Name = "repositoryItemComboBoxUpRef";
            repositoryItemComboBoxUpRef.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemComboBoxUpRef.CustomItemDisplayText += repositoryItemComboBoxUpRef_CustomItemDisplayText;
            repositoryItemComboBoxUpRef.CustomDisplayText += repositoryItemComboBoxUpRef_CustomDisplayText;
            // 
            // repositoryItemComboBoxComponentTypes
            // 
            repositoryItemComboBoxComponentTypes.AutoHeight = false;
            repositoryItemComboBoxComponentTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxComponentTypes.Name = "repositoryItemComboBoxComponentTypes";
            // 
            // repositoryItemComboBoxMaterials
            // 
            repositoryItemComboBoxMaterials.AutoHeight = false;
            repositoryItemComboBoxMaterials.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxMaterials.Name = "repositoryItemComboBoxMaterials";
            // 
            // repositoryItemComboBoxCommonEdgeKey
            // 
            repositoryItemComboBoxCommonEdgeKey.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxCommonEdgeKey.Name = "repositoryItemComboBoxCommonEdgeKey";
            // 
            // repositoryItemButtonEditFollowUpStation
            // 
            repositoryItemButtonEditFollowUpStation.AutoHeight = false;
            repositoryItemButtonEditFollowUpStation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down) });
            repositoryItemButtonEditFollowUpStation.Name = "repositoryItemButtonEditFollowUpStation";
            repositoryItemButtonEditFollowUpStation.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEditFollowUpStation.ButtonClick += repositoryItemButtonEditFollowUpStation_ButtonClick;
            // 
            // propertyGridControlEditOptions
            // 
            propertyGridControlEditOptions.Cursor = System.Windows.Forms.Cursors.Default;
            propertyGridControlEditOptions.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] { new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(null, null) });
            propertyGridControlEditOptions.Location = new System.Drawing.Point(12, 28);
            propertyGridControlEditOptions.MenuManager = ribbonControl;
            propertyGridControlEditOptions.Name = "propertyGridControlEditOptions";
            propertyGridControlEditOptions.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            propertyGridControlEditOptions.Size = new System.Drawing.Size(289, 103);
            propertyGridControlEditOptions.TabIndex = 6;
            propertyGridControlEditOptions.CustomRecordCellEdit += propertyGridControlEditOptions_CustomRecordCellEdit;
            propertyGridControlEditOptions.ShownEditor += propertyGridControlEditOptions_ShownEditor;
            propertyGridControlEditOptions.SelectedChanged += propertyGridControlEditOptions_SelectedChanged;
            // 
            // treeListMain
            // 
            treeListMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumnMain, treeListColumnValue, treeListColumnVisible });
            treeListMain.Location = new System.Drawing.Point(315, 12);
            treeListMain.MenuManager = ribbonControl;
            treeListMain.Name = "treeListMain";
            treeListMain.OptionsBehavior.AllowExpandOnDblClick = false;
            treeListMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEditStationChanges, repositoryItemTextEditReadOnly, repositoryItemComboBoxStations, repositoryItemButtonEditEditStationChange, repositoryItemButtonEditLinePoints, repositoryItemButtonEditAddAxisRef, repositoryItemButtonEditLine, repositoryItemButtonEditRemoveAxisRef, repositoryItemButtonEditLinePoint, repositoryItemButtonEditLineGroup, repositoryItemButtonEditLineGroupExternal, repositoryItemButtonEditCommonVolume, repositoryItemButtonEditExternalLine });
            treeListMain.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            treeListMain.Size = new System.Drawing.Size(642, 504);
            treeListMain.TabIndex = 4;
            treeListMain.TreeLevelWidth = 24;
            treeListMain.CustomNodeCellEdit += treeList1_CustomNodeCellEdit;
            treeListMain.CustomNodeCellEditForEditing += treeList1_CustomNodeCellEditForEditing;
            treeListMain.NodeChanged += treeListMain_NodeChanged;
            treeListMain.SelectionChanged += treeList1_SelectionChanged;
            treeListMain.CellValueChanged += treeList1_CellValueChanged;
            // 
            // treeListColumnMain
            // 
            treeListColumnMain.Caption = "Name";
            treeListColumnMain.FieldName = "Main";
            treeListColumnMain.Name = "Main";
            treeListColumnMain.Visible = true;
            treeListColumnMain.VisibleIndex = 1;
            treeListColumnMain.Width = 289;
            // 
            // treeListColumnValue
            // 
            treeListColumnValue.Caption = "Value";
            treeListColumnValue.FieldName = "Value";
            treeListColumnValue.Name = "Value";
            treeListColumnValue.Visible = true;
            treeListColumnValue.VisibleIndex = 2;
            treeListColumnValue.Width = 289;
            // 
            // treeListColumnVisible
            // 
            treeListColumnVisible.Caption = "Sichtbar";
            treeListColumnVisible.FieldName = "Visible";
            treeListColumnVisible.Name = "Visible";
            treeListColumnVisible.Visible = true;
            treeListColumnVisible.VisibleIndex = 0;
            treeListColumnVisible.Width = 53;
            // 
            // repositoryItemButtonEditStationChanges
            // 
            repositoryItemButtonEditStationChanges.AutoHeight = false;
            repositoryItemButtonEditStationChanges.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up) });
            repositoryItemButtonEditStationChanges.Name = "repositoryItemButtonEditStationChanges";
            repositoryItemButtonEditStationChanges.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEditStationChanges.ButtonClick += repositoryItemButtonEditStationChanges_ButtonClick;
            // 
            // repositoryItemTextEditReadOnly
            // 
            repositoryItemTextEditReadOnly.AutoHeight = false;
            repositoryItemTextEditReadOnly.Name = "repositoryItemTextEditReadOnly";
            repositoryItemTextEditReadOnly.ReadOnly = true;
            // 
            // repositoryItemComboBoxStations
            // 
            repositoryItemComboBoxStations.AutoHeight = false;
            repositoryItemComboBoxStations.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxStations.Name = "repositoryItemComboBoxStations";
            repositoryItemComboBoxStations.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemComboBoxStations.EditValueChanged += repositoryItemComboBoxStations_EditValueChanged;
            // 
            // repositoryItemButtonEditEditStationChange
            // 
            repositoryItemButtonEditEditStationChange.AutoHeight = false;
            repositoryItemButtonEditEditStationChange.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            repositoryItemButtonEditEditStationChange.Name = "repositoryItemButtonEditEditStationChange";
            repositoryItemButtonEditEditStationChange.ButtonClick += repositoryItemButtonEditEditStationChange_ButtonClick;
            // 
            // repositoryItemButtonEditLinePoints
            // 
            repositoryItemButtonEditLinePoints.AutoHeight = false;
            repositoryItemButtonEditLinePoints.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo) });
            repositoryItemButtonEditLinePoints.Name = "repositoryItemButtonEditLinePoints";
            repositoryItemButtonEditLinePoints.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEditLinePoints.ButtonClick += repositoryItemButtonEditLinePoints_ButtonClick;
            // 
            // repositoryItemButtonEditAddAxisRef
            // 
            repositoryItemButtonEditAddAxisRef.AutoHeight = false;
            repositoryItemButtonEditAddAxisRef.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo) });
            repositoryItemButtonEditAddAxisRef.Name = "repositoryItemButtonEditAddAxisRef";
            repositoryItemButtonEditAddAxisRef.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEditAddAxisRef.ButtonClick += repositoryItemButtonEditAddAxisRef_ButtonClick;
            // 
            // repositoryItemButtonEditLine
            // 
            repositoryItemButtonEditLine.AutoHeight = false;
            repositoryItemButtonEditLine.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            repositoryItemButtonEditLine.Name = "repositoryItemButtonEditLine";
            repositoryItemButtonEditLine.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEditLine.ButtonClick += repositoryItemButtonEditLine_ButtonClick;
            // 
            // repositoryItemButtonEditRemoveAxisRef
            // 
            repositoryItemButtonEditRemoveAxisRef.AutoHeight = false;
            repositoryItemButtonEditRemoveAxisRef.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down) });
            repositoryItemButtonEditRemoveAxisRef.Name = "repositoryItemButtonEditRemoveAxisRef";
            repositoryItemButtonEditRemoveAxisRef.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEditRemoveAxisRef.ButtonClick += repositoryItemButtonEditRemoveAxisRef_ButtonClick;
            // 
            // repositoryItemButtonEditLinePoint
            // 
            repositoryItemButtonEditLinePoint.AutoHeight = false;
            repositoryItemButtonEditLinePoint.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK) });
            repositoryItemButtonEditLinePoint.Name = "repositoryItemButtonEditLinePoint";
            repositoryItemButtonEditLinePoint.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEditLinePoint.ButtonClick += repositoryItemButtonEditLinePoint_ButtonClick;
            // 
            // repositoryItemButtonEditLineGroup
            // 
            repositoryItemButtonEditLineGroup.AutoHeight = false;
            repositoryItemButtonEditLineGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down) });
            repositoryItemButtonEditLineGroup.Name = "repositoryItemButtonEditLineGroup";
            repositoryItemButtonEditLineGroup.ButtonClick += repositoryItemButtonEditLineGroup_ButtonClick;
            // 
            // repositoryItemButtonEditLineGroupExternal
            // 
            repositoryItemButtonEditLineGroupExternal.AutoHeight = false;
            repositoryItemButtonEditLineGroupExternal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up) });
            repositoryItemButtonEditLineGroupExternal.Name = "repositoryItemButtonEditLineGroupExternal";
            repositoryItemButtonEditLineGroupExternal.ButtonClick += repositoryItemButtonEditLineGroupExternal_ButtonClick;
            // 
            // repositoryItemButtonEditCommonVolume
            // 
            repositoryItemButtonEditCommonVolume.AutoHeight = false;
            repositoryItemButtonEditCommonVolume.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down) });
            repositoryItemButtonEditCommonVolume.Name = "repositoryItemButtonEditCommonVolume";
            repositoryItemButtonEditCommonVolume.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEditCommonVolume.ButtonClick += repositoryItemButtonEditCommonVolume_ButtonClick;
            // 
            // repositoryItemButtonEditExternalLine
            // 
            repositoryItemButtonEditExternalLine.AutoHeight = false;
            repositoryItemButtonEditExternalLine.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo) });
            repositoryItemButtonEditExternalLine.Name = "repositoryItemButtonEditExternalLine";
            repositoryItemButtonEditExternalLine.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEditExternalLine.ButtonClick += repositoryItemButtonEditExternalLine_ButtonClick;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemTreeListMain, layoutControlItemPropertyNodes, splitterItem1, layoutControlItemEditOptions, layoutControlItemDescriptionControl, splitterItem2 });
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(969, 528);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemTreeListMain
            // 
            layoutControlItemTreeListMain.Control = treeListMain;
            layoutControlItemTreeListMain.Location = new System.Drawing.Point(303, 0);
            layoutControlItemTreeListMain.Name = "LayoutControlItemColor";
            layoutControlItemTreeListMain.Size = new System.Drawing.Size(646, 508);
            layoutControlItemTreeListMain.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemTreeListMain.TextVisible = false;
            // 
            // layoutControlItemPropertyNodes
            // 
            layoutControlItemPropertyNodes.Control = propertyGridControlCurrentNode;
            layoutControlItemPropertyNodes.Location = new System.Drawing.Point(0, 123);
            layoutControlItemPropertyNodes.Name = "layoutControlItemPropertyNodes";
            layoutControlItemPropertyNodes.Size = new System.Drawing.Size(293, 257);
            layoutControlItemPropertyNodes.Text = "Knoten Einstellungen";
            layoutControlItemPropertyNodes.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemPropertyNodes.TextSize = new System.Drawing.Size(76, 13);
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(293, 0);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 508);
            // 
            // layoutControlItemEditOptions
            // 
            layoutControlItemEditOptions.Control = propertyGridControlEditOptions;
            layoutControlItemEditOptions.Location = new System.Drawing.Point(0, 0);
            layoutControlItemEditOptions.Name = "layoutControlItemEditOptions";
            layoutControlItemEditOptions.Size = new System.Drawing.Size(293, 123);
            layoutControlItemEditOptions.Text = "Einstellungen";
            layoutControlItemEditOptions.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemEditOptions.TextSize = new System.Drawing.Size(76, 13);
            layoutControlItemEditOptions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // layoutControlItemDescriptionControl
            // 
            layoutControlItemDescriptionControl.Control = propertyDescriptionControlCurrentNode;
            layoutControlItemDescriptionControl.Location = new System.Drawing.Point(0, 390);
            layoutControlItemDescriptionControl.Name = "layoutControlItemDescriptionControl";
            layoutControlItemDescriptionControl.Size = new System.Drawing.Size(293, 118);
            layoutControlItemDescriptionControl.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemDescriptionControl.TextVisible = false;
            // 
            // splitterItem2
            // 
            splitterItem2.AllowHotTrack = true;
            splitterItem2.Location = new System.Drawing.Point(0, 380);
            splitterItem2.Name = "splitterItem2";
            splitterItem2.Size = new System.Drawing.Size(293, 10);
            // 
            // xctrlBmMacroElements
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Controls.Add(ribbonControl);
            Name = "xctrlBmMacroElements";
            Size = new System.Drawing.Size(969, 678);
            Load += xctrlBmMacroElements_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)propertyGridControlCurrentNode).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxUpRef).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxComponentTypes).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxMaterials).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxCommonEdgeKey).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditFollowUpStation).EndInit();
            ((System.ComponentModel.ISupportInitialize)propertyGridControlEditOptions).EndInit();
            ((System.ComponentModel.ISupportInitialize)treeListMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditStationChanges).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditReadOnly).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxStations).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditEditStationChange).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLinePoints).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditAddAxisRef).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLine).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditRemoveAxisRef).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLinePoint).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLineGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditLineGroupExternal).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditCommonVolume).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditExternalLine).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTreeListMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPropertyNodes).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemEditOptions).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDescriptionControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem2).EndInit();
            this.ResumeLayout(false);
            PerformLayout();
        }
    }
}
