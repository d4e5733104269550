namespace lorsaTra.easyBAP.NegativeCut
{
    public partial class xctrlManageConstructionProgress : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            // Komponenten initialisieren
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlManageConstructionProgress));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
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
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.AppearanceObject appearance = new DevExpress.Utils.AppearanceObject();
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
            simpleButtonLoadPropertyPreset = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSavePropertyPreset = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonTraverseAll = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonRefreshCuttables = new DevExpress.XtraEditors.SimpleButton();
            checkEditBTMAsVolume = new DevExpress.XtraEditors.CheckEdit();
            barManager = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            checkedComboBoxEditExportMode = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            checkEditFinalize = new DevExpress.XtraEditors.CheckEdit();
            dateEditStart = new DevExpress.XtraEditors.DateEdit();
            dateEditEnd = new DevExpress.XtraEditors.DateEdit();
            comboBoxEditModelSelection = new DevExpress.XtraEditors.ComboBoxEdit();
            simpleButtonExecuteNegativeCut = new DevExpress.XtraEditors.SimpleButton();
            mainTreeList = new DevExpress.XtraTreeList.TreeList();
            treeListColumnMain = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            repositoryItemTextEditDefault = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            treeListColumnSecondary = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnTertiary = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnQutaternary = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnEditButtons = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            repositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            repositoryItemTreeListLookUpEditTags = new DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit();
            repositoryItemTreeListLookUpEdit1TreeList = new DevExpress.XtraTreeList.TreeList();
            repositoryItemTextEditEnum = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEditSubHeader = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEditTagDisplay = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemColorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            repositoryItemPopupContainerEditTagChooser = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemButtonEditAreaProperties = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemTree = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemExecute = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemModelSelection = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemDateEnd = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemDateStart = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemExportModes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemRefreshCuttables = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemBTMAsVolume = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemFinalize = new DevExpress.XtraLayout.LayoutControlItem();
            behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(components);
            disabledCellEvents = new DevExpress.Utils.Behaviors.Common.DisabledCellEvents(components);
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditBTMAsVolume.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditExportMode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFinalize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditStart.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditStart.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditEnd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditEnd.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditModelSelection.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mainTreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditDefault).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTreeListLookUpEditTags).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTreeListLookUpEdit1TreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditEnum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditSubHeader).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditTagDisplay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemColorEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPopupContainerEditTagChooser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditAreaProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTree).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemExecute).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemModelSelection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDateEnd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDateStart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemExportModes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRefreshCuttables).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemBTMAsVolume).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemFinalize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)behaviorManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(simpleButtonLoadPropertyPreset);
            layoutControl.Controls.Add(simpleButtonSavePropertyPreset);
            layoutControl.Controls.Add(simpleButtonTraverseAll);
            layoutControl.Controls.Add(simpleButtonRefreshCuttables);
            layoutControl.Controls.Add(checkEditBTMAsVolume);
            layoutControl.Controls.Add(checkedComboBoxEditExportMode);
            layoutControl.Controls.Add(checkEditFinalize);
            layoutControl.Controls.Add(dateEditStart);
            layoutControl.Controls.Add(dateEditEnd);
            layoutControl.Controls.Add(comboBoxEditModelSelection);
            layoutControl.Controls.Add(simpleButtonExecuteNegativeCut);
            layoutControl.Controls.Add(mainTreeList);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(842, 246, 650, 400);
            layoutControl.Root = Root;
            layoutControl.Size = new System.Drawing.Size(675, 507);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // simpleButtonLoadPropertyPreset
            // 
            simpleButtonLoadPropertyPreset.Location = new System.Drawing.Point(509, 12);
            simpleButtonLoadPropertyPreset.Name = "simpleButtonLoadPropertyPreset";
            simpleButtonLoadPropertyPreset.Size = new System.Drawing.Size(154, 22);
            simpleButtonLoadPropertyPreset.StyleController = layoutControl;
            simpleButtonLoadPropertyPreset.TabIndex = 18;
            simpleButtonLoadPropertyPreset.Text = "Einstellungen laden";
            simpleButtonLoadPropertyPreset.Click += simpleButtonLoadPropertyPreset_Click;
            // 
            // simpleButtonSavePropertyPreset
            // 
            simpleButtonSavePropertyPreset.Location = new System.Drawing.Point(352, 12);
            simpleButtonSavePropertyPreset.Name = "simpleButtonSavePropertyPreset";
            simpleButtonSavePropertyPreset.Size = new System.Drawing.Size(153, 22);
            simpleButtonSavePropertyPreset.StyleController = layoutControl;
            simpleButtonSavePropertyPreset.TabIndex = 17;
            simpleButtonSavePropertyPreset.Text = "Einstellungen speichern";
            simpleButtonSavePropertyPreset.Click += simpleButtonSavePropertyPreset_Click;
            // 
            // simpleButtonTraverseAll
            // 
            simpleButtonTraverseAll.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButtonTraverseAll.ImageOptions.SvgImage");
            simpleButtonTraverseAll.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButtonTraverseAll.Location = new System.Drawing.Point(218, 473);
            simpleButtonTraverseAll.MaximumSize = new System.Drawing.Size(22, 22);
            simpleButtonTraverseAll.Name = "simpleButtonTraverseAll";
            simpleButtonTraverseAll.Size = new System.Drawing.Size(22, 22);
            simpleButtonTraverseAll.StyleController = layoutControl;
            toolTipTitleItem2.Text = "Grid aufklappen";
            toolTipItem2.Text = "Das gesamte Grid wird aufgeklappt.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem1);
            superToolTip2.Items.Add(toolTipItem2);
            simpleButtonTraverseAll.SuperTip = superToolTip2;
            simpleButtonTraverseAll.TabIndex = 15;
            simpleButtonTraverseAll.Click += simpleButtonTraverseAll_Click;
            // 
            // simpleButtonRefreshCuttables
            // 
            simpleButtonRefreshCuttables.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButtonRefreshCuttables.ImageOptions.SvgImage");
            simpleButtonRefreshCuttables.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButtonRefreshCuttables.Location = new System.Drawing.Point(12, 12);
            simpleButtonRefreshCuttables.MaximumSize = new System.Drawing.Size(22, 22);
            simpleButtonRefreshCuttables.Name = "simpleButtonRefreshCuttables";
            simpleButtonRefreshCuttables.Size = new System.Drawing.Size(22, 22);
            simpleButtonRefreshCuttables.StyleController = layoutControl;
            simpleButtonRefreshCuttables.TabIndex = 14;
            simpleButtonRefreshCuttables.ToolTip = "Alle Modelle neu aus IMEX prüfen.";
            simpleButtonRefreshCuttables.Click += simpleButtonRefreshCuttables_Click;
            // 
            // checkEditBTMAsVolume
            // 
            checkEditBTMAsVolume.Location = new System.Drawing.Point(12, 449);
            checkEditBTMAsVolume.MenuManager = barManager;
            checkEditBTMAsVolume.Name = "checkEditBTMAsVolume";
            checkEditBTMAsVolume.Properties.Caption = "BTM als Volumenkörper (http)";
            checkEditBTMAsVolume.Size = new System.Drawing.Size(323, 20);
            checkEditBTMAsVolume.StyleController = layoutControl;
            checkEditBTMAsVolume.TabIndex = 13;
            checkEditBTMAsVolume.CheckedChanged += checkEditBTMAsVolume_CheckedChanged;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new System.Drawing.Size(675, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 507);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new System.Drawing.Size(675, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new System.Drawing.Size(0, 507);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(675, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new System.Drawing.Size(0, 507);
            // 
            // checkedComboBoxEditExportMode
            // 
            checkedComboBoxEditExportMode.EditValue = "";
            checkedComboBoxEditExportMode.Location = new System.Drawing.Point(81, 425);
            checkedComboBoxEditExportMode.MenuManager = barManager;
            checkedComboBoxEditExportMode.Name = "checkedComboBoxEditExportMode";
            checkedComboBoxEditExportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            checkedComboBoxEditExportMode.Size = new System.Drawing.Size(582, 20);
            checkedComboBoxEditExportMode.StyleController = layoutControl;
            checkedComboBoxEditExportMode.TabIndex = 12;
            // 
            // checkEditFinalize
            // 
            checkEditFinalize.Location = new System.Drawing.Point(339, 449);
            checkEditFinalize.MenuManager = barManager;
            checkEditFinalize.Name = "checkEditFinalize";
            checkEditFinalize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            checkEditFinalize.Properties.Caption = "Aufnahmephase abschließen";
            checkEditFinalize.Size = new System.Drawing.Size(324, 20);
            checkEditFinalize.StyleController = layoutControl;
            checkEditFinalize.TabIndex = 9;
            // 
            // dateEditStart
            // 
            dateEditStart.EditValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            dateEditStart.Location = new System.Drawing.Point(313, 473);
            dateEditStart.MenuManager = barManager;
            dateEditStart.Name = "dateEditStart";
            dateEditStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditStart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            dateEditStart.Size = new System.Drawing.Size(137, 20);
            dateEditStart.StyleController = layoutControl;
            dateEditStart.TabIndex = 8;
            // 
            // dateEditEnd
            // 
            dateEditEnd.EditValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            dateEditEnd.Location = new System.Drawing.Point(523, 473);
            dateEditEnd.MenuManager = barManager;
            dateEditEnd.Name = "dateEditEnd";
            dateEditEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            dateEditEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditEnd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            dateEditEnd.Size = new System.Drawing.Size(140, 20);
            dateEditEnd.StyleController = layoutControl;
            dateEditEnd.TabIndex = 7;
            // 
            // comboBoxEditModelSelection
            // 
            comboBoxEditModelSelection.Location = new System.Drawing.Point(107, 12);
            comboBoxEditModelSelection.MenuManager = barManager;
            comboBoxEditModelSelection.Name = "comboBoxEditModelSelection";
            comboBoxEditModelSelection.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            comboBoxEditModelSelection.Properties.AutoComplete = false;
            comboBoxEditModelSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            comboBoxEditModelSelection.Properties.CustomItemDisplayText += comboBoxEditModelSelection_Properties_CustomItemDisplayText;
            comboBoxEditModelSelection.Properties.ButtonClick += comboBoxEditModelSelection_Properties_ButtonClick;
            comboBoxEditModelSelection.Properties.CustomDisplayText += comboBoxEditModelSelection_Properties_CustomDisplayText;
            comboBoxEditModelSelection.Size = new System.Drawing.Size(241, 20);
            comboBoxEditModelSelection.StyleController = layoutControl;
            comboBoxEditModelSelection.TabIndex = 6;
            comboBoxEditModelSelection.EditValueChanged += comboBoxEditModelSelection_EditValueChanged;
            comboBoxEditModelSelection.EditValueChanging += comboBoxEditModelSelection_EditValueChanging;
            // 
            // simpleButtonExecuteNegativeCut
            // 
            simpleButtonExecuteNegativeCut.Location = new System.Drawing.Point(12, 473);
            simpleButtonExecuteNegativeCut.Name = "simpleButtonExecuteNegativeCut";
            simpleButtonExecuteNegativeCut.Size = new System.Drawing.Size(202, 22);
            simpleButtonExecuteNegativeCut.StyleController = layoutControl;
            toolTipTitleItem3.Text = "Assays exportieren";
            toolTipItem1.Text = "Exportiert die ausgewählten Assays an IMEX und Res3D.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem2);
            superToolTip3.Items.Add(toolTipItem1);
            simpleButtonExecuteNegativeCut.SuperTip = superToolTip3;
            simpleButtonExecuteNegativeCut.TabIndex = 5;
            simpleButtonExecuteNegativeCut.Text = "Assays exportieren";
            simpleButtonExecuteNegativeCut.Click += simpleButtonExecuteNegativeCut_Click;
            // 
            // mainTreeList
            // 
            behaviorManager.SetBehaviors(mainTreeList, new DevExpress.Utils.Behaviors.Behavior[] { DevExpress.Utils.Behaviors.Common.DisabledCellBehavior.Create(typeof(DevExpress.XtraTreeList.TreeListDisabledCellSource), "", appearance, disabledCellEvents) });
            mainTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumnMain, treeListColumnSecondary, treeListColumnTertiary, treeListColumnQutaternary, treeListColumnEditButtons });
            mainTreeList.Location = new System.Drawing.Point(12, 38);
            mainTreeList.Name = "mainTreeList";
            mainTreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            mainTreeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            mainTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextEditDefault, repositoryItemDateEdit, repositoryItemTreeListLookUpEditTags, repositoryItemTextEditEnum, repositoryItemTextEditSubHeader, repositoryItemTextEditTagDisplay, repositoryItemColorEdit, repositoryItemPopupContainerEditTagChooser, repositoryItemCheckEdit, repositoryItemButtonEditAreaProperties });
            mainTreeList.Size = new System.Drawing.Size(651, 383);
            mainTreeList.TabIndex = 4;
            mainTreeList.CustomNodeCellEdit += treeList1_CustomNodeCellEdit;
            mainTreeList.CustomNodeCellEditForEditing += treeList_CustomNodeCellEditForEditing;
            mainTreeList.NodeChanged += treeList_NodeChanged;
            mainTreeList.SelectionChanged += treeList1_SelectionChanged;
            mainTreeList.CustomDrawNodeCell += treeList_CustomDrawNodeCell;
            mainTreeList.CellValueChanged += treeList1_CellValueChanged;
            // 
            // treeListColumnMain
            // 
            treeListColumnMain.Caption = "Wert";
            treeListColumnMain.ColumnEdit = repositoryItemTextEditDefault;
            treeListColumnMain.FieldName = "columnOutputName";
            treeListColumnMain.Name = "columnOutputName";
            treeListColumnMain.Visible = true;
            treeListColumnMain.VisibleIndex = 0;
            treeListColumnMain.Width = 234;
            // 
            // repositoryItemTextEditDefault
            // 
            repositoryItemTextEditDefault.AutoHeight = false;
            repositoryItemTextEditDefault.Name = "repositoryItemTextEditDefault";
            // 
            // treeListColumnSecondary
            // 
            treeListColumnSecondary.Caption = "Wert";
            treeListColumnSecondary.FieldName = "columnValueTop";
            treeListColumnSecondary.Name = "columnValueTop";
            treeListColumnSecondary.Visible = true;
            treeListColumnSecondary.VisibleIndex = 1;
            treeListColumnSecondary.Width = 114;
            // 
            // treeListColumnTertiary
            // 
            treeListColumnTertiary.Caption = "Wert";
            treeListColumnTertiary.FieldName = "columnValueBottom";
            treeListColumnTertiary.Name = "columnValueBottom";
            treeListColumnTertiary.Visible = true;
            treeListColumnTertiary.VisibleIndex = 2;
            treeListColumnTertiary.Width = 114;
            // 
            // treeListColumnQutaternary
            // 
            treeListColumnQutaternary.Caption = "Wert";
            treeListColumnQutaternary.FieldName = "columnEdgeLength";
            treeListColumnQutaternary.Name = "columnEdgeLength";
            treeListColumnQutaternary.Visible = true;
            treeListColumnQutaternary.VisibleIndex = 3;
            treeListColumnQutaternary.Width = 110;
            // 
            // treeListColumnEditButtons
            // 
            treeListColumnEditButtons.Caption = "Wert";
            treeListColumnEditButtons.FieldName = "columnEditButtons";
            treeListColumnEditButtons.MaxWidth = 54;
            treeListColumnEditButtons.MinWidth = 54;
            treeListColumnEditButtons.Name = "columnEditButtons";
            treeListColumnEditButtons.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            treeListColumnEditButtons.Visible = true;
            treeListColumnEditButtons.VisibleIndex = 4;
            treeListColumnEditButtons.Width = 54;
            // 
            // repositoryItemDateEdit
            // 
            repositoryItemDateEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            repositoryItemDateEdit.AutoHeight = false;
            repositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "Ist-Stand", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            repositoryItemDateEdit.CalendarTimeProperties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            repositoryItemDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemDateEdit.CalendarTimeProperties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.False;
            repositoryItemDateEdit.Name = "repositoryItemDateEdit";
            repositoryItemDateEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemDateEdit.ButtonClick += repositoryItemDateEdit_ButtonClick;
            repositoryItemDateEdit.EditValueChanged += repositoryItemDateEdit_EditValueChanged;
            // 
            // repositoryItemTreeListLookUpEditTags
            // 
            repositoryItemTreeListLookUpEditTags.AutoHeight = false;
            repositoryItemTreeListLookUpEditTags.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemTreeListLookUpEditTags.Name = "repositoryItemTreeListLookUpEditTags";
            repositoryItemTreeListLookUpEditTags.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            repositoryItemTreeListLookUpEditTags.TreeList = repositoryItemTreeListLookUpEdit1TreeList;
            // 
            // repositoryItemTreeListLookUpEdit1TreeList
            // 
            repositoryItemTreeListLookUpEdit1TreeList.Location = new System.Drawing.Point(0, 0);
            repositoryItemTreeListLookUpEdit1TreeList.Name = "repositoryItemTreeListLookUpEdit1TreeList";
            repositoryItemTreeListLookUpEdit1TreeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            repositoryItemTreeListLookUpEdit1TreeList.OptionsView.ShowIndentAsRowStyle = true;
            repositoryItemTreeListLookUpEdit1TreeList.Size = new System.Drawing.Size(400, 200);
            repositoryItemTreeListLookUpEdit1TreeList.TabIndex = 0;
            // 
            // repositoryItemTextEditEnum
            // 
            repositoryItemTextEditEnum.AutoHeight = false;
            repositoryItemTextEditEnum.Name = "repositoryItemTextEditEnum";
            repositoryItemTextEditEnum.ReadOnly = true;
            repositoryItemTextEditEnum.CustomDisplayText += repositoryItemTextEditEnum_CustomDisplayText;
            // 
            // repositoryItemTextEditSubHeader
            // 
            repositoryItemTextEditSubHeader.Appearance.BackColor = System.Drawing.Color.Silver;
            repositoryItemTextEditSubHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            repositoryItemTextEditSubHeader.Appearance.Options.UseBackColor = true;
            repositoryItemTextEditSubHeader.Appearance.Options.UseFont = true;
            repositoryItemTextEditSubHeader.AutoHeight = false;
            repositoryItemTextEditSubHeader.Name = "repositoryItemTextEditSubHeader";
            repositoryItemTextEditSubHeader.ReadOnly = true;
            // 
            // repositoryItemTextEditTagDisplay
            // 
            repositoryItemTextEditTagDisplay.AutoHeight = false;
            repositoryItemTextEditTagDisplay.Name = "repositoryItemTextEditTagDisplay";
            repositoryItemTextEditTagDisplay.CustomDisplayText += repositoryItemTextEditTagDisplay_CustomDisplayText;
            // 
            // repositoryItemColorEdit
            // 
            repositoryItemColorEdit.AutoHeight = false;
            repositoryItemColorEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemColorEdit.Name = "repositoryItemColorEdit";
            // 
            // repositoryItemPopupContainerEditTagChooser
            // 
            repositoryItemPopupContainerEditTagChooser.AutoHeight = false;
            repositoryItemPopupContainerEditTagChooser.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemPopupContainerEditTagChooser.Name = "repositoryItemPopupContainerEditTagChooser";
            // 
            // repositoryItemCheckEdit
            // 
            repositoryItemCheckEdit.AutoHeight = false;
            repositoryItemCheckEdit.ContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            repositoryItemCheckEdit.CheckedChanged += repositoryItemCheckEdit_CheckedChanged;
            // 
            // repositoryItemButtonEditAreaProperties
            // 
            repositoryItemButtonEditAreaProperties.AutoHeight = false;
            repositoryItemButtonEditAreaProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEditAreaProperties.Name = "repositoryItemButtonEditAreaProperties";
            repositoryItemButtonEditAreaProperties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemButtonEditAreaProperties.ButtonClick += repositoryItemButtonEditAreaProperties_ButtonClick;
            repositoryItemButtonEditAreaProperties.CustomDisplayText += repositoryItemButtonEditAreaProperties_CustomDisplayText;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemTree, layoutControlItemExecute, layoutControlItemModelSelection, layoutControlItemDateEnd, layoutControlItemDateStart, layoutControlItemExportModes, layoutControlItemRefreshCuttables, layoutControlItem1, layoutControlItemBTMAsVolume, layoutControlItem2, layoutControlItem3, layoutControlItemFinalize });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(675, 507);
            Root.TextVisible = false;
            // 
            // layoutControlItemTree
            // 
            layoutControlItemTree.Control = mainTreeList;
            layoutControlItemTree.Location = new System.Drawing.Point(0, 26);
            layoutControlItemTree.Name = "layoutControlItemTree";
            layoutControlItemTree.Size = new System.Drawing.Size(655, 387);
            layoutControlItemTree.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemTree.TextVisible = false;
            // 
            // layoutControlItemExecute
            // 
            layoutControlItemExecute.Control = simpleButtonExecuteNegativeCut;
            layoutControlItemExecute.Location = new System.Drawing.Point(0, 461);
            layoutControlItemExecute.Name = "layoutControlItemExecute";
            layoutControlItemExecute.Size = new System.Drawing.Size(206, 26);
            layoutControlItemExecute.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemExecute.TextVisible = false;
            // 
            // layoutControlItemModelSelection
            // 
            layoutControlItemModelSelection.Control = comboBoxEditModelSelection;
            layoutControlItemModelSelection.Location = new System.Drawing.Point(26, 0);
            layoutControlItemModelSelection.Name = "layoutControlItemModelSelection";
            layoutControlItemModelSelection.Size = new System.Drawing.Size(314, 26);
            layoutControlItemModelSelection.Text = "Aktive Modelle";
            layoutControlItemModelSelection.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItemDateEnd
            // 
            layoutControlItemDateEnd.Control = dateEditEnd;
            layoutControlItemDateEnd.Location = new System.Drawing.Point(442, 461);
            layoutControlItemDateEnd.Name = "layoutControlItemDateEnd";
            layoutControlItemDateEnd.Size = new System.Drawing.Size(213, 26);
            layoutControlItemDateEnd.Text = "Ende";
            layoutControlItemDateEnd.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItemDateStart
            // 
            layoutControlItemDateStart.Control = dateEditStart;
            layoutControlItemDateStart.Location = new System.Drawing.Point(232, 461);
            layoutControlItemDateStart.Name = "layoutControlItemDateStart";
            layoutControlItemDateStart.Size = new System.Drawing.Size(210, 26);
            layoutControlItemDateStart.Text = "Start";
            layoutControlItemDateStart.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItemExportModes
            // 
            layoutControlItemExportModes.Control = checkedComboBoxEditExportMode;
            layoutControlItemExportModes.Location = new System.Drawing.Point(0, 413);
            layoutControlItemExportModes.Name = "layoutControlItemExportModes";
            layoutControlItemExportModes.Size = new System.Drawing.Size(655, 24);
            layoutControlItemExportModes.Text = "Exportformat";
            layoutControlItemExportModes.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItemRefreshCuttables
            // 
            layoutControlItemRefreshCuttables.Control = simpleButtonRefreshCuttables;
            layoutControlItemRefreshCuttables.Location = new System.Drawing.Point(0, 0);
            layoutControlItemRefreshCuttables.Name = "layoutControlItemRefreshCuttables";
            layoutControlItemRefreshCuttables.Size = new System.Drawing.Size(26, 26);
            layoutControlItemRefreshCuttables.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemRefreshCuttables.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = simpleButtonTraverseAll;
            layoutControlItem1.Location = new System.Drawing.Point(206, 461);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(26, 26);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemBTMAsVolume
            // 
            layoutControlItemBTMAsVolume.Control = checkEditBTMAsVolume;
            layoutControlItemBTMAsVolume.Location = new System.Drawing.Point(0, 437);
            layoutControlItemBTMAsVolume.Name = "layoutControlItemBTMAsVolume";
            layoutControlItemBTMAsVolume.Size = new System.Drawing.Size(327, 24);
            layoutControlItemBTMAsVolume.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemBTMAsVolume.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = simpleButtonSavePropertyPreset;
            layoutControlItem2.Location = new System.Drawing.Point(340, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(157, 26);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = simpleButtonLoadPropertyPreset;
            layoutControlItem3.Location = new System.Drawing.Point(497, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(158, 26);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItemFinalize
            // 
            layoutControlItemFinalize.Control = checkEditFinalize;
            layoutControlItemFinalize.Location = new System.Drawing.Point(327, 437);
            layoutControlItemFinalize.Name = "layoutControlItemFinalize";
            layoutControlItemFinalize.Size = new System.Drawing.Size(328, 24);
            layoutControlItemFinalize.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemFinalize.TextVisible = false;
            layoutControlItemFinalize.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("upload2", "image://svgimages/miscellaneous/upload.svg");
            svgImageCollection.Add("uploadCircle", "image://svgimages/status/upload.svg");
            svgImageCollection.Add("barChart", "image://svgimages/chart/barchart.svg");
            svgImageCollection.Add("setAverage", "image://svgimages/spreadsheet/setarrayformula.svg");
            svgImageCollection.Add("setMax", "image://svgimages/spreadsheet/moveup.svg");
            // 
            // xctrlManageConstructionProgress
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "xctrlManageConstructionProgress";
            Size = new System.Drawing.Size(675, 507);
            Load += xctrlManageConstructionProgress_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditBTMAsVolume.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditExportMode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFinalize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditStart.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditStart.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditEnd.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditEnd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditModelSelection.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)mainTreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditDefault).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTreeListLookUpEditTags).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTreeListLookUpEdit1TreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditEnum).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditSubHeader).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditTagDisplay).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemColorEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPopupContainerEditTagChooser).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEditAreaProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTree).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemExecute).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemModelSelection).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDateEnd).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDateStart).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemExportModes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRefreshCuttables).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemBTMAsVolume).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemFinalize).EndInit();
            ((System.ComponentModel.ISupportInitialize)behaviorManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
