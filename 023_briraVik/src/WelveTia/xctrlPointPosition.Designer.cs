namespace WelveTia
{
    partial class xctrlPointPosition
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlGON = new DevExpress.XtraEditors.LabelControl();
            this.textEditStation = new DevExpress.XtraEditors.TextEdit();
            this.textEditAbstand = new DevExpress.XtraEditors.TextEdit();
            this.textEditWinkel = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonSelectPoint = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditY = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonPick = new DevExpress.XtraEditors.SimpleButton();
            this.textEditX = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonRefPoint3 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditRefPoint3 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonRefPoint2 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditRefPoint2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditRefPoint1 = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditPositionType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonRefPoint1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditPointName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonShowChildren = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroupPosition = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditPointName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonShowChildren = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditPositionType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditRefPoint1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditRefPoint2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonRefPoint1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonRefPoint2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditRefPoint3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonRefPoint3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditX = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPick = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditY = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonSelectPoint = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditWinkel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlGON = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWinkel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefPoint3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefPoint2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefPoint1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPositionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPointName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPointName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonShowChildren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPositionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefPoint2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonRefPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonRefPoint2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefPoint3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonRefPoint3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSelectPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditWinkel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlGON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControlGON);
            this.layoutControl1.Controls.Add(this.textEditStation);
            this.layoutControl1.Controls.Add(this.textEditAbstand);
            this.layoutControl1.Controls.Add(this.textEditWinkel);
            this.layoutControl1.Controls.Add(this.simpleButtonSelectPoint);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditY);
            this.layoutControl1.Controls.Add(this.simpleButtonPick);
            this.layoutControl1.Controls.Add(this.textEditX);
            this.layoutControl1.Controls.Add(this.simpleButtonRefPoint3);
            this.layoutControl1.Controls.Add(this.textEditRefPoint3);
            this.layoutControl1.Controls.Add(this.simpleButtonRefPoint2);
            this.layoutControl1.Controls.Add(this.textEditRefPoint2);
            this.layoutControl1.Controls.Add(this.textEditRefPoint1);
            this.layoutControl1.Controls.Add(this.comboBoxEditPositionType);
            this.layoutControl1.Controls.Add(this.simpleButtonRefPoint1);
            this.layoutControl1.Controls.Add(this.textEditPointName);
            this.layoutControl1.Controls.Add(this.simpleButtonShowChildren);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(993, -1110, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroupPosition;
            this.layoutControl1.Size = new System.Drawing.Size(381, 342);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControlGON
            // 
            this.labelControlGON.Location = new System.Drawing.Point(339, 218);
            this.labelControlGON.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControlGON.Name = "labelControlGON";
            this.labelControlGON.Size = new System.Drawing.Size(40, 22);
            this.labelControlGON.StyleController = this.layoutControl1;
            this.labelControlGON.TabIndex = 24;
            // 
            // textEditStation
            // 
            this.textEditStation.Location = new System.Drawing.Point(106, 270);
            this.textEditStation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditStation.Name = "textEditStation";
            this.textEditStation.Size = new System.Drawing.Size(273, 22);
            this.textEditStation.StyleController = this.layoutControl1;
            this.textEditStation.TabIndex = 23;
            this.textEditStation.EditValueChanged += new System.EventHandler(this.refresh);
            // 
            // textEditAbstand
            // 
            this.textEditAbstand.Location = new System.Drawing.Point(106, 244);
            this.textEditAbstand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditAbstand.Name = "textEditAbstand";
            this.textEditAbstand.Size = new System.Drawing.Size(273, 22);
            this.textEditAbstand.StyleController = this.layoutControl1;
            this.textEditAbstand.TabIndex = 22;
            this.textEditAbstand.EditValueChanged += new System.EventHandler(this.refresh);
            // 
            // textEditWinkel
            // 
            this.textEditWinkel.Location = new System.Drawing.Point(106, 218);
            this.textEditWinkel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditWinkel.Name = "textEditWinkel";
            this.textEditWinkel.Size = new System.Drawing.Size(229, 22);
            this.textEditWinkel.StyleController = this.layoutControl1;
            this.textEditWinkel.TabIndex = 21;
            this.textEditWinkel.EditValueChanged += new System.EventHandler(this.refresh);
            // 
            // simpleButtonSelectPoint
            // 
            this.simpleButtonSelectPoint.Location = new System.Drawing.Point(321, 2);
            this.simpleButtonSelectPoint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonSelectPoint.MinimumSize = new System.Drawing.Size(27, 27);
            this.simpleButtonSelectPoint.Name = "simpleButtonSelectPoint";
            this.simpleButtonSelectPoint.Size = new System.Drawing.Size(27, 28);
            this.simpleButtonSelectPoint.StyleController = this.layoutControl1;
            this.simpleButtonSelectPoint.TabIndex = 20;
            this.simpleButtonSelectPoint.Click += new System.EventHandler(this.simpleButtonSelectPoint_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(2, 313);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(377, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 16;
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditY
            // 
            this.textEditY.Location = new System.Drawing.Point(106, 192);
            this.textEditY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditY.Name = "textEditY";
            this.textEditY.Size = new System.Drawing.Size(273, 22);
            this.textEditY.StyleController = this.layoutControl1;
            this.textEditY.TabIndex = 15;
            this.textEditY.EditValueChanged += new System.EventHandler(this.refresh);
            // 
            // simpleButtonPick
            // 
            this.simpleButtonPick.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonPick.Location = new System.Drawing.Point(352, 162);
            this.simpleButtonPick.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPick.Name = "simpleButtonPick";
            this.simpleButtonPick.Size = new System.Drawing.Size(27, 26);
            this.simpleButtonPick.StyleController = this.layoutControl1;
            this.simpleButtonPick.TabIndex = 14;
            this.simpleButtonPick.Click += new System.EventHandler(this.simpleButtonPick_Click);
            // 
            // textEditX
            // 
            this.textEditX.Location = new System.Drawing.Point(106, 162);
            this.textEditX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditX.Name = "textEditX";
            this.textEditX.Properties.AutoHeight = false;
            this.textEditX.Size = new System.Drawing.Size(242, 26);
            this.textEditX.StyleController = this.layoutControl1;
            this.textEditX.TabIndex = 13;
            this.textEditX.EditValueChanged += new System.EventHandler(this.refresh);
            // 
            // simpleButtonRefPoint3
            // 
            this.simpleButtonRefPoint3.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonRefPoint3.Location = new System.Drawing.Point(352, 130);
            this.simpleButtonRefPoint3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonRefPoint3.Name = "simpleButtonRefPoint3";
            this.simpleButtonRefPoint3.Size = new System.Drawing.Size(27, 28);
            this.simpleButtonRefPoint3.StyleController = this.layoutControl1;
            this.simpleButtonRefPoint3.TabIndex = 12;
            this.simpleButtonRefPoint3.Click += new System.EventHandler(this.simpleButtonRefPoint3_Click);
            // 
            // textEditRefPoint3
            // 
            this.textEditRefPoint3.Location = new System.Drawing.Point(106, 130);
            this.textEditRefPoint3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditRefPoint3.Name = "textEditRefPoint3";
            this.textEditRefPoint3.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.textEditRefPoint3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditRefPoint3.Properties.AutoHeight = false;
            this.textEditRefPoint3.Properties.ReadOnly = true;
            this.textEditRefPoint3.Size = new System.Drawing.Size(242, 28);
            this.textEditRefPoint3.StyleController = this.layoutControl1;
            this.textEditRefPoint3.TabIndex = 11;
            // 
            // simpleButtonRefPoint2
            // 
            this.simpleButtonRefPoint2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonRefPoint2.Location = new System.Drawing.Point(352, 98);
            this.simpleButtonRefPoint2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonRefPoint2.Name = "simpleButtonRefPoint2";
            this.simpleButtonRefPoint2.Size = new System.Drawing.Size(27, 28);
            this.simpleButtonRefPoint2.StyleController = this.layoutControl1;
            this.simpleButtonRefPoint2.TabIndex = 10;
            this.simpleButtonRefPoint2.Click += new System.EventHandler(this.simpleButtonRefPoint2_Click);
            // 
            // textEditRefPoint2
            // 
            this.textEditRefPoint2.Location = new System.Drawing.Point(106, 98);
            this.textEditRefPoint2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditRefPoint2.Name = "textEditRefPoint2";
            this.textEditRefPoint2.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.textEditRefPoint2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditRefPoint2.Properties.AutoHeight = false;
            this.textEditRefPoint2.Properties.ReadOnly = true;
            this.textEditRefPoint2.Size = new System.Drawing.Size(242, 28);
            this.textEditRefPoint2.StyleController = this.layoutControl1;
            this.textEditRefPoint2.TabIndex = 8;
            // 
            // textEditRefPoint1
            // 
            this.textEditRefPoint1.Location = new System.Drawing.Point(106, 66);
            this.textEditRefPoint1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditRefPoint1.Name = "textEditRefPoint1";
            this.textEditRefPoint1.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.textEditRefPoint1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditRefPoint1.Properties.AutoHeight = false;
            this.textEditRefPoint1.Properties.ReadOnly = true;
            this.textEditRefPoint1.Size = new System.Drawing.Size(242, 28);
            this.textEditRefPoint1.StyleController = this.layoutControl1;
            this.textEditRefPoint1.TabIndex = 7;
            // 
            // comboBoxEditPositionType
            // 
            this.comboBoxEditPositionType.Location = new System.Drawing.Point(106, 34);
            this.comboBoxEditPositionType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditPositionType.Name = "comboBoxEditPositionType";
            this.comboBoxEditPositionType.Properties.AutoHeight = false;
            this.comboBoxEditPositionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPositionType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPositionType.Size = new System.Drawing.Size(273, 28);
            this.comboBoxEditPositionType.StyleController = this.layoutControl1;
            this.comboBoxEditPositionType.TabIndex = 6;
            this.comboBoxEditPositionType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPositionType_SelectedIndexChanged);
            // 
            // simpleButtonRefPoint1
            // 
            this.simpleButtonRefPoint1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonRefPoint1.Location = new System.Drawing.Point(352, 66);
            this.simpleButtonRefPoint1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonRefPoint1.Name = "simpleButtonRefPoint1";
            this.simpleButtonRefPoint1.Size = new System.Drawing.Size(27, 28);
            this.simpleButtonRefPoint1.StyleController = this.layoutControl1;
            this.simpleButtonRefPoint1.TabIndex = 9;
            this.simpleButtonRefPoint1.Click += new System.EventHandler(this.simpleButtonRefPoint1_Click);
            // 
            // textEditPointName
            // 
            this.textEditPointName.Location = new System.Drawing.Point(106, 2);
            this.textEditPointName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditPointName.Name = "textEditPointName";
            this.textEditPointName.Properties.AutoHeight = false;
            this.textEditPointName.Size = new System.Drawing.Size(211, 28);
            this.textEditPointName.StyleController = this.layoutControl1;
            this.textEditPointName.TabIndex = 4;
            // 
            // simpleButtonShowChildren
            // 
            this.simpleButtonShowChildren.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonShowChildren.Location = new System.Drawing.Point(352, 2);
            this.simpleButtonShowChildren.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonShowChildren.Name = "simpleButtonShowChildren";
            this.simpleButtonShowChildren.Size = new System.Drawing.Size(27, 28);
            this.simpleButtonShowChildren.StyleController = this.layoutControl1;
            this.simpleButtonShowChildren.TabIndex = 5;
            this.simpleButtonShowChildren.Click += new System.EventHandler(this.simpleButtonShowChildren_Click);
            // 
            // layoutControlGroupPosition
            // 
            this.layoutControlGroupPosition.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupPosition.GroupBordersVisible = false;
            this.layoutControlGroupPosition.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditPointName,
            this.lc_simpleButtonShowChildren,
            this.lc_comboBoxEditPositionType,
            this.lc_textEditRefPoint1,
            this.lc_textEditRefPoint2,
            this.lc_simpleButtonRefPoint1,
            this.lc_simpleButtonRefPoint2,
            this.lc_textEditRefPoint3,
            this.lc_simpleButtonRefPoint3,
            this.lc_textEditX,
            this.lc_simpleButtonPick,
            this.lc_textEditY,
            this.lc_simpleButtonOK,
            this.lc_simpleButtonSelectPoint,
            this.lc_textEditWinkel,
            this.lc_textEditAbstand,
            this.lc_textEditStation,
            this.lc_labelControlGON,
            this.emptySpaceItem1});
            this.layoutControlGroupPosition.Name = "layoutControlGroupPosition";
            this.layoutControlGroupPosition.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupPosition.Size = new System.Drawing.Size(381, 342);
            this.layoutControlGroupPosition.TextVisible = false;
            // 
            // lc_textEditPointName
            // 
            this.lc_textEditPointName.Control = this.textEditPointName;
            this.lc_textEditPointName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditPointName.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_textEditPointName.MinSize = new System.Drawing.Size(162, 32);
            this.lc_textEditPointName.Name = "lc_textEditPointName";
            this.lc_textEditPointName.Size = new System.Drawing.Size(319, 32);
            this.lc_textEditPointName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditPointName.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_simpleButtonShowChildren
            // 
            this.lc_simpleButtonShowChildren.Control = this.simpleButtonShowChildren;
            this.lc_simpleButtonShowChildren.Location = new System.Drawing.Point(350, 0);
            this.lc_simpleButtonShowChildren.MaxSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonShowChildren.MinSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonShowChildren.Name = "lc_simpleButtonShowChildren";
            this.lc_simpleButtonShowChildren.Size = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonShowChildren.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonShowChildren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonShowChildren.TextVisible = false;
            // 
            // lc_comboBoxEditPositionType
            // 
            this.lc_comboBoxEditPositionType.Control = this.comboBoxEditPositionType;
            this.lc_comboBoxEditPositionType.Location = new System.Drawing.Point(0, 32);
            this.lc_comboBoxEditPositionType.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_comboBoxEditPositionType.MinSize = new System.Drawing.Size(162, 32);
            this.lc_comboBoxEditPositionType.Name = "lc_comboBoxEditPositionType";
            this.lc_comboBoxEditPositionType.Size = new System.Drawing.Size(381, 32);
            this.lc_comboBoxEditPositionType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditPositionType.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_textEditRefPoint1
            // 
            this.lc_textEditRefPoint1.Control = this.textEditRefPoint1;
            this.lc_textEditRefPoint1.Location = new System.Drawing.Point(0, 64);
            this.lc_textEditRefPoint1.MinSize = new System.Drawing.Size(170, 26);
            this.lc_textEditRefPoint1.Name = "lc_textEditRefPoint1";
            this.lc_textEditRefPoint1.Size = new System.Drawing.Size(350, 32);
            this.lc_textEditRefPoint1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditRefPoint1.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_textEditRefPoint2
            // 
            this.lc_textEditRefPoint2.Control = this.textEditRefPoint2;
            this.lc_textEditRefPoint2.Location = new System.Drawing.Point(0, 96);
            this.lc_textEditRefPoint2.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_textEditRefPoint2.MinSize = new System.Drawing.Size(162, 32);
            this.lc_textEditRefPoint2.Name = "lc_textEditRefPoint2";
            this.lc_textEditRefPoint2.Size = new System.Drawing.Size(350, 32);
            this.lc_textEditRefPoint2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditRefPoint2.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_simpleButtonRefPoint1
            // 
            this.lc_simpleButtonRefPoint1.Control = this.simpleButtonRefPoint1;
            this.lc_simpleButtonRefPoint1.Location = new System.Drawing.Point(350, 64);
            this.lc_simpleButtonRefPoint1.MaxSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonRefPoint1.MinSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonRefPoint1.Name = "lc_simpleButtonRefPoint1";
            this.lc_simpleButtonRefPoint1.Size = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonRefPoint1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonRefPoint1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonRefPoint1.TextVisible = false;
            // 
            // lc_simpleButtonRefPoint2
            // 
            this.lc_simpleButtonRefPoint2.Control = this.simpleButtonRefPoint2;
            this.lc_simpleButtonRefPoint2.Location = new System.Drawing.Point(350, 96);
            this.lc_simpleButtonRefPoint2.MaxSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonRefPoint2.MinSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonRefPoint2.Name = "lc_simpleButtonRefPoint2";
            this.lc_simpleButtonRefPoint2.Size = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonRefPoint2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonRefPoint2.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonRefPoint2.TextVisible = false;
            // 
            // lc_textEditRefPoint3
            // 
            this.lc_textEditRefPoint3.Control = this.textEditRefPoint3;
            this.lc_textEditRefPoint3.Location = new System.Drawing.Point(0, 128);
            this.lc_textEditRefPoint3.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_textEditRefPoint3.MinSize = new System.Drawing.Size(176, 32);
            this.lc_textEditRefPoint3.Name = "lc_textEditRefPoint3";
            this.lc_textEditRefPoint3.Size = new System.Drawing.Size(350, 32);
            this.lc_textEditRefPoint3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditRefPoint3.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_simpleButtonRefPoint3
            // 
            this.lc_simpleButtonRefPoint3.Control = this.simpleButtonRefPoint3;
            this.lc_simpleButtonRefPoint3.Location = new System.Drawing.Point(350, 128);
            this.lc_simpleButtonRefPoint3.MaxSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonRefPoint3.MinSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonRefPoint3.Name = "lc_simpleButtonRefPoint3";
            this.lc_simpleButtonRefPoint3.Size = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonRefPoint3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonRefPoint3.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonRefPoint3.TextVisible = false;
            // 
            // lc_textEditX
            // 
            this.lc_textEditX.Control = this.textEditX;
            this.lc_textEditX.Location = new System.Drawing.Point(0, 160);
            this.lc_textEditX.MinSize = new System.Drawing.Size(170, 26);
            this.lc_textEditX.Name = "lc_textEditX";
            this.lc_textEditX.Size = new System.Drawing.Size(350, 30);
            this.lc_textEditX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditX.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_simpleButtonPick
            // 
            this.lc_simpleButtonPick.Control = this.simpleButtonPick;
            this.lc_simpleButtonPick.Location = new System.Drawing.Point(350, 160);
            this.lc_simpleButtonPick.MaxSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPick.MinSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPick.Name = "lc_simpleButtonPick";
            this.lc_simpleButtonPick.Size = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPick.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPick.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPick.TextVisible = false;
            // 
            // lc_textEditY
            // 
            this.lc_textEditY.Control = this.textEditY;
            this.lc_textEditY.Location = new System.Drawing.Point(0, 190);
            this.lc_textEditY.Name = "lc_textEditY";
            this.lc_textEditY.Size = new System.Drawing.Size(381, 26);
            this.lc_textEditY.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 311);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(381, 31);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonSelectPoint
            // 
            this.lc_simpleButtonSelectPoint.Control = this.simpleButtonSelectPoint;
            this.lc_simpleButtonSelectPoint.Location = new System.Drawing.Point(319, 0);
            this.lc_simpleButtonSelectPoint.MaxSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonSelectPoint.MinSize = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonSelectPoint.Name = "lc_simpleButtonSelectPoint";
            this.lc_simpleButtonSelectPoint.Size = new System.Drawing.Size(31, 32);
            this.lc_simpleButtonSelectPoint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonSelectPoint.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonSelectPoint.TextVisible = false;
            // 
            // lc_textEditWinkel
            // 
            this.lc_textEditWinkel.Control = this.textEditWinkel;
            this.lc_textEditWinkel.Location = new System.Drawing.Point(0, 216);
            this.lc_textEditWinkel.Name = "lc_textEditWinkel";
            this.lc_textEditWinkel.Size = new System.Drawing.Size(337, 26);
            this.lc_textEditWinkel.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_textEditAbstand
            // 
            this.lc_textEditAbstand.Control = this.textEditAbstand;
            this.lc_textEditAbstand.Location = new System.Drawing.Point(0, 242);
            this.lc_textEditAbstand.Name = "lc_textEditAbstand";
            this.lc_textEditAbstand.Size = new System.Drawing.Size(381, 26);
            this.lc_textEditAbstand.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_textEditStation
            // 
            this.lc_textEditStation.Control = this.textEditStation;
            this.lc_textEditStation.Location = new System.Drawing.Point(0, 268);
            this.lc_textEditStation.Name = "lc_textEditStation";
            this.lc_textEditStation.Size = new System.Drawing.Size(381, 26);
            this.lc_textEditStation.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_labelControlGON
            // 
            this.lc_labelControlGON.Control = this.labelControlGON;
            this.lc_labelControlGON.Location = new System.Drawing.Point(337, 216);
            this.lc_labelControlGON.MinSize = new System.Drawing.Size(40, 21);
            this.lc_labelControlGON.Name = "lc_labelControlGON";
            this.lc_labelControlGON.Size = new System.Drawing.Size(44, 26);
            this.lc_labelControlGON.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlGON.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlGON.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 294);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(381, 17);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlPointPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlPointPosition";
            this.Size = new System.Drawing.Size(381, 342);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWinkel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefPoint3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefPoint2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRefPoint1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPositionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPointName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPointName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonShowChildren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPositionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefPoint2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonRefPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonRefPoint2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRefPoint3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonRefPoint3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSelectPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditWinkel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlGON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPosition;
        private DevExpress.XtraEditors.TextEdit textEditRefPoint1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPositionType;
        private DevExpress.XtraEditors.SimpleButton simpleButtonShowChildren;
        private DevExpress.XtraEditors.TextEdit textEditPointName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPointName;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonShowChildren;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditPositionType;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditRefPoint1;
        private DevExpress.XtraEditors.TextEdit textEditRefPoint2;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditRefPoint2;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonRefPoint1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefPoint2;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonRefPoint2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditY;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPick;
        private DevExpress.XtraEditors.TextEdit textEditX;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefPoint3;
        private DevExpress.XtraEditors.TextEdit textEditRefPoint3;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditRefPoint3;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonRefPoint3;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditX;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPick;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditY;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefPoint1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectPoint;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonSelectPoint;
        private DevExpress.XtraEditors.LabelControl labelControlGON;
        private DevExpress.XtraEditors.TextEdit textEditStation;
        private DevExpress.XtraEditors.TextEdit textEditAbstand;
        private DevExpress.XtraEditors.TextEdit textEditWinkel;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditWinkel;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditAbstand;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlGON;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
