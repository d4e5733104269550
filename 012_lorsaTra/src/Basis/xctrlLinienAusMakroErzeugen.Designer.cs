namespace lorsaTra.Basis
{
    partial class xctrlLinienAusMakroErzeugen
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_ClearSelectedMacroPoints = new DevExpress.XtraEditors.SimpleButton();
            this.but_SinglePointPick = new DevExpress.XtraEditors.SimpleButton();
            this.but_InsertPoint = new DevExpress.XtraEditors.SimpleButton();
            this.but_PickMacroPoints = new DevExpress.XtraEditors.SimpleButton();
            this.but_PickEndStation = new DevExpress.XtraEditors.SimpleButton();
            this.but_PickStartStation = new DevExpress.XtraEditors.SimpleButton();
            this.txt_EndStation = new DevExpress.XtraEditors.TextEdit();
            this.txt_StartStation = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_LinegroupAddTo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_SelectLine = new DevExpress.XtraEditors.SimpleButton();
            this.but_Abbrechen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Anwenden = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_LineGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_BaseLine = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_MacroSearch = new DevExpress.XtraEditors.SimpleButton();
            this.combo_MacroSelection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcg_LineFromMacro = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_MacroSelection = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_MacroSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_BaseLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_LineGroups = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_SelectLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_LinegroupAddTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_StartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_EndStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_PickStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_PickEndStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_butSinglePointPick = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_PickMacroPoints = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.graphicControl2D1 = new lorlaZa.graphicControl2D();
            this.lci_2Dgraphic = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StartStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinegroupAddTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LineGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BaseLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_MacroSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_LineFromMacro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MacroSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MacroSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BaseLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_LineGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SelectLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_LinegroupAddTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PickStartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PickEndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butSinglePointPick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PickMacroPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_2Dgraphic)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_ClearSelectedMacroPoints);
            this.layoutControl1.Controls.Add(this.but_SinglePointPick);
            this.layoutControl1.Controls.Add(this.but_InsertPoint);
            this.layoutControl1.Controls.Add(this.but_PickMacroPoints);
            this.layoutControl1.Controls.Add(this.graphicControl2D1);
            this.layoutControl1.Controls.Add(this.but_PickEndStation);
            this.layoutControl1.Controls.Add(this.but_PickStartStation);
            this.layoutControl1.Controls.Add(this.txt_EndStation);
            this.layoutControl1.Controls.Add(this.txt_StartStation);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_LinegroupAddTo);
            this.layoutControl1.Controls.Add(this.but_SelectLine);
            this.layoutControl1.Controls.Add(this.but_Abbrechen);
            this.layoutControl1.Controls.Add(this.but_Anwenden);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_LineGroup);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_BaseLine);
            this.layoutControl1.Controls.Add(this.but_MacroSearch);
            this.layoutControl1.Controls.Add(this.combo_MacroSelection);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1245, 507, 812, 500);
            this.layoutControl1.Root = this.lcg_LineFromMacro;
            this.layoutControl1.Size = new System.Drawing.Size(352, 659);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_ClearSelectedMacroPoints
            // 
            this.but_ClearSelectedMacroPoints.Location = new System.Drawing.Point(313, 197);
            this.but_ClearSelectedMacroPoints.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_ClearSelectedMacroPoints.Name = "but_ClearSelectedMacroPoints";
            this.but_ClearSelectedMacroPoints.Size = new System.Drawing.Size(31, 27);
            this.but_ClearSelectedMacroPoints.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.but_ClearSelectedMacroPoints.SuperTip = superToolTip1;
            this.but_ClearSelectedMacroPoints.TabIndex = 22;
            this.but_ClearSelectedMacroPoints.Click += new System.EventHandler(this.but_ClearSelectedMacroPoints_Click);
            // 
            // but_SinglePointPick
            // 
            this.but_SinglePointPick.Location = new System.Drawing.Point(280, 197);
            this.but_SinglePointPick.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_SinglePointPick.Name = "but_SinglePointPick";
            this.but_SinglePointPick.Size = new System.Drawing.Size(31, 27);
            this.but_SinglePointPick.StyleController = this.layoutControl1;
            toolTipTitleItem2.Text = "";
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.but_SinglePointPick.SuperTip = superToolTip2;
            this.but_SinglePointPick.TabIndex = 21;
            this.but_SinglePointPick.Click += new System.EventHandler(this.but_SinglePointPick_Click);
            // 
            // but_InsertPoint
            // 
            this.but_InsertPoint.Location = new System.Drawing.Point(8, 197);
            this.but_InsertPoint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_InsertPoint.Name = "but_InsertPoint";
            this.but_InsertPoint.Size = new System.Drawing.Size(143, 27);
            this.but_InsertPoint.StyleController = this.layoutControl1;
            toolTipTitleItem3.Text = "";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.but_InsertPoint.SuperTip = superToolTip3;
            this.but_InsertPoint.TabIndex = 20;
            this.but_InsertPoint.Text = "";
            this.but_InsertPoint.Click += new System.EventHandler(this.but_InsertPoint_Click);
            // 
            // but_PickMacroPoints
            // 
            this.but_PickMacroPoints.Location = new System.Drawing.Point(153, 197);
            this.but_PickMacroPoints.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_PickMacroPoints.Name = "but_PickMacroPoints";
            this.but_PickMacroPoints.Size = new System.Drawing.Size(125, 27);
            this.but_PickMacroPoints.StyleController = this.layoutControl1;
            toolTipTitleItem4.Text = "";
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.but_PickMacroPoints.SuperTip = superToolTip4;
            this.but_PickMacroPoints.TabIndex = 19;
            this.but_PickMacroPoints.Text = "";
            this.but_PickMacroPoints.Click += new System.EventHandler(this.but_PickMacroPoints_Click);
            // 
            // but_PickEndStation
            // 
            this.but_PickEndStation.Location = new System.Drawing.Point(313, 310);
            this.but_PickEndStation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_PickEndStation.Name = "but_PickEndStation";
            this.but_PickEndStation.Size = new System.Drawing.Size(31, 26);
            this.but_PickEndStation.StyleController = this.layoutControl1;
            this.but_PickEndStation.TabIndex = 17;
            this.but_PickEndStation.Click += new System.EventHandler(this.but_PickEndStation_Click);
            // 
            // but_PickStartStation
            // 
            this.but_PickStartStation.Location = new System.Drawing.Point(313, 282);
            this.but_PickStartStation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_PickStartStation.Name = "but_PickStartStation";
            this.but_PickStartStation.Size = new System.Drawing.Size(31, 26);
            this.but_PickStartStation.StyleController = this.layoutControl1;
            this.but_PickStartStation.TabIndex = 16;
            this.but_PickStartStation.Click += new System.EventHandler(this.but_PickStartStation_Click);
            // 
            // txt_EndStation
            // 
            this.txt_EndStation.Location = new System.Drawing.Point(109, 310);
            this.txt_EndStation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_EndStation.Name = "txt_EndStation";
            this.txt_EndStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txt_EndStation.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txt_EndStation.Size = new System.Drawing.Size(202, 22);
            this.txt_EndStation.StyleController = this.layoutControl1;
            this.txt_EndStation.TabIndex = 15;
            // 
            // txt_StartStation
            // 
            this.txt_StartStation.Location = new System.Drawing.Point(109, 282);
            this.txt_StartStation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_StartStation.Name = "txt_StartStation";
            this.txt_StartStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txt_StartStation.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txt_StartStation.Size = new System.Drawing.Size(202, 22);
            this.txt_StartStation.StyleController = this.layoutControl1;
            this.txt_StartStation.TabIndex = 14;
            // 
            // comboBoxEdit_LinegroupAddTo
            // 
            this.comboBoxEdit_LinegroupAddTo.Location = new System.Drawing.Point(109, 338);
            this.comboBoxEdit_LinegroupAddTo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxEdit_LinegroupAddTo.Name = "comboBoxEdit_LinegroupAddTo";
            this.comboBoxEdit_LinegroupAddTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_LinegroupAddTo.Size = new System.Drawing.Size(235, 22);
            this.comboBoxEdit_LinegroupAddTo.StyleController = this.layoutControl1;
            this.comboBoxEdit_LinegroupAddTo.TabIndex = 13;
            this.comboBoxEdit_LinegroupAddTo.EditValueChanged += new System.EventHandler(this.comboBoxEdit_LinegroupAddTo_EditValueChanged);
            // 
            // but_SelectLine
            // 
            this.but_SelectLine.Location = new System.Drawing.Point(313, 254);
            this.but_SelectLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_SelectLine.Name = "but_SelectLine";
            this.but_SelectLine.Size = new System.Drawing.Size(31, 26);
            this.but_SelectLine.StyleController = this.layoutControl1;
            this.but_SelectLine.TabIndex = 12;
            this.but_SelectLine.Click += new System.EventHandler(this.but_SelectLine_Click);
            // 
            // but_Abbrechen
            // 
            this.but_Abbrechen.Location = new System.Drawing.Point(177, 365);
            this.but_Abbrechen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_Abbrechen.Name = "but_Abbrechen";
            this.but_Abbrechen.Size = new System.Drawing.Size(167, 24);
            this.but_Abbrechen.StyleController = this.layoutControl1;
            this.but_Abbrechen.TabIndex = 10;
            this.but_Abbrechen.Text = "";
            this.but_Abbrechen.Click += new System.EventHandler(this.but_Abbrechen_Click);
            // 
            // but_Anwenden
            // 
            this.but_Anwenden.Location = new System.Drawing.Point(8, 365);
            this.but_Anwenden.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_Anwenden.Name = "but_Anwenden";
            this.but_Anwenden.Size = new System.Drawing.Size(167, 24);
            this.but_Anwenden.StyleController = this.layoutControl1;
            this.but_Anwenden.TabIndex = 9;
            this.but_Anwenden.Text = "";
            this.but_Anwenden.Click += new System.EventHandler(this.but_Anwenden_Click);
            // 
            // comboBoxEdit_LineGroup
            // 
            this.comboBoxEdit_LineGroup.Location = new System.Drawing.Point(109, 226);
            this.comboBoxEdit_LineGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxEdit_LineGroup.Name = "comboBoxEdit_LineGroup";
            this.comboBoxEdit_LineGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_LineGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_LineGroup.Size = new System.Drawing.Size(235, 22);
            this.comboBoxEdit_LineGroup.StyleController = this.layoutControl1;
            this.comboBoxEdit_LineGroup.TabIndex = 8;
            this.comboBoxEdit_LineGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_LineGroup_SelectedIndexChanged);
            // 
            // comboBoxEdit_BaseLine
            // 
            this.comboBoxEdit_BaseLine.Location = new System.Drawing.Point(109, 254);
            this.comboBoxEdit_BaseLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxEdit_BaseLine.Name = "comboBoxEdit_BaseLine";
            this.comboBoxEdit_BaseLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_BaseLine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_BaseLine.Size = new System.Drawing.Size(202, 22);
            this.comboBoxEdit_BaseLine.StyleController = this.layoutControl1;
            this.comboBoxEdit_BaseLine.TabIndex = 7;
            this.comboBoxEdit_BaseLine.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_BaseLine_SelectedIndexChanged);
            // 
            // but_MacroSearch
            // 
            this.but_MacroSearch.Location = new System.Drawing.Point(313, 7);
            this.but_MacroSearch.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.but_MacroSearch.Name = "but_MacroSearch";
            this.but_MacroSearch.Size = new System.Drawing.Size(31, 26);
            this.but_MacroSearch.StyleController = this.layoutControl1;
            toolTipTitleItem5.Text = "";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.but_MacroSearch.SuperTip = superToolTip5;
            this.but_MacroSearch.TabIndex = 5;
            this.but_MacroSearch.Click += new System.EventHandler(this.but_MacroSearch_Click);
            // 
            // combo_MacroSelection
            // 
            this.combo_MacroSelection.Location = new System.Drawing.Point(109, 7);
            this.combo_MacroSelection.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.combo_MacroSelection.Name = "combo_MacroSelection";
            this.combo_MacroSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_MacroSelection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_MacroSelection.Size = new System.Drawing.Size(202, 22);
            this.combo_MacroSelection.StyleController = this.layoutControl1;
            this.combo_MacroSelection.TabIndex = 4;
            this.combo_MacroSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_MacroSelection_SelectedIndexChanged);
            // 
            // lcg_LineFromMacro
            // 
            this.lcg_LineFromMacro.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcg_LineFromMacro.GroupBordersVisible = false;
            this.lcg_LineFromMacro.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lci_MacroSelection,
            this.lci_MacroSearch,
            this.lci_BaseLine,
            this.lci_LineGroups,
            this.layoutControlItem1,
            this.lci_SelectLine,
            this.lci_LinegroupAddTo,
            this.lci_StartStation,
            this.lci_EndStation,
            this.lci_PickStartStation,
            this.lci_PickEndStation,
            this.lci_2Dgraphic,
            this.layoutControlItem3,
            this.lci_butSinglePointPick,
            this.layoutControlItem4,
            this.lci_PickMacroPoints,
            this.layoutControlItem2});
            this.lcg_LineFromMacro.Name = "Root";
            this.lcg_LineFromMacro.Size = new System.Drawing.Size(352, 659);
            this.lcg_LineFromMacro.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 384);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(338, 263);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_MacroSelection
            // 
            this.lci_MacroSelection.Control = this.combo_MacroSelection;
            this.lci_MacroSelection.Location = new System.Drawing.Point(0, 0);
            this.lci_MacroSelection.MaxSize = new System.Drawing.Size(0, 28);
            this.lci_MacroSelection.MinSize = new System.Drawing.Size(1, 28);
            this.lci_MacroSelection.Name = "lci_MacroSelection";
            this.lci_MacroSelection.Size = new System.Drawing.Size(305, 28);
            this.lci_MacroSelection.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_MacroSelection.Text = "";
            this.lci_MacroSelection.TextSize = new System.Drawing.Size(93, 16);
            this.lci_MacroSelection.DoubleClick += new System.EventHandler(this.lci_MacroSelection_DoubleClick);
            // 
            // lci_MacroSearch
            // 
            this.lci_MacroSearch.Control = this.but_MacroSearch;
            this.lci_MacroSearch.Location = new System.Drawing.Point(305, 0);
            this.lci_MacroSearch.MaxSize = new System.Drawing.Size(33, 28);
            this.lci_MacroSearch.MinSize = new System.Drawing.Size(33, 28);
            this.lci_MacroSearch.Name = "lci_MacroSearch";
            this.lci_MacroSearch.Size = new System.Drawing.Size(33, 28);
            this.lci_MacroSearch.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_MacroSearch.TextSize = new System.Drawing.Size(0, 0);
            this.lci_MacroSearch.TextVisible = false;
            // 
            // lci_BaseLine
            // 
            this.lci_BaseLine.Control = this.comboBoxEdit_BaseLine;
            this.lci_BaseLine.Location = new System.Drawing.Point(0, 247);
            this.lci_BaseLine.MaxSize = new System.Drawing.Size(0, 28);
            this.lci_BaseLine.MinSize = new System.Drawing.Size(1, 28);
            this.lci_BaseLine.Name = "lci_BaseLine";
            this.lci_BaseLine.Size = new System.Drawing.Size(305, 28);
            this.lci_BaseLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_BaseLine.Text = "";
            this.lci_BaseLine.TextSize = new System.Drawing.Size(93, 16);
            // 
            // lci_LineGroups
            // 
            this.lci_LineGroups.Control = this.comboBoxEdit_LineGroup;
            this.lci_LineGroups.Location = new System.Drawing.Point(0, 219);
            this.lci_LineGroups.MaxSize = new System.Drawing.Size(0, 28);
            this.lci_LineGroups.MinSize = new System.Drawing.Size(1, 28);
            this.lci_LineGroups.Name = "lci_LineGroups";
            this.lci_LineGroups.Size = new System.Drawing.Size(338, 28);
            this.lci_LineGroups.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_LineGroups.Text = "";
            this.lci_LineGroups.TextSize = new System.Drawing.Size(93, 16);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_Anwenden;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 358);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(69, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(169, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lci_SelectLine
            // 
            this.lci_SelectLine.Control = this.but_SelectLine;
            this.lci_SelectLine.Location = new System.Drawing.Point(305, 247);
            this.lci_SelectLine.MaxSize = new System.Drawing.Size(33, 28);
            this.lci_SelectLine.MinSize = new System.Drawing.Size(33, 28);
            this.lci_SelectLine.Name = "lci_SelectLine";
            this.lci_SelectLine.Size = new System.Drawing.Size(33, 28);
            this.lci_SelectLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_SelectLine.TextSize = new System.Drawing.Size(0, 0);
            this.lci_SelectLine.TextVisible = false;
            // 
            // lci_LinegroupAddTo
            // 
            this.lci_LinegroupAddTo.Control = this.comboBoxEdit_LinegroupAddTo;
            this.lci_LinegroupAddTo.Location = new System.Drawing.Point(0, 331);
            this.lci_LinegroupAddTo.MaxSize = new System.Drawing.Size(0, 27);
            this.lci_LinegroupAddTo.MinSize = new System.Drawing.Size(1, 27);
            this.lci_LinegroupAddTo.Name = "lci_LinegroupAddTo";
            this.lci_LinegroupAddTo.Size = new System.Drawing.Size(338, 27);
            this.lci_LinegroupAddTo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_LinegroupAddTo.Text = "";
            this.lci_LinegroupAddTo.TextSize = new System.Drawing.Size(93, 16);
            // 
            // lci_StartStation
            // 
            this.lci_StartStation.Control = this.txt_StartStation;
            this.lci_StartStation.Location = new System.Drawing.Point(0, 275);
            this.lci_StartStation.MaxSize = new System.Drawing.Size(0, 28);
            this.lci_StartStation.MinSize = new System.Drawing.Size(1, 28);
            this.lci_StartStation.Name = "lci_StartStation";
            this.lci_StartStation.Size = new System.Drawing.Size(305, 28);
            this.lci_StartStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_StartStation.Text = "";
            this.lci_StartStation.TextSize = new System.Drawing.Size(93, 16);
            // 
            // lci_EndStation
            // 
            this.lci_EndStation.Control = this.txt_EndStation;
            this.lci_EndStation.Location = new System.Drawing.Point(0, 303);
            this.lci_EndStation.MaxSize = new System.Drawing.Size(0, 28);
            this.lci_EndStation.MinSize = new System.Drawing.Size(1, 28);
            this.lci_EndStation.Name = "lci_EndStation";
            this.lci_EndStation.Size = new System.Drawing.Size(305, 28);
            this.lci_EndStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_EndStation.Text = "";
            this.lci_EndStation.TextSize = new System.Drawing.Size(93, 16);
            // 
            // lci_PickStartStation
            // 
            this.lci_PickStartStation.Control = this.but_PickStartStation;
            this.lci_PickStartStation.Location = new System.Drawing.Point(305, 275);
            this.lci_PickStartStation.MaxSize = new System.Drawing.Size(33, 28);
            this.lci_PickStartStation.MinSize = new System.Drawing.Size(33, 28);
            this.lci_PickStartStation.Name = "lci_PickStartStation";
            this.lci_PickStartStation.Size = new System.Drawing.Size(33, 28);
            this.lci_PickStartStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_PickStartStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_PickStartStation.TextVisible = false;
            // 
            // lci_PickEndStation
            // 
            this.lci_PickEndStation.Control = this.but_PickEndStation;
            this.lci_PickEndStation.Location = new System.Drawing.Point(305, 303);
            this.lci_PickEndStation.MaxSize = new System.Drawing.Size(33, 28);
            this.lci_PickEndStation.MinSize = new System.Drawing.Size(33, 28);
            this.lci_PickEndStation.Name = "lci_PickEndStation";
            this.lci_PickEndStation.Size = new System.Drawing.Size(33, 28);
            this.lci_PickEndStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_PickEndStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_PickEndStation.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.but_InsertPoint;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(85, 29);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(145, 29);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lci_butSinglePointPick
            // 
            this.lci_butSinglePointPick.Control = this.but_SinglePointPick;
            this.lci_butSinglePointPick.Location = new System.Drawing.Point(272, 190);
            this.lci_butSinglePointPick.MaxSize = new System.Drawing.Size(33, 29);
            this.lci_butSinglePointPick.MinSize = new System.Drawing.Size(33, 29);
            this.lci_butSinglePointPick.Name = "lci_butSinglePointPick";
            this.lci_butSinglePointPick.Size = new System.Drawing.Size(33, 29);
            this.lci_butSinglePointPick.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_butSinglePointPick.TextSize = new System.Drawing.Size(0, 0);
            this.lci_butSinglePointPick.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.but_ClearSelectedMacroPoints;
            this.layoutControlItem4.Location = new System.Drawing.Point(305, 190);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(33, 29);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(33, 29);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(33, 29);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // lci_PickMacroPoints
            // 
            this.lci_PickMacroPoints.Control = this.but_PickMacroPoints;
            this.lci_PickMacroPoints.Location = new System.Drawing.Point(145, 190);
            this.lci_PickMacroPoints.MaxSize = new System.Drawing.Size(0, 29);
            this.lci_PickMacroPoints.MinSize = new System.Drawing.Size(125, 29);
            this.lci_PickMacroPoints.Name = "lci_PickMacroPoints";
            this.lci_PickMacroPoints.Size = new System.Drawing.Size(127, 29);
            this.lci_PickMacroPoints.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_PickMacroPoints.TextSize = new System.Drawing.Size(0, 0);
            this.lci_PickMacroPoints.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_Abbrechen;
            this.layoutControlItem2.Location = new System.Drawing.Point(169, 358);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(71, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(169, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new System.Drawing.Point(8, 35);
            this.graphicControl2D1.Margin = new System.Windows.Forms.Padding(5);
            this.graphicControl2D1.Name = "graphicControl2D1";
            this.graphicControl2D1.Size = new System.Drawing.Size(336, 160);
            this.graphicControl2D1.TabIndex = 18;
            // 
            // lci_2Dgraphic
            // 
            this.lci_2Dgraphic.Control = this.graphicControl2D1;
            this.lci_2Dgraphic.Location = new System.Drawing.Point(0, 28);
            this.lci_2Dgraphic.MinSize = new System.Drawing.Size(6, 1);
            this.lci_2Dgraphic.Name = "lci_2Dgraphic";
            this.lci_2Dgraphic.Size = new System.Drawing.Size(338, 162);
            this.lci_2Dgraphic.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_2Dgraphic.TextSize = new System.Drawing.Size(0, 0);
            this.lci_2Dgraphic.TextVisible = false;
            // 
            // xctrlLinienAusMakroErzeugen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "xctrlLinienAusMakroErzeugen";
            this.Size = new System.Drawing.Size(352, 659);
            this.Load += new System.EventHandler(this.xctrlLinienAusMakroErzeugen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StartStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinegroupAddTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LineGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BaseLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_MacroSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_LineFromMacro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MacroSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MacroSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BaseLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_LineGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SelectLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_LinegroupAddTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PickStartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PickEndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butSinglePointPick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PickMacroPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_2Dgraphic)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_LineFromMacro;
        private DevExpress.XtraEditors.SimpleButton but_MacroSearch;
        private DevExpress.XtraEditors.ComboBoxEdit combo_MacroSelection;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lci_MacroSelection;
        private DevExpress.XtraLayout.LayoutControlItem lci_MacroSearch;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_BaseLine;
        private DevExpress.XtraLayout.LayoutControlItem lci_BaseLine;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LineGroup;
        private DevExpress.XtraLayout.LayoutControlItem lci_LineGroups;
        private DevExpress.XtraEditors.SimpleButton but_Abbrechen;
        private DevExpress.XtraEditors.SimpleButton but_Anwenden;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton but_SelectLine;
        private DevExpress.XtraLayout.LayoutControlItem lci_SelectLine;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LinegroupAddTo;
        private DevExpress.XtraLayout.LayoutControlItem lci_LinegroupAddTo;
        private DevExpress.XtraEditors.TextEdit txt_StartStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_StartStation;
        private DevExpress.XtraEditors.TextEdit txt_EndStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_EndStation;
        private DevExpress.XtraEditors.SimpleButton but_PickEndStation;
        private DevExpress.XtraEditors.SimpleButton but_PickStartStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_PickStartStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_PickEndStation;
        private lorlaZa.graphicControl2D graphicControl2D1;
        private DevExpress.XtraLayout.LayoutControlItem lci_2Dgraphic;
        private DevExpress.XtraEditors.SimpleButton but_PickMacroPoints;
        private DevExpress.XtraLayout.LayoutControlItem lci_PickMacroPoints;
        private DevExpress.XtraEditors.SimpleButton but_InsertPoint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton but_SinglePointPick;
        private DevExpress.XtraLayout.LayoutControlItem lci_butSinglePointPick;
        private DevExpress.XtraEditors.SimpleButton but_ClearSelectedMacroPoints;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
