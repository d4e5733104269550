using DevExpress.XtraEditors.DXErrorProvider;

namespace lorsaTra.Common.TriangulationEditor
{
    partial class TriangulationEditor
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriangulationEditor));
            this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditMainTriangulation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonUndo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRedo = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditScale = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonErrorBackwards = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditErrorSearch = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonErrorForward = new DevExpress.XtraEditors.SimpleButton();
            this.propertyGridControlEditorModeProperties = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.simpleButtonExternalData = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExportAsOne = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlEditorModes = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlEditorModes = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.layoutControlItemEditorMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupData = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemImportExternal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemApplyChanges = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemExportVisible = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupEditorControls = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemmainTriangulation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUndo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRedo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemScale = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupErrorNavigator = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemErrorNavigatorPrev = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemErrorNavigatorMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemErrorNavigatorNext = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEditorModeProperties = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupOptionsControls = new DevExpress.XtraLayout.LayoutControlGroup();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3DView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMainTriangulation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditErrorSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlEditorModeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEditorModes)).BeginInit();
            this.groupControlEditorModes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEditorModes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEditorMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImportExternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplyChanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExportVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEditorControls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemmainTriangulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRedo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupErrorNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErrorNavigatorPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErrorNavigatorMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErrorNavigatorNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEditorModeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionsControls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            this.SuspendLayout();
            // 
            // graphicControl3D
            // 
            this.graphicControl3D.Size = new System.Drawing.Size(610, 606);
            // 
            // layoutControlItem3DView
            // 
            this.layoutControlItem3DView.Size = new System.Drawing.Size(614, 610);
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEditorMode,
            this.layoutControlGroupData,
            this.layoutControlGroupEditorControls,
            this.splitterItem2,
            this.layoutControlGroup3});
            this.Root.Size = new System.Drawing.Size(1116, 630);
            // 
            // layoutControlGroupTree
            // 
            this.layoutControlGroupTree.Location = new System.Drawing.Point(688, 205);
            this.layoutControlGroupTree.Size = new System.Drawing.Size(408, 327);
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.propertyGridControlEditorModeProperties);
            this.layoutControl.Controls.Add(this.simpleButtonExternalData);
            this.layoutControl.Controls.Add(this.simpleButtonErrorForward);
            this.layoutControl.Controls.Add(this.simpleButtonErrorBackwards);
            this.layoutControl.Controls.Add(this.comboBoxEditErrorSearch);
            this.layoutControl.Controls.Add(this.spinEditScale);
            this.layoutControl.Controls.Add(this.groupControlEditorModes);
            this.layoutControl.Controls.Add(this.simpleButtonRedo);
            this.layoutControl.Controls.Add(this.simpleButtonUndo);
            this.layoutControl.Controls.Add(this.simpleButtonExportAsOne);
            this.layoutControl.Controls.Add(this.comboBoxEditMainTriangulation);
            this.layoutControl.Controls.Add(this.simpleButtonApply);
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(246, 271, 650, 400);
            this.layoutControl.OptionsFocus.MoveFocusRightToLeft = false;
            this.layoutControl.Size = new System.Drawing.Size(1116, 630);
            this.layoutControl.Controls.SetChildIndex(this.graphicControl3D, 0);
            this.layoutControl.Controls.SetChildIndex(this.simpleButtonApply, 0);
            this.layoutControl.Controls.SetChildIndex(this.comboBoxEditMainTriangulation, 0);
            this.layoutControl.Controls.SetChildIndex(this.simpleButtonExportAsOne, 0);
            this.layoutControl.Controls.SetChildIndex(this.simpleButtonUndo, 0);
            this.layoutControl.Controls.SetChildIndex(this.simpleButtonRedo, 0);
            this.layoutControl.Controls.SetChildIndex(this.groupControlEditorModes, 0);
            this.layoutControl.Controls.SetChildIndex(this.spinEditScale, 0);
            this.layoutControl.Controls.SetChildIndex(this.comboBoxEditErrorSearch, 0);
            this.layoutControl.Controls.SetChildIndex(this.simpleButtonErrorBackwards, 0);
            this.layoutControl.Controls.SetChildIndex(this.simpleButtonErrorForward, 0);
            this.layoutControl.Controls.SetChildIndex(this.simpleButtonExternalData, 0);
            this.layoutControl.Controls.SetChildIndex(this.propertyGridControlEditorModeProperties, 0);
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(614, 0);
            this.splitterItem1.Size = new System.Drawing.Size(10, 610);
            // 
            // simpleButtonApply
            // 
            this.simpleButtonApply.Location = new System.Drawing.Point(700, 570);
            this.simpleButtonApply.Name = "simpleButtonApply";
            this.simpleButtonApply.Size = new System.Drawing.Size(404, 22);
            this.simpleButtonApply.StyleController = this.layoutControl;
            this.simpleButtonApply.TabIndex = 5;
            this.simpleButtonApply.Text = "Änderungen Anwenden";
            this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
            // 
            // comboBoxEditMainTriangulation
            // 
            this.comboBoxEditMainTriangulation.Location = new System.Drawing.Point(807, 62);
            this.comboBoxEditMainTriangulation.Name = "comboBoxEditMainTriangulation";
            this.comboBoxEditMainTriangulation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMainTriangulation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMainTriangulation.Size = new System.Drawing.Size(297, 20);
            this.comboBoxEditMainTriangulation.StyleController = this.layoutControl;
            this.comboBoxEditMainTriangulation.TabIndex = 7;
            // 
            // simpleButtonUndo
            // 
            this.simpleButtonUndo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.simpleButtonUndo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButtonUndo.ImageOptions.SvgImage")));
            this.simpleButtonUndo.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.simpleButtonUndo.Location = new System.Drawing.Point(700, 12);
            this.simpleButtonUndo.Name = "simpleButtonUndo";
            this.simpleButtonUndo.Size = new System.Drawing.Size(199, 22);
            this.simpleButtonUndo.StyleController = this.layoutControl;
            this.simpleButtonUndo.TabIndex = 9;
            this.simpleButtonUndo.Text = "Rückgängig";
            this.simpleButtonUndo.Click += new System.EventHandler(this.simpleButtonUndo_Click);
            // 
            // simpleButtonRedo
            // 
            this.simpleButtonRedo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButtonRedo.ImageOptions.SvgImage")));
            this.simpleButtonRedo.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.simpleButtonRedo.Location = new System.Drawing.Point(903, 12);
            this.simpleButtonRedo.Name = "simpleButtonRedo";
            this.simpleButtonRedo.Size = new System.Drawing.Size(201, 22);
            this.simpleButtonRedo.StyleController = this.layoutControl;
            this.simpleButtonRedo.TabIndex = 10;
            this.simpleButtonRedo.Text = "Wiederholen";
            this.simpleButtonRedo.Click += new System.EventHandler(this.simpleButtonRedo_Click);
            // 
            // spinEditScale
            // 
            this.spinEditScale.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditScale.Location = new System.Drawing.Point(807, 38);
            this.spinEditScale.Name = "spinEditScale";
            this.spinEditScale.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.spinEditScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditScale.Properties.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.spinEditScale.Size = new System.Drawing.Size(297, 20);
            this.spinEditScale.StyleController = this.layoutControl;
            this.spinEditScale.TabIndex = 12;
            this.spinEditScale.EditValueChanged += new System.EventHandler(this.spinEditScale_EditValueChanged);
            // 
            // simpleButtonErrorBackwards
            // 
            this.simpleButtonErrorBackwards.Location = new System.Drawing.Point(700, 86);
            this.simpleButtonErrorBackwards.MaximumSize = new System.Drawing.Size(15, 22);
            this.simpleButtonErrorBackwards.Name = "simpleButtonErrorBackwards";
            this.simpleButtonErrorBackwards.Size = new System.Drawing.Size(15, 22);
            this.simpleButtonErrorBackwards.StyleController = this.layoutControl;
            this.simpleButtonErrorBackwards.TabIndex = 14;
            this.simpleButtonErrorBackwards.Text = "<";
            this.simpleButtonErrorBackwards.Click += new System.EventHandler(this.simpleButtonErrorBackwards_Click);
            // 
            // comboBoxEditErrorSearch
            // 
            this.comboBoxEditErrorSearch.Location = new System.Drawing.Point(719, 86);
            this.comboBoxEditErrorSearch.Name = "comboBoxEditErrorSearch";
            this.comboBoxEditErrorSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditErrorSearch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditErrorSearch.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEditErrorSearch_Properties_CustomItemDisplayText);
            this.comboBoxEditErrorSearch.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEditErrorSearch_Properties_CustomDisplayText);
            this.comboBoxEditErrorSearch.Size = new System.Drawing.Size(366, 20);
            this.comboBoxEditErrorSearch.StyleController = this.layoutControl;
            this.comboBoxEditErrorSearch.TabIndex = 13;
            // 
            // simpleButtonErrorForward
            // 
            this.simpleButtonErrorForward.Location = new System.Drawing.Point(1089, 86);
            this.simpleButtonErrorForward.MaximumSize = new System.Drawing.Size(15, 22);
            this.simpleButtonErrorForward.Name = "simpleButtonErrorForward";
            this.simpleButtonErrorForward.Size = new System.Drawing.Size(15, 22);
            this.simpleButtonErrorForward.StyleController = this.layoutControl;
            this.simpleButtonErrorForward.TabIndex = 15;
            this.simpleButtonErrorForward.Text = ">";
            this.simpleButtonErrorForward.Click += new System.EventHandler(this.simpleButtonErrorForward_Click);
            // 
            // propertyGridControlEditorModeProperties
            // 
            this.propertyGridControlEditorModeProperties.Caption = "Verarbeitungsoptionen";
            this.propertyGridControlEditorModeProperties.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControlEditorModeProperties.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] {
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(bool), this.repositoryItemCheckEdit1)});
            this.propertyGridControlEditorModeProperties.Location = new System.Drawing.Point(700, 112);
            this.propertyGridControlEditorModeProperties.MinimumSize = new System.Drawing.Size(0, 45);
            this.propertyGridControlEditorModeProperties.Name = "propertyGridControlEditorModeProperties";
            this.propertyGridControlEditorModeProperties.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.propertyGridControlEditorModeProperties.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControlEditorModeProperties.OptionsView.ShowCaption = true;
            this.propertyGridControlEditorModeProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.propertyGridControlEditorModeProperties.Size = new System.Drawing.Size(404, 45);
            this.propertyGridControlEditorModeProperties.TabIndex = 17;
            this.propertyGridControlEditorModeProperties.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.propertyGridControlEditorModeProperties_CustomRecordCellEdit);
            this.propertyGridControlEditorModeProperties.ShownEditor += new System.EventHandler(this.propertyGridControlEditorModeProperties_ShownEditor);
            this.propertyGridControlEditorModeProperties.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.propertyGridControlEditorModeProperties_ValidatingEditor);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // simpleButtonExternalData
            // 
            this.simpleButtonExternalData.Location = new System.Drawing.Point(700, 544);
            this.simpleButtonExternalData.Name = "simpleButtonExternalData";
            this.simpleButtonExternalData.Size = new System.Drawing.Size(404, 22);
            this.simpleButtonExternalData.StyleController = this.layoutControl;
            this.simpleButtonExternalData.TabIndex = 16;
            this.simpleButtonExternalData.Text = "Externe Tin-Objekte Importieren";
            this.simpleButtonExternalData.Click += new System.EventHandler(this.simpleButtonImportExternal_Click);
            // 
            // simpleButtonExportAsOne
            // 
            this.simpleButtonExportAsOne.Location = new System.Drawing.Point(700, 596);
            this.simpleButtonExportAsOne.Name = "simpleButtonExportAsOne";
            this.simpleButtonExportAsOne.Size = new System.Drawing.Size(404, 22);
            this.simpleButtonExportAsOne.StyleController = this.layoutControl;
            this.simpleButtonExportAsOne.TabIndex = 8;
            this.simpleButtonExportAsOne.Text = "Dreiecksverfahren Exportieren";
            this.simpleButtonExportAsOne.Click += new System.EventHandler(this.simpleButtonExportAsOne_Click);
            // 
            // groupControlEditorModes
            // 
            this.groupControlEditorModes.CaptionLocation = DevExpress.Utils.Locations.Left;
            this.groupControlEditorModes.Controls.Add(this.layoutControlEditorModes);
            this.groupControlEditorModes.Location = new System.Drawing.Point(636, 12);
            this.groupControlEditorModes.Margin = new System.Windows.Forms.Padding(0);
            this.groupControlEditorModes.MaximumSize = new System.Drawing.Size(60, 0);
            this.groupControlEditorModes.MinimumSize = new System.Drawing.Size(60, 0);
            this.groupControlEditorModes.Name = "groupControlEditorModes";
            this.groupControlEditorModes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupControlEditorModes.ShowCaption = false;
            this.groupControlEditorModes.Size = new System.Drawing.Size(60, 606);
            this.groupControlEditorModes.TabIndex = 11;
            this.groupControlEditorModes.Text = "Editormodi";
            // 
            // layoutControlEditorModes
            // 
            this.layoutControlEditorModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlEditorModes.Location = new System.Drawing.Point(2, 2);
            this.layoutControlEditorModes.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControlEditorModes.Name = "layoutControlEditorModes";
            this.layoutControlEditorModes.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(430, 271, 650, 400);
            this.layoutControlEditorModes.Root = this.layoutControlGroup1;
            this.layoutControlEditorModes.Size = new System.Drawing.Size(56, 602);
            this.layoutControlEditorModes.TabIndex = 0;
            this.layoutControlEditorModes.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(56, 602);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("uneditable", "image://;res=ElleBex.Resources.Uneditable.svg");
            this.svgImageCollection.Add("viewer", "image://;res=ElleBex.Resources.Viewer.svg");
            this.svgImageCollection.Add("combination", "image://;res=ElleBex.Resources.Combination.svg");
            this.svgImageCollection.Add("layer-group", "image://*/Resources/layer-group.svg");
            this.svgImageCollection.Add("plus", "image://*/Resources/plus.svg");
            this.svgImageCollection.Add("magic-wand", "image://*/Resources/magic-wand.svg");
            this.svgImageCollection.Add("arrow-down-to-line", "image://*/Resources/arrow-down-to-line.svg");
            this.svgImageCollection.Add("pen", "image://*/Resources/pen.svg");
            this.svgImageCollection.Add("eraser", "image://*/Resources/eraser.svg");
            this.svgImageCollection.Add("pencil-eraser", "image://*/Resources/pencil-eraser.svg");
            this.svgImageCollection.Add("signs-post", "image://*/Resources/signs-post.svg");
            this.svgImageCollection.Add("cube", "image://*/Resources/cube.svg");
            this.svgImageCollection.Add("pen-clip-slash", "image://*/Resources/pen-clip-slash.svg");
            this.svgImageCollection.Add("table-cells", "image://*/Resources/table-cells.svg");
            this.svgImageCollection.Add("dot-circle", "image://*/Resources/dot-circle.svg");
            this.svgImageCollection.Add("file-export", "image://*/Resources/file-export.svg");
            this.svgImageCollection.Add("arrows-to-circle", "image://*/Resources/arrows-to-circle.svg");
            this.svgImageCollection.Add("svgImage18", "image://*/Resources/svgImage18.svg");
            this.svgImageCollection.Add("svgImage19", "image://*/Resources/svgImage19.svg");
            this.svgImageCollection.Add("svgImage20", "image://*/Resources/svgImage20.svg");
            this.svgImageCollection.Add("svgImage21", "image://*/Resources/svgImage21.svg");
            // 
            // layoutControlItemEditorMode
            // 
            this.layoutControlItemEditorMode.BestFitWeight = 0;
            this.layoutControlItemEditorMode.Control = this.groupControlEditorModes;
            this.layoutControlItemEditorMode.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemEditorMode.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItemEditorMode.Location = new System.Drawing.Point(624, 0);
            this.layoutControlItemEditorMode.Name = "layoutControlItem1";
            this.layoutControlItemEditorMode.Size = new System.Drawing.Size(64, 610);
            this.layoutControlItemEditorMode.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEditorMode.TextVisible = false;
            // 
            // layoutControlGroupData
            // 
            this.layoutControlGroupData.CustomizationFormText = "layoutControlGroupData";
            this.layoutControlGroupData.GroupBordersVisible = false;
            this.layoutControlGroupData.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemImportExternal,
            this.layoutControlItemApplyChanges,
            this.layoutControlItemExportVisible});
            this.layoutControlGroupData.Location = new System.Drawing.Point(688, 532);
            this.layoutControlGroupData.Name = "layoutControlGroupData";
            this.layoutControlGroupData.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupData.Size = new System.Drawing.Size(408, 78);
            this.layoutControlGroupData.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupData.TextVisible = false;
            // 
            // layoutControlItemImportExternal
            // 
            this.layoutControlItemImportExternal.Control = this.simpleButtonExternalData;
            this.layoutControlItemImportExternal.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemImportExternal.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItemImportExternal.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemImportExternal.Name = "layoutControlItem7";
            this.layoutControlItemImportExternal.Size = new System.Drawing.Size(408, 26);
            this.layoutControlItemImportExternal.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemImportExternal.TextVisible = false;
            // 
            // layoutControlItemApplyChanges
            // 
            this.layoutControlItemApplyChanges.Control = this.simpleButtonApply;
            this.layoutControlItemApplyChanges.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemApplyChanges.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItemApplyChanges.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemApplyChanges.Name = "layoutControlItem6";
            this.layoutControlItemApplyChanges.Size = new System.Drawing.Size(408, 26);
            this.layoutControlItemApplyChanges.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemApplyChanges.TextVisible = false;
            // 
            // layoutControlItemExportVisible
            // 
            this.layoutControlItemExportVisible.Control = this.simpleButtonExportAsOne;
            this.layoutControlItemExportVisible.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemExportVisible.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItemExportVisible.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItemExportVisible.Name = "layoutControlItem10";
            this.layoutControlItemExportVisible.Size = new System.Drawing.Size(408, 26);
            this.layoutControlItemExportVisible.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemExportVisible.TextVisible = false;
            // 
            // layoutControlGroupEditorControls
            // 
            this.layoutControlGroupEditorControls.CustomizationFormText = "layoutControlGroupEditorControls";
            this.layoutControlGroupEditorControls.GroupBordersVisible = false;
            this.layoutControlGroupEditorControls.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemmainTriangulation,
            this.layoutControlItemUndo,
            this.layoutControlItemRedo,
            this.layoutControlItemScale,
            this.layoutControlGroupErrorNavigator});
            this.layoutControlGroupEditorControls.Location = new System.Drawing.Point(688, 0);
            this.layoutControlGroupEditorControls.Name = "layoutControlGroupEditorControls";
            this.layoutControlGroupEditorControls.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupEditorControls.Size = new System.Drawing.Size(408, 100);
            this.layoutControlGroupEditorControls.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupEditorControls.TextVisible = false;
            // 
            // layoutControlItemmainTriangulation
            // 
            this.layoutControlItemmainTriangulation.Control = this.comboBoxEditMainTriangulation;
            this.layoutControlItemmainTriangulation.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemmainTriangulation.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItemmainTriangulation.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemmainTriangulation.Name = "layoutControlItem3";
            this.layoutControlItemmainTriangulation.Size = new System.Drawing.Size(408, 24);
            this.layoutControlItemmainTriangulation.Text = "layoutControlItem2";
            this.layoutControlItemmainTriangulation.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItemUndo
            // 
            this.layoutControlItemUndo.Control = this.simpleButtonUndo;
            this.layoutControlItemUndo.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemUndo.CustomizationFormText = "layoutControlItemUndo";
            this.layoutControlItemUndo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemUndo.Name = "layoutControlItemUndo";
            this.layoutControlItemUndo.Size = new System.Drawing.Size(203, 26);
            this.layoutControlItemUndo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUndo.TextVisible = false;
            // 
            // layoutControlItemRedo
            // 
            this.layoutControlItemRedo.Control = this.simpleButtonRedo;
            this.layoutControlItemRedo.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemRedo.CustomizationFormText = "layoutControlItemRedo";
            this.layoutControlItemRedo.Location = new System.Drawing.Point(203, 0);
            this.layoutControlItemRedo.Name = "layoutControlItemRedo";
            this.layoutControlItemRedo.Size = new System.Drawing.Size(205, 26);
            this.layoutControlItemRedo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRedo.TextVisible = false;
            // 
            // layoutControlItemScale
            // 
            this.layoutControlItemScale.Control = this.spinEditScale;
            this.layoutControlItemScale.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemScale.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItemScale.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemScale.Name = "layoutControlItemScale";
            this.layoutControlItemScale.Size = new System.Drawing.Size(408, 24);
            this.layoutControlItemScale.Text = "layoutControlItem1";
            this.layoutControlItemScale.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlGroupErrorNavigator
            // 
            this.layoutControlGroupErrorNavigator.CustomizationFormText = "layoutControlGroupErrorNavigator";
            this.layoutControlGroupErrorNavigator.GroupBordersVisible = false;
            this.layoutControlGroupErrorNavigator.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemErrorNavigatorPrev,
            this.layoutControlItemErrorNavigatorMode,
            this.layoutControlItemErrorNavigatorNext});
            this.layoutControlGroupErrorNavigator.Location = new System.Drawing.Point(0, 74);
            this.layoutControlGroupErrorNavigator.Name = "layoutControlGroupErrorNavigator";
            this.layoutControlGroupErrorNavigator.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupErrorNavigator.Size = new System.Drawing.Size(408, 26);
            this.layoutControlGroupErrorNavigator.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupErrorNavigator.TextVisible = false;
            // 
            // layoutControlItemErrorNavigatorPrev
            // 
            this.layoutControlItemErrorNavigatorPrev.Control = this.simpleButtonErrorBackwards;
            this.layoutControlItemErrorNavigatorPrev.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemErrorNavigatorPrev.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItemErrorNavigatorPrev.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemErrorNavigatorPrev.Name = "layoutControlItem5";
            this.layoutControlItemErrorNavigatorPrev.Size = new System.Drawing.Size(19, 26);
            this.layoutControlItemErrorNavigatorPrev.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemErrorNavigatorPrev.TextVisible = false;
            // 
            // layoutControlItemErrorNavigatorMode
            // 
            this.layoutControlItemErrorNavigatorMode.Control = this.comboBoxEditErrorSearch;
            this.layoutControlItemErrorNavigatorMode.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemErrorNavigatorMode.CustomizationFormText = "layoutControlItemErrorNavigatorMode";
            this.layoutControlItemErrorNavigatorMode.Location = new System.Drawing.Point(19, 0);
            this.layoutControlItemErrorNavigatorMode.Name = "layoutControlItemErrorNavigatorMode";
            this.layoutControlItemErrorNavigatorMode.Size = new System.Drawing.Size(370, 26);
            this.layoutControlItemErrorNavigatorMode.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemErrorNavigatorMode.TextVisible = false;
            // 
            // layoutControlItemErrorNavigatorNext
            // 
            this.layoutControlItemErrorNavigatorNext.Control = this.simpleButtonErrorForward;
            this.layoutControlItemErrorNavigatorNext.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemErrorNavigatorNext.CustomizationFormText = "layoutControlItemErrorNavigatorNext";
            this.layoutControlItemErrorNavigatorNext.Location = new System.Drawing.Point(389, 0);
            this.layoutControlItemErrorNavigatorNext.Name = "layoutControlItemErrorNavigatorNext";
            this.layoutControlItemErrorNavigatorNext.Size = new System.Drawing.Size(19, 26);
            this.layoutControlItemErrorNavigatorNext.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemErrorNavigatorNext.TextVisible = false;
            // 
            // layoutControlItemEditorModeProperties
            // 
            this.layoutControlItemEditorModeProperties.BestFitWeight = 0;
            this.layoutControlItemEditorModeProperties.Control = this.propertyGridControlEditorModeProperties;
            this.layoutControlItemEditorModeProperties.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemEditorModeProperties.CustomizationFormText = "Verarbeitungsoptionen";
            this.layoutControlItemEditorModeProperties.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEditorModeProperties.Name = "layoutControlItemEditorModeProperties";
            this.layoutControlItemEditorModeProperties.Size = new System.Drawing.Size(408, 49);
            this.layoutControlItemEditorModeProperties.Text = "Verarbeitungsoptionen";
            this.layoutControlItemEditorModeProperties.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemEditorModeProperties.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEditorModeProperties.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEditorModeProperties});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(408, 49);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroupOptionsControls
            // 
            this.layoutControlGroupOptionsControls.Location = new System.Drawing.Point(0, 49);
            this.layoutControlGroupOptionsControls.Name = "layoutControlGroupOptionsControls";
            this.layoutControlGroupOptionsControls.Size = new System.Drawing.Size(408, 46);
            this.layoutControlGroupOptionsControls.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(688, 195);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(408, 10);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroupOptionsControls});
            this.layoutControlGroup3.Location = new System.Drawing.Point(688, 100);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(408, 95);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // TriangulationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TriangulationEditor";
            this.Size = new System.Drawing.Size(1116, 630);
            this.Load += new System.EventHandler(this.TriangulationEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3DView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMainTriangulation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditErrorSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlEditorModeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEditorModes)).EndInit();
            this.groupControlEditorModes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEditorModes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEditorMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImportExternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplyChanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExportVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEditorControls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemmainTriangulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRedo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupErrorNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErrorNavigatorPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErrorNavigatorMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErrorNavigatorNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEditorModeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionsControls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUndo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRedo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonErrorBackwards;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditErrorSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonErrorForward;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExternalData;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExportAsOne;
        private DevExpress.XtraEditors.GroupControl groupControlEditorModes;
        private DevExpress.XtraLayout.LayoutControl layoutControlEditorModes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit spinEditScale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEditorMode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImportExternal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemApplyChanges;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExportVisible;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEditorControls;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUndo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRedo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemScale;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupErrorNavigator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemErrorNavigatorPrev;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemErrorNavigatorMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemErrorNavigatorNext;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMainTriangulation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemmainTriangulation;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControlEditorModeProperties;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEditorModeProperties;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOptionsControls;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    }
}
