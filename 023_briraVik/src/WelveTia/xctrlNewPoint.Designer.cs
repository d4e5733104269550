namespace WelveTia
{
    partial class xctrlNewPoint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlNewPoint));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditY = new DevExpress.XtraEditors.TextEdit();
            this.textEditX = new DevExpress.XtraEditors.TextEdit();
            this.checkEditRelativ = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPickElevRef = new DevExpress.XtraEditors.SimpleButton();
            this.textEditRefPointElev = new DevExpress.XtraEditors.TextEdit();
            this.textEditValue = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditConstrType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonPickPosRef = new DevExpress.XtraEditors.SimpleButton();
            this.textEditRefpointPos = new DevExpress.XtraEditors.TextEdit();
            this.checkEditAbsolut = new DevExpress.XtraEditors.CheckEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonPickText = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPickPos = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroupNewPoint = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupHight = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditConstrType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonPickText = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditRefPointElev = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickElevRef = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupPoint = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkEditFixed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditRefpointPos = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickPosRef = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickPos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditX = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditY = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRelativ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefPointElev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditConstrType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefpointPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAbsolut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNewPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditConstrType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefPointElev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickElevRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefpointPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickPosRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEditY);
            this.layoutControl1.Controls.Add(this.textEditX);
            this.layoutControl1.Controls.Add(this.checkEditRelativ);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.simpleButtonPickElevRef);
            this.layoutControl1.Controls.Add(this.textEditRefPointElev);
            this.layoutControl1.Controls.Add(this.textEditValue);
            this.layoutControl1.Controls.Add(this.comboBoxEditConstrType);
            this.layoutControl1.Controls.Add(this.simpleButtonPickPosRef);
            this.layoutControl1.Controls.Add(this.textEditRefpointPos);
            this.layoutControl1.Controls.Add(this.checkEditAbsolut);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.simpleButtonPickText);
            this.layoutControl1.Controls.Add(this.simpleButtonPickPos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(624, 381, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroupNewPoint;
            this.layoutControl1.Size = new System.Drawing.Size(381, 729);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditY
            // 
            this.textEditY.Location = new System.Drawing.Point(115, 165);
            this.textEditY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditY.Name = "textEditY";
            this.textEditY.Properties.AutoHeight = false;
            this.textEditY.Size = new System.Drawing.Size(215, 30);
            this.textEditY.StyleController = this.layoutControl1;
            this.textEditY.TabIndex = 20;
            this.textEditY.EditValueChanged += new System.EventHandler(this.refresh);
            // 
            // textEditX
            // 
            this.textEditX.Location = new System.Drawing.Point(115, 125);
            this.textEditX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditX.Name = "textEditX";
            this.textEditX.Properties.AutoHeight = false;
            this.textEditX.Size = new System.Drawing.Size(215, 36);
            this.textEditX.StyleController = this.layoutControl1;
            this.textEditX.TabIndex = 19;
            this.textEditX.EditValueChanged += new System.EventHandler(this.refresh);
            // 
            // checkEditRelativ
            // 
            this.checkEditRelativ.Location = new System.Drawing.Point(181, 65);
            this.checkEditRelativ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditRelativ.Name = "checkEditRelativ";
            this.checkEditRelativ.Properties.Caption = "";
            this.checkEditRelativ.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkEditRelativ.Size = new System.Drawing.Size(149, 24);
            this.checkEditRelativ.StyleController = this.layoutControl1;
            this.checkEditRelativ.TabIndex = 18;
            this.checkEditRelativ.CheckedChanged += new System.EventHandler(this.checkEditRelativ_CheckedChanged);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(2, 336);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(377, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 17;
            this.simpleButtonOK.Text = "";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonPickElevRef
            // 
            this.simpleButtonPickElevRef.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPickElevRef.ImageOptions.Image")));
            this.simpleButtonPickElevRef.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonPickElevRef.Location = new System.Drawing.Point(333, 299);
            this.simpleButtonPickElevRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickElevRef.Name = "simpleButtonPickElevRef";
            this.simpleButtonPickElevRef.Size = new System.Drawing.Size(40, 28);
            this.simpleButtonPickElevRef.StyleController = this.layoutControl1;
            this.simpleButtonPickElevRef.TabIndex = 16;
            this.simpleButtonPickElevRef.ToolTip = "";
            this.simpleButtonPickElevRef.Click += new System.EventHandler(this.simpleButtonPickElevRef_Click);
            // 
            // textEditRefPointElev
            // 
            this.textEditRefPointElev.Location = new System.Drawing.Point(115, 299);
            this.textEditRefPointElev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditRefPointElev.Name = "textEditRefPointElev";
            this.textEditRefPointElev.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.textEditRefPointElev.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditRefPointElev.Properties.AutoHeight = false;
            this.textEditRefPointElev.Properties.ReadOnly = true;
            this.textEditRefPointElev.Size = new System.Drawing.Size(214, 28);
            this.textEditRefPointElev.StyleController = this.layoutControl1;
            this.textEditRefPointElev.TabIndex = 15;
            // 
            // textEditValue
            // 
            this.textEditValue.Location = new System.Drawing.Point(170, 266);
            this.textEditValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditValue.Name = "textEditValue";
            this.textEditValue.Properties.AutoHeight = false;
            this.textEditValue.Size = new System.Drawing.Size(159, 27);
            this.textEditValue.StyleController = this.layoutControl1;
            this.textEditValue.TabIndex = 13;
            // 
            // comboBoxEditConstrType
            // 
            this.comboBoxEditConstrType.Location = new System.Drawing.Point(8, 266);
            this.comboBoxEditConstrType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditConstrType.Name = "comboBoxEditConstrType";
            this.comboBoxEditConstrType.Properties.AutoHeight = false;
            this.comboBoxEditConstrType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditConstrType.Properties.Items.AddRange(new object[] {
            TorlaVia.Languages.property._Instance.slopeQestion,
            TorlaVia.Languages.property._Instance.offsetToReferenzQestion,
            TorlaVia.Languages.property._Instance.absoluteElevQuestion});
            this.comboBoxEditConstrType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditConstrType.Size = new System.Drawing.Size(158, 27);
            this.comboBoxEditConstrType.StyleController = this.layoutControl1;
            this.comboBoxEditConstrType.TabIndex = 12;
            this.comboBoxEditConstrType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditConstrType_SelectedIndexChanged);
            // 
            // simpleButtonPickPosRef
            // 
            this.simpleButtonPickPosRef.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPickPosRef.ImageOptions.Image")));
            this.simpleButtonPickPosRef.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonPickPosRef.Location = new System.Drawing.Point(334, 93);
            this.simpleButtonPickPosRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickPosRef.Name = "simpleButtonPickPosRef";
            this.simpleButtonPickPosRef.Size = new System.Drawing.Size(39, 28);
            this.simpleButtonPickPosRef.StyleController = this.layoutControl1;
            this.simpleButtonPickPosRef.TabIndex = 9;
            this.simpleButtonPickPosRef.ToolTip = "";
            this.simpleButtonPickPosRef.Click += new System.EventHandler(this.simpleButtonPickPosRef_Click);
            // 
            // textEditRefpointPos
            // 
            this.textEditRefpointPos.Location = new System.Drawing.Point(115, 93);
            this.textEditRefpointPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditRefpointPos.Name = "textEditRefpointPos";
            this.textEditRefpointPos.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.textEditRefpointPos.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditRefpointPos.Properties.AutoHeight = false;
            this.textEditRefpointPos.Properties.ReadOnly = true;
            this.textEditRefpointPos.Size = new System.Drawing.Size(215, 28);
            this.textEditRefpointPos.StyleController = this.layoutControl1;
            this.textEditRefpointPos.TabIndex = 8;
            // 
            // checkEditAbsolut
            // 
            this.checkEditAbsolut.Location = new System.Drawing.Point(8, 65);
            this.checkEditAbsolut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditAbsolut.Name = "checkEditAbsolut";
            this.checkEditAbsolut.Properties.Caption = "";
            this.checkEditAbsolut.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkEditAbsolut.Size = new System.Drawing.Size(169, 24);
            this.checkEditAbsolut.StyleController = this.layoutControl1;
            this.checkEditAbsolut.TabIndex = 5;
            this.checkEditAbsolut.ToolTip = "";
            this.checkEditAbsolut.CheckedChanged += new System.EventHandler(this.checkEditAbsolut_CheckedChanged);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(115, 33);
            this.textEditName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEditName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditName.Properties.AutoHeight = false;
            this.textEditName.Size = new System.Drawing.Size(258, 28);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // simpleButtonPickText
            // 
            this.simpleButtonPickText.Location = new System.Drawing.Point(333, 267);
            this.simpleButtonPickText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickText.Name = "simpleButtonPickText";
            this.simpleButtonPickText.Size = new System.Drawing.Size(40, 28);
            this.simpleButtonPickText.StyleController = this.layoutControl1;
            this.simpleButtonPickText.TabIndex = 14;
            this.simpleButtonPickText.ToolTip = "";
            this.simpleButtonPickText.Click += new System.EventHandler(this.simpleButtonPickText_Click);
            // 
            // simpleButtonPickPos
            // 
            this.simpleButtonPickPos.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPickPos.ImageOptions.Image")));
            this.simpleButtonPickPos.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonPickPos.Location = new System.Drawing.Point(334, 125);
            this.simpleButtonPickPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickPos.Name = "simpleButtonPickPos";
            this.simpleButtonPickPos.Size = new System.Drawing.Size(39, 70);
            this.simpleButtonPickPos.StyleController = this.layoutControl1;
            this.simpleButtonPickPos.TabIndex = 7;
            this.simpleButtonPickPos.ToolTip = "";
            this.simpleButtonPickPos.Click += new System.EventHandler(this.simpleButtonPickPos_Click);
            // 
            // layoutControlGroupNewPoint
            // 
            this.layoutControlGroupNewPoint.CustomizationFormText = "";
            this.layoutControlGroupNewPoint.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupNewPoint.GroupBordersVisible = false;
            this.layoutControlGroupNewPoint.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_simpleButtonOK,
            this.layoutControlGroupHight,
            this.layoutControlGroupPoint,
            this.emptySpaceItem4,
            this.emptySpaceItem1});
            this.layoutControlGroupNewPoint.Name = "layoutControlGroupNewPoint";
            this.layoutControlGroupNewPoint.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupNewPoint.Size = new System.Drawing.Size(381, 729);
            this.layoutControlGroupNewPoint.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 334);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(381, 31);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // layoutControlGroupHight
            // 
            this.layoutControlGroupHight.CustomizationFormText = "";
            this.layoutControlGroupHight.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditConstrType,
            this.lc_textEditValue,
            this.emptySpaceItem3,
            this.lc_simpleButtonPickText,
            this.lc_textEditRefPointElev,
            this.lc_simpleButtonPickElevRef});
            this.layoutControlGroupHight.Location = new System.Drawing.Point(0, 214);
            this.layoutControlGroupHight.Name = "layoutControlGroupHight";
            this.layoutControlGroupHight.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 2, 2);
            this.layoutControlGroupHight.Size = new System.Drawing.Size(381, 120);
            this.layoutControlGroupHight.Text = "";
            // 
            // lc_comboBoxEditConstrType
            // 
            this.lc_comboBoxEditConstrType.Control = this.comboBoxEditConstrType;
            this.lc_comboBoxEditConstrType.CustomizationFormText = "";
            this.lc_comboBoxEditConstrType.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditConstrType.MaxSize = new System.Drawing.Size(0, 50);
            this.lc_comboBoxEditConstrType.MinSize = new System.Drawing.Size(108, 50);
            this.lc_comboBoxEditConstrType.Name = "lc_comboBoxEditConstrType";
            this.lc_comboBoxEditConstrType.Size = new System.Drawing.Size(162, 52);
            this.lc_comboBoxEditConstrType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditConstrType.Text = "";
            this.lc_comboBoxEditConstrType.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_comboBoxEditConstrType.TextSize = new System.Drawing.Size(104, 16);
            // 
            // lc_textEditValue
            // 
            this.lc_textEditValue.Control = this.textEditValue;
            this.lc_textEditValue.CustomizationFormText = "layoutControlItem1";
            this.lc_textEditValue.Location = new System.Drawing.Point(162, 0);
            this.lc_textEditValue.MaxSize = new System.Drawing.Size(0, 50);
            this.lc_textEditValue.MinSize = new System.Drawing.Size(108, 50);
            this.lc_textEditValue.Name = "lc_textEditValue";
            this.lc_textEditValue.Size = new System.Drawing.Size(163, 52);
            this.lc_textEditValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditValue.Text = "";
            this.lc_textEditValue.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_textEditValue.TextSize = new System.Drawing.Size(104, 16);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(325, 0);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(44, 20);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(44, 20);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(44, 20);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonPickText
            // 
            this.lc_simpleButtonPickText.Control = this.simpleButtonPickText;
            this.lc_simpleButtonPickText.CustomizationFormText = "lc_simpleButtonPickText";
            this.lc_simpleButtonPickText.Location = new System.Drawing.Point(325, 20);
            this.lc_simpleButtonPickText.MaxSize = new System.Drawing.Size(44, 32);
            this.lc_simpleButtonPickText.MinSize = new System.Drawing.Size(44, 32);
            this.lc_simpleButtonPickText.Name = "lc_simpleButtonPickText";
            this.lc_simpleButtonPickText.Size = new System.Drawing.Size(44, 32);
            this.lc_simpleButtonPickText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickText.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickText.TextVisible = false;
            // 
            // lc_textEditRefPointElev
            // 
            this.lc_textEditRefPointElev.Control = this.textEditRefPointElev;
            this.lc_textEditRefPointElev.CustomizationFormText = "lc_textEditRefPointElev";
            this.lc_textEditRefPointElev.Location = new System.Drawing.Point(0, 52);
            this.lc_textEditRefPointElev.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_textEditRefPointElev.MinSize = new System.Drawing.Size(171, 32);
            this.lc_textEditRefPointElev.Name = "lc_textEditRefPointElev";
            this.lc_textEditRefPointElev.Size = new System.Drawing.Size(325, 32);
            this.lc_textEditRefPointElev.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditRefPointElev.Text = "";
            this.lc_textEditRefPointElev.TextSize = new System.Drawing.Size(104, 16);
            // 
            // lc_simpleButtonPickElevRef
            // 
            this.lc_simpleButtonPickElevRef.Control = this.simpleButtonPickElevRef;
            this.lc_simpleButtonPickElevRef.CustomizationFormText = "";
            this.lc_simpleButtonPickElevRef.Location = new System.Drawing.Point(325, 52);
            this.lc_simpleButtonPickElevRef.MaxSize = new System.Drawing.Size(44, 32);
            this.lc_simpleButtonPickElevRef.MinSize = new System.Drawing.Size(44, 32);
            this.lc_simpleButtonPickElevRef.Name = "lc_simpleButtonPickElevRef";
            this.lc_simpleButtonPickElevRef.Size = new System.Drawing.Size(44, 32);
            this.lc_simpleButtonPickElevRef.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickElevRef.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickElevRef.TextVisible = false;
            // 
            // layoutControlGroupPoint
            // 
            this.layoutControlGroupPoint.CustomizationFormText = "";
            this.layoutControlGroupPoint.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkEditFixed,
            this.lc_textEditName,
            this.lc_textEditRefpointPos,
            this.lc_simpleButtonPickPosRef,
            this.lc_simpleButtonPickPos,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.lc_textEditX,
            this.lc_textEditY});
            this.layoutControlGroupPoint.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPoint.Name = "layoutControlGroupPoint";
            this.layoutControlGroupPoint.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 2, 2);
            this.layoutControlGroupPoint.Size = new System.Drawing.Size(381, 202);
            this.layoutControlGroupPoint.Text = "";
            // 
            // lc_checkEditFixed
            // 
            this.lc_checkEditFixed.Control = this.checkEditAbsolut;
            this.lc_checkEditFixed.CustomizationFormText = "lc_checkEditFixed";
            this.lc_checkEditFixed.Location = new System.Drawing.Point(0, 32);
            this.lc_checkEditFixed.MinSize = new System.Drawing.Size(84, 28);
            this.lc_checkEditFixed.Name = "lc_checkEditFixed";
            this.lc_checkEditFixed.Size = new System.Drawing.Size(173, 28);
            this.lc_checkEditFixed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditFixed.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditFixed.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_textEditName.MinSize = new System.Drawing.Size(169, 32);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(369, 32);
            this.lc_textEditName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditName.Text = "";
            this.lc_textEditName.TextSize = new System.Drawing.Size(104, 16);
            // 
            // lc_textEditRefpointPos
            // 
            this.lc_textEditRefpointPos.Control = this.textEditRefpointPos;
            this.lc_textEditRefpointPos.CustomizationFormText = "";
            this.lc_textEditRefpointPos.Location = new System.Drawing.Point(0, 60);
            this.lc_textEditRefpointPos.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_textEditRefpointPos.MinSize = new System.Drawing.Size(169, 32);
            this.lc_textEditRefpointPos.Name = "lc_textEditRefpointPos";
            this.lc_textEditRefpointPos.Size = new System.Drawing.Size(326, 32);
            this.lc_textEditRefpointPos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditRefpointPos.Text = "";
            this.lc_textEditRefpointPos.TextSize = new System.Drawing.Size(104, 16);
            // 
            // lc_simpleButtonPickPosRef
            // 
            this.lc_simpleButtonPickPosRef.Control = this.simpleButtonPickPosRef;
            this.lc_simpleButtonPickPosRef.CustomizationFormText = "layoutControlItem1";
            this.lc_simpleButtonPickPosRef.Location = new System.Drawing.Point(326, 60);
            this.lc_simpleButtonPickPosRef.MinSize = new System.Drawing.Size(34, 32);
            this.lc_simpleButtonPickPosRef.Name = "lc_simpleButtonPickPosRef";
            this.lc_simpleButtonPickPosRef.Size = new System.Drawing.Size(43, 32);
            this.lc_simpleButtonPickPosRef.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickPosRef.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickPosRef.TextVisible = false;
            // 
            // lc_simpleButtonPickPos
            // 
            this.lc_simpleButtonPickPos.Control = this.simpleButtonPickPos;
            this.lc_simpleButtonPickPos.CustomizationFormText = "lc_simpleButtonPickPos";
            this.lc_simpleButtonPickPos.Location = new System.Drawing.Point(326, 92);
            this.lc_simpleButtonPickPos.MinSize = new System.Drawing.Size(26, 31);
            this.lc_simpleButtonPickPos.Name = "lc_simpleButtonPickPos";
            this.lc_simpleButtonPickPos.Size = new System.Drawing.Size(43, 74);
            this.lc_simpleButtonPickPos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickPos.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickPos.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEditRelativ;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(173, 32);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(153, 28);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_textEditX
            // 
            this.lc_textEditX.Control = this.textEditX;
            this.lc_textEditX.CustomizationFormText = "";
            this.lc_textEditX.Location = new System.Drawing.Point(0, 92);
            this.lc_textEditX.MinSize = new System.Drawing.Size(170, 30);
            this.lc_textEditX.Name = "lc_textEditX";
            this.lc_textEditX.Size = new System.Drawing.Size(326, 40);
            this.lc_textEditX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditX.Text = "";
            this.lc_textEditX.TextSize = new System.Drawing.Size(104, 16);
            // 
            // lc_textEditY
            // 
            this.lc_textEditY.Control = this.textEditY;
            this.lc_textEditY.CustomizationFormText = "";
            this.lc_textEditY.Location = new System.Drawing.Point(0, 132);
            this.lc_textEditY.Name = "lc_textEditY";
            this.lc_textEditY.Size = new System.Drawing.Size(326, 34);
            this.lc_textEditY.Text = "";
            this.lc_textEditY.TextSize = new System.Drawing.Size(104, 16);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 202);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(381, 12);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 365);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(381, 364);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(326, 32);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(43, 28);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlNewPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlNewPoint";
            this.Size = new System.Drawing.Size(381, 729);
            this.Load += new System.EventHandler(this.xctrlNewPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRelativ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefPointElev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditConstrType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefpointPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAbsolut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNewPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditConstrType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefPointElev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickElevRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefpointPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickPosRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupNewPoint;
        private DevExpress.XtraEditors.TextEdit textEditRefpointPos;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickPos;
        private DevExpress.XtraEditors.CheckEdit checkEditAbsolut;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditFixed;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickPos;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditRefpointPos;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickPosRef;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickPosRef;
        private DevExpress.XtraEditors.TextEdit textEditValue;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditConstrType;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditConstrType;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditValue;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickText;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickText;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickElevRef;
        private DevExpress.XtraEditors.TextEdit textEditRefPointElev;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditRefPointElev;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickElevRef;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHight;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPoint;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditRelativ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEditY;
        private DevExpress.XtraEditors.TextEdit textEditX;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditX;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditY;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
