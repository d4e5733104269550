namespace quaveNia
{
    partial class XctrlVariablen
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonCancelCopy = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditCopyValues = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemCreateVariable = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditVariable = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveVariable = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteVariable = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopyStations = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.smallImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.largeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.checkEditSwitchValues = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditCopyVariables = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVariablenEinheit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonSetStationValues = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVariablenArt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVariableDistortion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditOnlyStations = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxEditVariableType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditVariableName = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditVariablen = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupCurrentVariable = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemVariableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVariableType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVariableDistortion = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVariableArt = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVariablenEinheit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditVariablen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupVariablen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupCopyStations = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSourceVariable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProviderVariable = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.popupMenuValue = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCopyValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSwitchValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCopyVariables.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariablenEinheit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariablenArt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariableDistortion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOnlyStations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariableType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVariableName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariablen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCurrentVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariableType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariableDistortion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariableArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariablenEinheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditVariablen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVariablen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCopyStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonCancelCopy);
            this.layoutControl1.Controls.Add(this.checkEditCopyValues);
            this.layoutControl1.Controls.Add(this.checkEditSwitchValues);
            this.layoutControl1.Controls.Add(this.comboBoxEditCopyVariables);
            this.layoutControl1.Controls.Add(this.comboBoxEditVariablenEinheit);
            this.layoutControl1.Controls.Add(this.simpleButtonSetStationValues);
            this.layoutControl1.Controls.Add(this.comboBoxEditVariablenArt);
            this.layoutControl1.Controls.Add(this.comboBoxEditVariableDistortion);
            this.layoutControl1.Controls.Add(this.checkEditOnlyStations);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.comboBoxEditVariableType);
            this.layoutControl1.Controls.Add(this.textEditVariableName);
            this.layoutControl1.Controls.Add(this.comboBoxEditVariablen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 29);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(333, -980, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(357, 798);
            this.layoutControl1.TabIndex = 0;
            // 
            // simpleButtonCancelCopy
            // 
            this.simpleButtonCancelCopy.Location = new System.Drawing.Point(181, 381);
            this.simpleButtonCancelCopy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonCancelCopy.Size = new System.Drawing.Size(145, 27);
            this.simpleButtonCancelCopy.StyleController = this.layoutControl1;
            this.simpleButtonCancelCopy.TabIndex = 19;
            this.simpleButtonCancelCopy.Click += new System.EventHandler(this.simpleButtonCancelCopy_Click);
            // 
            // checkEditCopyValues
            // 
            this.checkEditCopyValues.Location = new System.Drawing.Point(31, 355);
            this.checkEditCopyValues.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditCopyValues.MenuManager = this.barManager1;
            this.checkEditCopyValues.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditCopyValues.Size = new System.Drawing.Size(295, 20);
            this.checkEditCopyValues.StyleController = this.layoutControl1;
            this.checkEditCopyValues.TabIndex = 17;
            this.checkEditCopyValues.CheckedChanged += new System.EventHandler(this.checkEditCopyValues_CheckedChanged);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.smallImageCollection;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemCreateVariable,
            this.barButtonItemSaveVariable,
            this.barButtonItemEditVariable,
            this.barButtonItem1,
            this.barButtonItemDeleteVariable,
            this.barButtonItemCopyStations});
            this.barManager1.LargeImages = this.largeImageCollection;
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 11;
            // 
            // bar2
            // 
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateVariable),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditVariable),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveVariable, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteVariable),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyStations, true)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            // 
            // barButtonItemCreateVariable
            // 
            this.barButtonItemCreateVariable.Id = 3;
            this.barButtonItemCreateVariable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateVariable_ItemClick);
            // 
            // barButtonItemEditVariable
            // 
            this.barButtonItemEditVariable.Id = 6;
            this.barButtonItemEditVariable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditVariable_ItemClick);
            // 
            // barButtonItemSaveVariable
            // 
            this.barButtonItemSaveVariable.Id = 4;
            this.barButtonItemSaveVariable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveVariable_ItemClick);
            // 
            // barButtonItemDeleteVariable
            // 
            this.barButtonItemDeleteVariable.Id = 9;
            this.barButtonItemDeleteVariable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteVariable_ItemClick);
            // 
            // barButtonItemCopyStations
            // 
            this.barButtonItemCopyStations.Enabled = false;
            this.barButtonItemCopyStations.Id = 10;
            this.barButtonItemCopyStations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopyStations_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(357, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 827);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(357, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 798);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(357, 29);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 798);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Id = 8;
            // 
            // largeImageCollection
            // 
            this.largeImageCollection.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // checkEditSwitchValues
            // 
            this.checkEditSwitchValues.Location = new System.Drawing.Point(31, 329);
            this.checkEditSwitchValues.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditSwitchValues.MenuManager = this.barManager1;
            this.checkEditSwitchValues.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditSwitchValues.Size = new System.Drawing.Size(295, 20);
            this.checkEditSwitchValues.StyleController = this.layoutControl1;
            this.checkEditSwitchValues.TabIndex = 16;
            this.checkEditSwitchValues.CheckedChanged += new System.EventHandler(this.checkEditSwitchValues_CheckedChanged);
            // 
            // comboBoxEditCopyVariables
            // 
            this.comboBoxEditCopyVariables.Location = new System.Drawing.Point(131, 275);
            this.comboBoxEditCopyVariables.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditCopyVariables.MenuManager = this.barManager1;
            this.comboBoxEditCopyVariables.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditCopyVariables.Size = new System.Drawing.Size(195, 22);
            this.comboBoxEditCopyVariables.StyleController = this.layoutControl1;
            this.comboBoxEditCopyVariables.TabIndex = 14;
            // 
            // comboBoxEditVariablenEinheit
            // 
            this.comboBoxEditVariablenEinheit.Enabled = false;
            this.comboBoxEditVariablenEinheit.Location = new System.Drawing.Point(131, 166);
            this.comboBoxEditVariablenEinheit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditVariablenEinheit.MenuManager = this.barManager1;
            this.comboBoxEditVariablenEinheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVariablenEinheit.Size = new System.Drawing.Size(195, 22);
            this.comboBoxEditVariablenEinheit.StyleController = this.layoutControl1;
            this.comboBoxEditVariablenEinheit.TabIndex = 12;
            // 
            // simpleButtonSetStationValues
            // 
            this.simpleButtonSetStationValues.Location = new System.Drawing.Point(31, 381);
            this.simpleButtonSetStationValues.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonSetStationValues.Size = new System.Drawing.Size(144, 27);
            this.simpleButtonSetStationValues.StyleController = this.layoutControl1;
            this.simpleButtonSetStationValues.TabIndex = 18;
            this.simpleButtonSetStationValues.Click += new System.EventHandler(this.simpleButtonSetStationValues_Click);
            // 
            // comboBoxEditVariablenArt
            // 
            this.comboBoxEditVariablenArt.Enabled = false;
            this.comboBoxEditVariablenArt.Location = new System.Drawing.Point(131, 138);
            this.comboBoxEditVariablenArt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditVariablenArt.MenuManager = this.barManager1;
            this.comboBoxEditVariablenArt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVariablenArt.Size = new System.Drawing.Size(195, 22);
            this.comboBoxEditVariablenArt.StyleController = this.layoutControl1;
            this.comboBoxEditVariablenArt.TabIndex = 11;
            this.comboBoxEditVariablenArt.SelectedValueChanged += new System.EventHandler(this.comboBoxEditVariablenArt_SelectedValueChanged);
            // 
            // comboBoxEditVariableDistortion
            // 
            this.comboBoxEditVariableDistortion.Enabled = false;
            this.comboBoxEditVariableDistortion.Location = new System.Drawing.Point(131, 194);
            this.comboBoxEditVariableDistortion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditVariableDistortion.MenuManager = this.barManager1;
            this.comboBoxEditVariableDistortion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVariableDistortion.Size = new System.Drawing.Size(195, 22);
            this.comboBoxEditVariableDistortion.StyleController = this.layoutControl1;
            this.comboBoxEditVariableDistortion.TabIndex = 10;
            // 
            // checkEditOnlyStations
            // 
            this.checkEditOnlyStations.EditValue = true;
            this.checkEditOnlyStations.Location = new System.Drawing.Point(31, 303);
            this.checkEditOnlyStations.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditOnlyStations.MenuManager = this.barManager1;
            this.checkEditOnlyStations.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditOnlyStations.Size = new System.Drawing.Size(295, 20);
            this.checkEditOnlyStations.StyleController = this.layoutControl1;
            this.checkEditOnlyStations.TabIndex = 15;
            this.checkEditOnlyStations.CheckedChanged += new System.EventHandler(this.checkEditOnlyStations_CheckedChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridControl1.Location = new System.Drawing.Point(31, 467);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Size = new System.Drawing.Size(295, 290);
            this.gridControl1.TabIndex = 13;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView1_InvalidRowException);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            this.gridView1.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView1_RowUpdated);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // comboBoxEditVariableType
            // 
            this.comboBoxEditVariableType.Enabled = false;
            this.comboBoxEditVariableType.Location = new System.Drawing.Point(131, 110);
            this.comboBoxEditVariableType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditVariableType.MenuManager = this.barManager1;
            this.comboBoxEditVariableType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVariableType.Size = new System.Drawing.Size(195, 22);
            this.comboBoxEditVariableType.StyleController = this.layoutControl1;
            this.comboBoxEditVariableType.TabIndex = 9;
            // 
            // textEditVariableName
            // 
            this.textEditVariableName.Enabled = false;
            this.textEditVariableName.Location = new System.Drawing.Point(131, 82);
            this.textEditVariableName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditVariableName.MenuManager = this.barManager1;
            this.textEditVariableName.Size = new System.Drawing.Size(195, 22);
            this.textEditVariableName.StyleController = this.layoutControl1;
            this.textEditVariableName.TabIndex = 8;
            // 
            // comboBoxEditVariablen
            // 
            this.comboBoxEditVariablen.Location = new System.Drawing.Point(131, 54);
            this.comboBoxEditVariablen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditVariablen.MenuManager = this.barManager1;
            this.comboBoxEditVariablen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVariablen.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditVariablen.Size = new System.Drawing.Size(195, 22);
            this.comboBoxEditVariablen.StyleController = this.layoutControl1;
            this.comboBoxEditVariablen.TabIndex = 7;
            this.comboBoxEditVariablen.SelectedValueChanged += new System.EventHandler(this.comboBoxEditVariablen_SelectedValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupCurrentVariable,
            this.layoutControlGroupVariablen,
            this.emptySpaceItem1,
            this.layoutControlGroupCopyStations});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(357, 798);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupCurrentVariable
            // 
            this.layoutControlGroupCurrentVariable.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemVariableName,
            this.layoutControlItemVariableType,
            this.layoutControlItemVariableDistortion,
            this.layoutControlItemVariableArt,
            this.layoutControlItemVariablenEinheit,
            this.lc_comboBoxEditVariablen});
            this.layoutControlGroupCurrentVariable.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupCurrentVariable.Size = new System.Drawing.Size(331, 221);
            // 
            // layoutControlItemVariableName
            // 
            this.layoutControlItemVariableName.Control = this.textEditVariableName;
            this.layoutControlItemVariableName.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItemVariableName.Size = new System.Drawing.Size(301, 28);
            this.layoutControlItemVariableName.TextSize = new System.Drawing.Size(97, 16);
            // 
            // layoutControlItemVariableType
            // 
            this.layoutControlItemVariableType.Control = this.comboBoxEditVariableType;
            this.layoutControlItemVariableType.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItemVariableType.Size = new System.Drawing.Size(301, 28);
            this.layoutControlItemVariableType.TextSize = new System.Drawing.Size(97, 16);
            this.layoutControlItemVariableType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemVariableDistortion
            // 
            this.layoutControlItemVariableDistortion.Control = this.comboBoxEditVariableDistortion;
            this.layoutControlItemVariableDistortion.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItemVariableDistortion.Size = new System.Drawing.Size(301, 28);
            this.layoutControlItemVariableDistortion.TextSize = new System.Drawing.Size(97, 16);
            this.layoutControlItemVariableDistortion.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemVariableArt
            // 
            this.layoutControlItemVariableArt.Control = this.comboBoxEditVariablenArt;
            this.layoutControlItemVariableArt.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItemVariableArt.Size = new System.Drawing.Size(301, 28);
            this.layoutControlItemVariableArt.TextSize = new System.Drawing.Size(97, 16);
            // 
            // layoutControlItemVariablenEinheit
            // 
            this.layoutControlItemVariablenEinheit.Control = this.comboBoxEditVariablenEinheit;
            this.layoutControlItemVariablenEinheit.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItemVariablenEinheit.Size = new System.Drawing.Size(301, 28);
            this.layoutControlItemVariablenEinheit.TextSize = new System.Drawing.Size(97, 16);
            // 
            // lc_comboBoxEditVariablen
            // 
            this.lc_comboBoxEditVariablen.Control = this.comboBoxEditVariablen;
            this.lc_comboBoxEditVariablen.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditVariablen.Size = new System.Drawing.Size(301, 28);
            this.lc_comboBoxEditVariablen.TextSize = new System.Drawing.Size(97, 16);
            // 
            // layoutControlGroupVariablen
            // 
            this.layoutControlGroupVariablen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroupVariablen.Location = new System.Drawing.Point(0, 413);
            this.layoutControlGroupVariablen.Size = new System.Drawing.Size(331, 349);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(301, 296);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 762);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Size = new System.Drawing.Size(331, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupCopyStations
            // 
            this.layoutControlGroupCopyStations.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSourceVariable,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem1});
            this.layoutControlGroupCopyStations.Location = new System.Drawing.Point(0, 221);
            this.layoutControlGroupCopyStations.Size = new System.Drawing.Size(331, 192);
            this.layoutControlGroupCopyStations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemSourceVariable
            // 
            this.layoutControlItemSourceVariable.Control = this.comboBoxEditCopyVariables;
            this.layoutControlItemSourceVariable.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSourceVariable.Size = new System.Drawing.Size(301, 28);
            this.layoutControlItemSourceVariable.TextSize = new System.Drawing.Size(97, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEditSwitchValues;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem4.Size = new System.Drawing.Size(301, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditOnlyStations;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem3.Size = new System.Drawing.Size(301, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEditCopyValues;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem5.Size = new System.Drawing.Size(301, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButtonSetStationValues;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem6.Size = new System.Drawing.Size(150, 33);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonCancelCopy;
            this.layoutControlItem1.Location = new System.Drawing.Point(150, 106);
            this.layoutControlItem1.Size = new System.Drawing.Size(151, 33);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // dxErrorProviderVariable
            // 
            this.dxErrorProviderVariable.ContainerControl = this;
            // 
            // popupMenuValue
            // 
            this.popupMenuValue.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.popupMenuValue.Manager = this.barManager1;
            // 
            // XctrlVariablen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Size = new System.Drawing.Size(357, 827);
            this.Load += new System.EventHandler(this.XctrlVariablen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCopyValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSwitchValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCopyVariables.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariablenEinheit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariablenArt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariableDistortion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOnlyStations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariableType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVariableName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariablen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCurrentVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariableType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariableDistortion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariableArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVariablenEinheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditVariablen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVariablen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCopyStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.Utils.ImageCollection smallImageCollection;
        private DevExpress.Utils.ImageCollection largeImageCollection;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVariablen;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditVariablen;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVariableDistortion;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateVariable;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveVariable;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditVariable;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVariableType;
        private DevExpress.XtraEditors.TextEdit textEditVariableName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupCurrentVariable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVariableName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVariableType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVariableDistortion;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVariablen;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderVariable;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVariablenArt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVariableArt;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVariablenEinheit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVariablenEinheit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.PopupMenu popupMenuValue;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteVariable;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyStations;
        private DevExpress.XtraEditors.CheckEdit checkEditCopyValues;
        private DevExpress.XtraEditors.CheckEdit checkEditSwitchValues;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCopyVariables;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSetStationValues;
        private DevExpress.XtraEditors.CheckEdit checkEditOnlyStations;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupCopyStations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSourceVariable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancelCopy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
