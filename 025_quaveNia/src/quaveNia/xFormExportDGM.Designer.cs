namespace quaveNia
{
    partial class xFormExportDGM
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
            this.comboBoxEditGruppenname = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.textEditHorizontKZ = new DevExpress.XtraEditors.TextEdit();
            this.checkEditDGM = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3DLinien = new DevExpress.XtraEditors.CheckEdit();
            this.listBoxControlHorizonte = new DevExpress.XtraEditors.ListBoxControl();
            this.checkedListBoxControlPoints = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.checkEditAllPoints = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllStations = new DevExpress.XtraEditors.CheckEdit();
            this.checkedListBoxControlStationen = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.uebernehmenButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupQuerprofil = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHorizontKZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAllPoints = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkedListBoxControlStationen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAllStations = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3DGruppenName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMEssage = new DevExpress.XtraLayout.LayoutControlItem();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGruppenname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHorizontKZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDGM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3DLinien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllPoints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllStations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupQuerprofil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHorizontKZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3DGruppenName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMEssage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEditGruppenname);
            this.layoutControl1.Controls.Add(this.labelControlMessage);
            this.layoutControl1.Controls.Add(this.textEditHorizontKZ);
            this.layoutControl1.Controls.Add(this.checkEditDGM);
            this.layoutControl1.Controls.Add(this.checkEdit3DLinien);
            this.layoutControl1.Controls.Add(this.listBoxControlHorizonte);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlPoints);
            this.layoutControl1.Controls.Add(this.checkEditAllPoints);
            this.layoutControl1.Controls.Add(this.checkEditAllStations);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlStationen);
            this.layoutControl1.Controls.Add(this.simpleButton2);
            this.layoutControl1.Controls.Add(this.uebernehmenButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1082, -1044, 555, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(818, 815);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditGruppenname
            // 
            this.comboBoxEditGruppenname.Location = new System.Drawing.Point(107, 715);
            this.comboBoxEditGruppenname.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditGruppenname.Name = "comboBoxEditGruppenname";
            this.comboBoxEditGruppenname.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGruppenname.Size = new System.Drawing.Size(299, 22);
            this.comboBoxEditGruppenname.StyleController = this.layoutControl1;
            this.comboBoxEditGruppenname.TabIndex = 36;
            this.comboBoxEditGruppenname.EditValueChanged += new System.EventHandler(this.comboBoxEditGruppenname_EditValueChanged);
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.AllowHtmlString = true;
            this.labelControlMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlMessage.Appearance.ForeColor = System.Drawing.Color.Green;
            this.labelControlMessage.Appearance.Options.UseFont = true;
            this.labelControlMessage.Appearance.Options.UseForeColor = true;
            this.labelControlMessage.Location = new System.Drawing.Point(14, 783);
            this.labelControlMessage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(790, 18);
            this.labelControlMessage.StyleController = this.layoutControl1;
            this.labelControlMessage.TabIndex = 35;
            // 
            // textEditHorizontKZ
            // 
            this.textEditHorizontKZ.Location = new System.Drawing.Point(493, 715);
            this.textEditHorizontKZ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditHorizontKZ.Name = "textEditHorizontKZ";
            this.textEditHorizontKZ.Size = new System.Drawing.Size(301, 22);
            this.textEditHorizontKZ.StyleController = this.layoutControl1;
            this.textEditHorizontKZ.TabIndex = 33;
            this.textEditHorizontKZ.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEditHorizontKZ_EditValueChanging);
            this.textEditHorizontKZ.TextChanged += new System.EventHandler(this.textEditHorizontKZ_TextChanged);
            // 
            // checkEditDGM
            // 
            this.checkEditDGM.Location = new System.Drawing.Point(410, 690);
            this.checkEditDGM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEditDGM.Name = "checkEditDGM";
            this.checkEditDGM.Properties.Caption = "DGM";
            this.checkEditDGM.Size = new System.Drawing.Size(384, 21);
            this.checkEditDGM.StyleController = this.layoutControl1;
            this.checkEditDGM.TabIndex = 32;
            this.checkEditDGM.CheckedChanged += new System.EventHandler(this.checkEditDGM_CheckedChanged);
            // 
            // checkEdit3DLinien
            // 
            this.checkEdit3DLinien.Location = new System.Drawing.Point(24, 690);
            this.checkEdit3DLinien.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEdit3DLinien.Name = "checkEdit3DLinien";
            this.checkEdit3DLinien.Properties.Caption = "3D Linien";
            this.checkEdit3DLinien.Size = new System.Drawing.Size(382, 21);
            this.checkEdit3DLinien.StyleController = this.layoutControl1;
            this.checkEdit3DLinien.TabIndex = 31;
            this.checkEdit3DLinien.CheckStateChanged += new System.EventHandler(this.checkEdit3DLinien_CheckStateChanged);
            // 
            // listBoxControlHorizonte
            // 
            this.listBoxControlHorizonte.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControlHorizonte.Location = new System.Drawing.Point(423, 91);
            this.listBoxControlHorizonte.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxControlHorizonte.Name = "listBoxControlHorizonte";
            this.listBoxControlHorizonte.Size = new System.Drawing.Size(358, 238);
            this.listBoxControlHorizonte.StyleController = this.layoutControl1;
            this.listBoxControlHorizonte.TabIndex = 28;
            this.listBoxControlHorizonte.SelectedIndexChanged += new System.EventHandler(this.listBoxControlHorizonte_SelectedIndexChanged);
            // 
            // checkedListBoxControlPoints
            // 
            this.checkedListBoxControlPoints.CheckOnClick = true;
            this.checkedListBoxControlPoints.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlPoints.Location = new System.Drawing.Point(37, 91);
            this.checkedListBoxControlPoints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkedListBoxControlPoints.Name = "checkedListBoxControlPoints";
            this.checkedListBoxControlPoints.Size = new System.Drawing.Size(356, 531);
            this.checkedListBoxControlPoints.StyleController = this.layoutControl1;
            this.checkedListBoxControlPoints.TabIndex = 27;
            // 
            // checkEditAllPoints
            // 
            this.checkEditAllPoints.Location = new System.Drawing.Point(37, 626);
            this.checkEditAllPoints.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditAllPoints.Name = "checkEditAllPoints";
            this.checkEditAllPoints.Properties.Caption = "Alle auswählen";
            this.checkEditAllPoints.Size = new System.Drawing.Size(356, 21);
            this.checkEditAllPoints.StyleController = this.layoutControl1;
            this.checkEditAllPoints.TabIndex = 25;
            this.checkEditAllPoints.CheckedChanged += new System.EventHandler(this.checkEditAllPoints_CheckedChanged);
            // 
            // checkEditAllStations
            // 
            this.checkEditAllStations.Location = new System.Drawing.Point(423, 626);
            this.checkEditAllStations.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditAllStations.Name = "checkEditAllStations";
            this.checkEditAllStations.Properties.Caption = "Alle auswählen";
            this.checkEditAllStations.Size = new System.Drawing.Size(358, 21);
            this.checkEditAllStations.StyleController = this.layoutControl1;
            this.checkEditAllStations.TabIndex = 23;
            this.checkEditAllStations.CheckedChanged += new System.EventHandler(this.checkEditAllStations_CheckedChanged);
            // 
            // checkedListBoxControlStationen
            // 
            this.checkedListBoxControlStationen.CheckOnClick = true;
            this.checkedListBoxControlStationen.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlStationen.HotTrackItems = true;
            this.checkedListBoxControlStationen.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
            this.checkedListBoxControlStationen.Location = new System.Drawing.Point(423, 387);
            this.checkedListBoxControlStationen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBoxControlStationen.Name = "checkedListBoxControlStationen";
            this.checkedListBoxControlStationen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControlStationen.Size = new System.Drawing.Size(358, 235);
            this.checkedListBoxControlStationen.StyleController = this.layoutControl1;
            this.checkedListBoxControlStationen.TabIndex = 15;
            this.checkedListBoxControlStationen.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlStationen_SelectedIndexChanged);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(410, 752);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(394, 27);
            this.simpleButton2.StyleController = this.layoutControl1;
            this.simpleButton2.TabIndex = 8;
            this.simpleButton2.Text = "Abbrechen";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // uebernehmenButton
            // 
            this.uebernehmenButton.Enabled = false;
            this.uebernehmenButton.Location = new System.Drawing.Point(14, 752);
            this.uebernehmenButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uebernehmenButton.Name = "uebernehmenButton";
            this.uebernehmenButton.Size = new System.Drawing.Size(392, 27);
            this.uebernehmenButton.StyleController = this.layoutControl1;
            this.uebernehmenButton.TabIndex = 7;
            this.uebernehmenButton.Text = "Übernehmen";
            this.uebernehmenButton.Click += new System.EventHandler(this.but_Uebernehmen_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlGroupQuerprofil,
            this.layoutControlItemMEssage});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(818, 815);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.uebernehmenButton;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 738);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(396, 31);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton2;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(396, 738);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(398, 31);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroupQuerprofil
            // 
            this.layoutControlGroupQuerprofil.CustomizationFormText = "Querprofil";
            this.layoutControlGroupQuerprofil.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem8,
            this.layoutControlItemHorizontKZ,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.emptySpaceItem1,
            this.layoutControlItem3DGruppenName,
            this.layoutControlGroup4});
            this.layoutControlGroupQuerprofil.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupQuerprofil.Name = "layoutControlGroupQuerprofil";
            this.layoutControlGroupQuerprofil.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlGroupQuerprofil.Size = new System.Drawing.Size(794, 738);
            this.layoutControlGroupQuerprofil.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroupQuerprofil.Text = "Querprofil";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.listBoxControlHorizonte;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(362, 242);
            this.layoutControlItem6.Text = "Horizonte";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit3DLinien;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 639);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(386, 25);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEditDGM;
            this.layoutControlItem8.Location = new System.Drawing.Point(386, 639);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(388, 25);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItemHorizontKZ
            // 
            this.layoutControlItemHorizontKZ.Control = this.textEditHorizontKZ;
            this.layoutControlItemHorizontKZ.Enabled = false;
            this.layoutControlItemHorizontKZ.Location = new System.Drawing.Point(386, 664);
            this.layoutControlItemHorizontKZ.Name = "layoutControlItemHorizontKZ";
            this.layoutControlItemHorizontKZ.Size = new System.Drawing.Size(388, 26);
            this.layoutControlItemHorizontKZ.Text = "Horizont-KZ:";
            this.layoutControlItemHorizontKZ.TextSize = new System.Drawing.Size(80, 16);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItemAllPoints});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroup2.Size = new System.Drawing.Size(386, 614);
            this.layoutControlGroup2.Text = "Punkte";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkedListBoxControlPoints;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(360, 535);
            this.layoutControlItem2.Text = "Punkte";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemAllPoints
            // 
            this.layoutControlItemAllPoints.Control = this.checkEditAllPoints;
            this.layoutControlItemAllPoints.Location = new System.Drawing.Point(0, 535);
            this.layoutControlItemAllPoints.Name = "layoutControlItemAllPoints";
            this.layoutControlItemAllPoints.Size = new System.Drawing.Size(360, 25);
            this.layoutControlItemAllPoints.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAllPoints.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkedListBoxControlStationen,
            this.layoutControlItemAllStations});
            this.layoutControlGroup3.Location = new System.Drawing.Point(386, 296);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroup3.Size = new System.Drawing.Size(388, 318);
            this.layoutControlGroup3.Text = "Stationen";
            // 
            // lc_checkedListBoxControlStationen
            // 
            this.lc_checkedListBoxControlStationen.Control = this.checkedListBoxControlStationen;
            this.lc_checkedListBoxControlStationen.CustomizationFormText = "Stationen:";
            this.lc_checkedListBoxControlStationen.Location = new System.Drawing.Point(0, 0);
            this.lc_checkedListBoxControlStationen.Name = "lc_checkedListBoxControlStationen";
            this.lc_checkedListBoxControlStationen.Size = new System.Drawing.Size(362, 239);
            this.lc_checkedListBoxControlStationen.Text = "Stationen:";
            this.lc_checkedListBoxControlStationen.TextLocation = DevExpress.Utils.Locations.Right;
            this.lc_checkedListBoxControlStationen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkedListBoxControlStationen.TextVisible = false;
            // 
            // layoutControlItemAllStations
            // 
            this.layoutControlItemAllStations.Control = this.checkEditAllStations;
            this.layoutControlItemAllStations.Location = new System.Drawing.Point(0, 239);
            this.layoutControlItemAllStations.Name = "layoutControlItemAllStations";
            this.layoutControlItemAllStations.Size = new System.Drawing.Size(362, 25);
            this.layoutControlItemAllStations.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAllStations.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 614);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(774, 25);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3DGruppenName
            // 
            this.layoutControlItem3DGruppenName.Control = this.comboBoxEditGruppenname;
            this.layoutControlItem3DGruppenName.Enabled = false;
            this.layoutControlItem3DGruppenName.Location = new System.Drawing.Point(0, 664);
            this.layoutControlItem3DGruppenName.Name = "layoutControlItem3DGruppenName";
            this.layoutControlItem3DGruppenName.Size = new System.Drawing.Size(386, 26);
            this.layoutControlItem3DGruppenName.Text = "Gruppenname:";
            this.layoutControlItem3DGruppenName.TextSize = new System.Drawing.Size(80, 16);
            // 
            // layoutControlItemMEssage
            // 
            this.layoutControlItemMEssage.Control = this.labelControlMessage;
            this.layoutControlItemMEssage.Location = new System.Drawing.Point(0, 769);
            this.layoutControlItemMEssage.Name = "layoutControlItemMEssage";
            this.layoutControlItemMEssage.Size = new System.Drawing.Size(794, 22);
            this.layoutControlItemMEssage.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMEssage.TextVisible = false;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroup4.Location = new System.Drawing.Point(386, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(388, 296);
            this.layoutControlGroup4.Text = "Horizonte";
            // 
            // xFormExportDGM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 815);
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xFormExportDGM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export DGM";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGruppenname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHorizontKZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDGM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3DLinien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllPoints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllStations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupQuerprofil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHorizontKZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3DGruppenName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMEssage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton uebernehmenButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupQuerprofil;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlStationen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControlStationen;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.CheckEdit checkEditAllPoints;
        private DevExpress.XtraEditors.CheckEdit checkEditAllStations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAllStations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAllPoints;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlPoints;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlHorizonte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit textEditHorizontKZ;
        private DevExpress.XtraEditors.CheckEdit checkEditDGM;
        private DevExpress.XtraEditors.CheckEdit checkEdit3DLinien;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHorizontKZ;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.LabelControl labelControlMessage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMEssage;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGruppenname;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3DGruppenName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    }
}
