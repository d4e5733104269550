namespace WelveTia
{
    partial class xctrlBereichAendern
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPick4Stations = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSlopeMinus = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSlopePlus = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonContinue = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonHeightMinus = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonHeightPlus = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPickStation4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPickStation3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPickStation2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditSlopeValue = new DevExpress.XtraEditors.TextEdit();
            this.checkEditSlope = new DevExpress.XtraEditors.CheckEdit();
            this.textEditHeightValue = new DevExpress.XtraEditors.TextEdit();
            this.checkEditHeight = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonPickStation1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditStation4 = new DevExpress.XtraEditors.TextEdit();
            this.textEditStation3 = new DevExpress.XtraEditors.TextEdit();
            this.textEditStation2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditStation1 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditStation1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditStation2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditStation3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditStation4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickStation1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickStation2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickStation3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickStation4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPick4Stations = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupValues = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkEditHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditHeightValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditSlope = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditSlopeValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonHeightPlus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonHeightMinus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonSlopePlus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonSlopeMinus = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonContinue = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSlopeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeightValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPick4Stations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHeightValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditSlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSlopeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonHeightPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonHeightMinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSlopePlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSlopeMinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonContinue)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonPick4Stations);
            this.layoutControl1.Controls.Add(this.simpleButtonSlopeMinus);
            this.layoutControl1.Controls.Add(this.simpleButtonSlopePlus);
            this.layoutControl1.Controls.Add(this.simpleButtonContinue);
            this.layoutControl1.Controls.Add(this.simpleButtonHeightMinus);
            this.layoutControl1.Controls.Add(this.simpleButtonHeightPlus);
            this.layoutControl1.Controls.Add(this.simpleButtonPickStation4);
            this.layoutControl1.Controls.Add(this.simpleButtonPickStation3);
            this.layoutControl1.Controls.Add(this.simpleButtonPickStation2);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditSlopeValue);
            this.layoutControl1.Controls.Add(this.checkEditSlope);
            this.layoutControl1.Controls.Add(this.textEditHeightValue);
            this.layoutControl1.Controls.Add(this.checkEditHeight);
            this.layoutControl1.Controls.Add(this.simpleButtonPickStation1);
            this.layoutControl1.Controls.Add(this.textEditStation4);
            this.layoutControl1.Controls.Add(this.textEditStation3);
            this.layoutControl1.Controls.Add(this.textEditStation2);
            this.layoutControl1.Controls.Add(this.textEditStation1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(866, -1020, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(381, 729);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(192, 420);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(175, 27);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 22;
            this.simpleButtonCancel.Text = "Abbrechen";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonPick4Stations
            // 
            this.simpleButtonPick4Stations.Location = new System.Drawing.Point(27, 54);
            this.simpleButtonPick4Stations.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPick4Stations.Name = "simpleButtonPick4Stations";
            this.simpleButtonPick4Stations.Size = new System.Drawing.Size(327, 27);
            this.simpleButtonPick4Stations.StyleController = this.layoutControl1;
            this.simpleButtonPick4Stations.TabIndex = 21;
            this.simpleButtonPick4Stations.Text = "Anderung eines Bereichs durch Interaktion in der Szene";
            this.simpleButtonPick4Stations.Click += new System.EventHandler(this.simpleButtonPick4Stations_Click);
            // 
            // simpleButtonSlopeMinus
            // 
            this.simpleButtonSlopeMinus.Enabled = false;
            this.simpleButtonSlopeMinus.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonSlopeMinus.Location = new System.Drawing.Point(327, 376);
            this.simpleButtonSlopeMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonSlopeMinus.Name = "simpleButtonSlopeMinus";
            this.simpleButtonSlopeMinus.Size = new System.Drawing.Size(27, 26);
            this.simpleButtonSlopeMinus.StyleController = this.layoutControl1;
            this.simpleButtonSlopeMinus.TabIndex = 20;
            this.simpleButtonSlopeMinus.Click += new System.EventHandler(this.simpleButtonSlopeMinus_Click);
            // 
            // simpleButtonSlopePlus
            // 
            this.simpleButtonSlopePlus.Enabled = false;
            this.simpleButtonSlopePlus.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonSlopePlus.Location = new System.Drawing.Point(297, 376);
            this.simpleButtonSlopePlus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonSlopePlus.Name = "simpleButtonSlopePlus";
            this.simpleButtonSlopePlus.Size = new System.Drawing.Size(26, 26);
            this.simpleButtonSlopePlus.StyleController = this.layoutControl1;
            this.simpleButtonSlopePlus.TabIndex = 19;
            this.simpleButtonSlopePlus.Click += new System.EventHandler(this.simpleButtonSlopePlus_Click);
            // 
            // simpleButtonContinue
            // 
            this.simpleButtonContinue.Location = new System.Drawing.Point(14, 219);
            this.simpleButtonContinue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonContinue.Name = "simpleButtonContinue";
            this.simpleButtonContinue.Size = new System.Drawing.Size(353, 27);
            this.simpleButtonContinue.StyleController = this.layoutControl1;
            this.simpleButtonContinue.TabIndex = 23;
            this.simpleButtonContinue.Text = "Weiter(Fläche temporär ändern)";
            this.simpleButtonContinue.Click += new System.EventHandler(this.simpleButtonContinue_Click);
            // 
            // simpleButtonHeightMinus
            // 
            this.simpleButtonHeightMinus.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonHeightMinus.Location = new System.Drawing.Point(327, 318);
            this.simpleButtonHeightMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonHeightMinus.Name = "simpleButtonHeightMinus";
            this.simpleButtonHeightMinus.Size = new System.Drawing.Size(27, 26);
            this.simpleButtonHeightMinus.StyleController = this.layoutControl1;
            this.simpleButtonHeightMinus.TabIndex = 18;
            this.simpleButtonHeightMinus.Click += new System.EventHandler(this.simpleButtonHeightMinus_Click);
            // 
            // simpleButtonHeightPlus
            // 
            this.simpleButtonHeightPlus.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonHeightPlus.Location = new System.Drawing.Point(297, 318);
            this.simpleButtonHeightPlus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonHeightPlus.Name = "simpleButtonHeightPlus";
            this.simpleButtonHeightPlus.Size = new System.Drawing.Size(26, 26);
            this.simpleButtonHeightPlus.StyleController = this.layoutControl1;
            this.simpleButtonHeightPlus.TabIndex = 17;
            this.simpleButtonHeightPlus.Click += new System.EventHandler(this.simpleButtonHeightPlus_Click);
            // 
            // simpleButtonPickStation4
            // 
            this.simpleButtonPickStation4.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonPickStation4.Location = new System.Drawing.Point(327, 175);
            this.simpleButtonPickStation4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickStation4.Name = "simpleButtonPickStation4";
            this.simpleButtonPickStation4.Size = new System.Drawing.Size(27, 26);
            this.simpleButtonPickStation4.StyleController = this.layoutControl1;
            this.simpleButtonPickStation4.TabIndex = 16;
            this.simpleButtonPickStation4.ToolTip = "Station aus der Szene holen";
            this.simpleButtonPickStation4.Click += new System.EventHandler(this.simpleButtonPickStation4_Click);
            // 
            // simpleButtonPickStation3
            // 
            this.simpleButtonPickStation3.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonPickStation3.Location = new System.Drawing.Point(327, 145);
            this.simpleButtonPickStation3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickStation3.Name = "simpleButtonPickStation3";
            this.simpleButtonPickStation3.Size = new System.Drawing.Size(27, 26);
            this.simpleButtonPickStation3.StyleController = this.layoutControl1;
            this.simpleButtonPickStation3.TabIndex = 15;
            this.simpleButtonPickStation3.ToolTip = "Station aus der Szene holen";
            this.simpleButtonPickStation3.Click += new System.EventHandler(this.simpleButtonPickStation3_Click);
            // 
            // simpleButtonPickStation2
            // 
            this.simpleButtonPickStation2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonPickStation2.Location = new System.Drawing.Point(327, 115);
            this.simpleButtonPickStation2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickStation2.Name = "simpleButtonPickStation2";
            this.simpleButtonPickStation2.Size = new System.Drawing.Size(27, 26);
            this.simpleButtonPickStation2.StyleController = this.layoutControl1;
            this.simpleButtonPickStation2.TabIndex = 14;
            this.simpleButtonPickStation2.ToolTip = "Station aus der Szene holen";
            this.simpleButtonPickStation2.Click += new System.EventHandler(this.simpleButtonPickStation2_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(14, 420);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(174, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 13;
            this.simpleButtonOK.Text = "Übernehmen";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditSlopeValue
            // 
            this.textEditSlopeValue.EditValue = "";
            this.textEditSlopeValue.Enabled = false;
            this.textEditSlopeValue.Location = new System.Drawing.Point(90, 376);
            this.textEditSlopeValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditSlopeValue.Name = "textEditSlopeValue";
            this.textEditSlopeValue.Properties.AutoHeight = false;
            this.textEditSlopeValue.Size = new System.Drawing.Size(203, 26);
            this.textEditSlopeValue.StyleController = this.layoutControl1;
            this.textEditSlopeValue.TabIndex = 12;
            this.textEditSlopeValue.EditValueChanged += new System.EventHandler(this.textEditSlopeValue_EditValueChanged);
            // 
            // checkEditSlope
            // 
            this.checkEditSlope.Location = new System.Drawing.Point(27, 348);
            this.checkEditSlope.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditSlope.Name = "checkEditSlope";
            this.checkEditSlope.Properties.Caption = "Bösch:";
            this.checkEditSlope.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.checkEditSlope.Size = new System.Drawing.Size(118, 24);
            this.checkEditSlope.StyleController = this.layoutControl1;
            this.checkEditSlope.TabIndex = 11;
            this.checkEditSlope.CheckedChanged += new System.EventHandler(this.checkEditSlope_CheckedChanged);
            // 
            // textEditHeightValue
            // 
            this.textEditHeightValue.EditValue = "";
            this.textEditHeightValue.Location = new System.Drawing.Point(90, 318);
            this.textEditHeightValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditHeightValue.Name = "textEditHeightValue";
            this.textEditHeightValue.Properties.AutoHeight = false;
            this.textEditHeightValue.Size = new System.Drawing.Size(203, 26);
            this.textEditHeightValue.StyleController = this.layoutControl1;
            this.textEditHeightValue.TabIndex = 10;
            this.textEditHeightValue.EditValueChanged += new System.EventHandler(this.textEditHeightValue_EditValueChanged);
            // 
            // checkEditHeight
            // 
            this.checkEditHeight.EditValue = true;
            this.checkEditHeight.Location = new System.Drawing.Point(27, 290);
            this.checkEditHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditHeight.Name = "checkEditHeight";
            this.checkEditHeight.Properties.Caption = "Höhe:   ";
            this.checkEditHeight.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.checkEditHeight.Size = new System.Drawing.Size(144, 24);
            this.checkEditHeight.StyleController = this.layoutControl1;
            this.checkEditHeight.TabIndex = 9;
            this.checkEditHeight.CheckedChanged += new System.EventHandler(this.checkEditHeight_CheckedChanged);
            // 
            // simpleButtonPickStation1
            // 
            this.simpleButtonPickStation1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonPickStation1.Location = new System.Drawing.Point(327, 85);
            this.simpleButtonPickStation1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickStation1.Name = "simpleButtonPickStation1";
            this.simpleButtonPickStation1.Size = new System.Drawing.Size(27, 26);
            this.simpleButtonPickStation1.StyleController = this.layoutControl1;
            this.simpleButtonPickStation1.TabIndex = 8;
            this.simpleButtonPickStation1.ToolTip = "Station aus der Szene holen";
            this.simpleButtonPickStation1.Click += new System.EventHandler(this.simpleButtonPickStation1_Click);
            // 
            // textEditStation4
            // 
            this.textEditStation4.Location = new System.Drawing.Point(90, 175);
            this.textEditStation4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditStation4.Name = "textEditStation4";
            this.textEditStation4.Properties.AutoHeight = false;
            this.textEditStation4.Size = new System.Drawing.Size(233, 26);
            this.textEditStation4.StyleController = this.layoutControl1;
            this.textEditStation4.TabIndex = 7;
            this.textEditStation4.EditValueChanged += new System.EventHandler(this.textEditStation4_EditValueChanged);
            // 
            // textEditStation3
            // 
            this.textEditStation3.Location = new System.Drawing.Point(90, 145);
            this.textEditStation3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditStation3.Name = "textEditStation3";
            this.textEditStation3.Properties.AutoHeight = false;
            this.textEditStation3.Size = new System.Drawing.Size(233, 26);
            this.textEditStation3.StyleController = this.layoutControl1;
            this.textEditStation3.TabIndex = 6;
            this.textEditStation3.EditValueChanged += new System.EventHandler(this.textEditStation3_EditValueChanged);
            // 
            // textEditStation2
            // 
            this.textEditStation2.Location = new System.Drawing.Point(90, 115);
            this.textEditStation2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditStation2.Name = "textEditStation2";
            this.textEditStation2.Properties.AutoHeight = false;
            this.textEditStation2.Size = new System.Drawing.Size(233, 26);
            this.textEditStation2.StyleController = this.layoutControl1;
            this.textEditStation2.TabIndex = 5;
            this.textEditStation2.EditValueChanged += new System.EventHandler(this.textEditStation2_EditValueChanged);
            // 
            // textEditStation1
            // 
            this.textEditStation1.Location = new System.Drawing.Point(90, 85);
            this.textEditStation1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditStation1.Name = "textEditStation1";
            this.textEditStation1.Properties.AutoHeight = false;
            this.textEditStation1.Size = new System.Drawing.Size(233, 26);
            this.textEditStation1.StyleController = this.layoutControl1;
            this.textEditStation1.TabIndex = 4;
            this.textEditStation1.EditValueChanged += new System.EventHandler(this.textEditStation1_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_simpleButtonOK,
            this.layoutControlGroup2,
            this.layoutControlGroupValues,
            this.lc_simpleButtonCancel,
            this.lc_simpleButtonContinue});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(381, 729);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 406);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(178, 299);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            this.lc_simpleButtonOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditStation1,
            this.lc_textEditStation2,
            this.lc_textEditStation3,
            this.lc_textEditStation4,
            this.lc_simpleButtonPickStation1,
            this.lc_simpleButtonPickStation2,
            this.lc_simpleButtonPickStation3,
            this.lc_simpleButtonPickStation4,
            this.lc_simpleButtonPick4Stations});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(357, 205);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            // 
            // lc_textEditStation1
            // 
            this.lc_textEditStation1.Control = this.textEditStation1;
            this.lc_textEditStation1.CustomizationFormText = "Station von:";
            this.lc_textEditStation1.Location = new System.Drawing.Point(0, 31);
            this.lc_textEditStation1.Name = "Station1";
            this.lc_textEditStation1.Size = new System.Drawing.Size(300, 30);
            this.lc_textEditStation1.Text = "Station von:";
            this.lc_textEditStation1.TextSize = new System.Drawing.Size(60, 16);
            // 
            // lc_textEditStation2
            // 
            this.lc_textEditStation2.Control = this.textEditStation2;
            this.lc_textEditStation2.CustomizationFormText = "Station:";
            this.lc_textEditStation2.Location = new System.Drawing.Point(0, 61);
            this.lc_textEditStation2.Name = "Station2";
            this.lc_textEditStation2.Size = new System.Drawing.Size(300, 30);
            this.lc_textEditStation2.Text = "Station:";
            this.lc_textEditStation2.TextSize = new System.Drawing.Size(60, 16);
            // 
            // lc_textEditStation3
            // 
            this.lc_textEditStation3.Control = this.textEditStation3;
            this.lc_textEditStation3.CustomizationFormText = "Station:";
            this.lc_textEditStation3.Location = new System.Drawing.Point(0, 91);
            this.lc_textEditStation3.Name = "Station3";
            this.lc_textEditStation3.Size = new System.Drawing.Size(300, 30);
            this.lc_textEditStation3.Text = "Station:";
            this.lc_textEditStation3.TextSize = new System.Drawing.Size(60, 16);
            // 
            // lc_textEditStation4
            // 
            this.lc_textEditStation4.Control = this.textEditStation4;
            this.lc_textEditStation4.CustomizationFormText = "Station bis:";
            this.lc_textEditStation4.Location = new System.Drawing.Point(0, 121);
            this.lc_textEditStation4.Name = "Station4";
            this.lc_textEditStation4.Size = new System.Drawing.Size(300, 30);
            this.lc_textEditStation4.Text = "Station bis:";
            this.lc_textEditStation4.TextSize = new System.Drawing.Size(60, 16);
            // 
            // lc_simpleButtonPickStation1
            // 
            this.lc_simpleButtonPickStation1.Control = this.simpleButtonPickStation1;
            this.lc_simpleButtonPickStation1.CustomizationFormText = "lc_simpleButtonPickStation1";
            this.lc_simpleButtonPickStation1.Location = new System.Drawing.Point(300, 31);
            this.lc_simpleButtonPickStation1.MaxSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation1.MinSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation1.Name = "lc_simpleButtonPickStation1";
            this.lc_simpleButtonPickStation1.Size = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickStation1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickStation1.TextVisible = false;
            // 
            // lc_simpleButtonPickStation2
            // 
            this.lc_simpleButtonPickStation2.Control = this.simpleButtonPickStation2;
            this.lc_simpleButtonPickStation2.CustomizationFormText = "lc_simpleButtonPickStation2";
            this.lc_simpleButtonPickStation2.Location = new System.Drawing.Point(300, 61);
            this.lc_simpleButtonPickStation2.MaxSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation2.MinSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation2.Name = "lc_simpleButtonPickStation2";
            this.lc_simpleButtonPickStation2.Size = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickStation2.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickStation2.TextVisible = false;
            // 
            // lc_simpleButtonPickStation3
            // 
            this.lc_simpleButtonPickStation3.Control = this.simpleButtonPickStation3;
            this.lc_simpleButtonPickStation3.CustomizationFormText = "lc_simpleButtonPickStation3";
            this.lc_simpleButtonPickStation3.Location = new System.Drawing.Point(300, 91);
            this.lc_simpleButtonPickStation3.MaxSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation3.MinSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation3.Name = "lc_simpleButtonPickStation3";
            this.lc_simpleButtonPickStation3.Size = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickStation3.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickStation3.TextVisible = false;
            // 
            // lc_simpleButtonPickStation4
            // 
            this.lc_simpleButtonPickStation4.Control = this.simpleButtonPickStation4;
            this.lc_simpleButtonPickStation4.CustomizationFormText = "lc_simpleButtonPickStation4";
            this.lc_simpleButtonPickStation4.Location = new System.Drawing.Point(300, 121);
            this.lc_simpleButtonPickStation4.MaxSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation4.MinSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation4.Name = "lc_simpleButtonPickStation4";
            this.lc_simpleButtonPickStation4.Size = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonPickStation4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickStation4.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickStation4.TextVisible = false;
            // 
            // lc_simpleButtonPick4Stations
            // 
            this.lc_simpleButtonPick4Stations.Control = this.simpleButtonPick4Stations;
            this.lc_simpleButtonPick4Stations.CustomizationFormText = "lc_simpleButtonPick4Stations";
            this.lc_simpleButtonPick4Stations.Location = new System.Drawing.Point(0, 0);
            this.lc_simpleButtonPick4Stations.Name = "lc_simpleButtonPick4Stations";
            this.lc_simpleButtonPick4Stations.Size = new System.Drawing.Size(331, 31);
            this.lc_simpleButtonPick4Stations.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPick4Stations.TextVisible = false;
            // 
            // layoutControlGroupValues
            // 
            this.layoutControlGroupValues.CustomizationFormText = "Änderung";
            this.layoutControlGroupValues.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkEditHeight,
            this.lc_textEditHeightValue,
            this.lc_checkEditSlope,
            this.lc_textEditSlopeValue,
            this.lc_simpleButtonHeightPlus,
            this.lc_simpleButtonHeightMinus,
            this.lc_simpleButtonSlopePlus,
            this.lc_simpleButtonSlopeMinus,
            this.emptySpaceItem3,
            this.emptySpaceItem4});
            this.layoutControlGroupValues.Location = new System.Drawing.Point(0, 236);
            this.layoutControlGroupValues.Name = "layoutControlGroupValues";
            this.layoutControlGroupValues.Size = new System.Drawing.Size(357, 170);
            this.layoutControlGroupValues.Text = "Änderung";
            this.layoutControlGroupValues.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_checkEditHeight
            // 
            this.lc_checkEditHeight.Control = this.checkEditHeight;
            this.lc_checkEditHeight.CustomizationFormText = "lc_checkEditHeight";
            this.lc_checkEditHeight.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditHeight.Name = "lc_checkEditHeight";
            this.lc_checkEditHeight.Size = new System.Drawing.Size(148, 28);
            this.lc_checkEditHeight.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditHeight.TextVisible = false;
            // 
            // lc_textEditHeightValue
            // 
            this.lc_textEditHeightValue.Control = this.textEditHeightValue;
            this.lc_textEditHeightValue.CustomizationFormText = "lc_textEditHeight(Value)";
            this.lc_textEditHeightValue.Location = new System.Drawing.Point(0, 28);
            this.lc_textEditHeightValue.Name = "lc_textEditHeightValue";
            this.lc_textEditHeightValue.Size = new System.Drawing.Size(270, 30);
            this.lc_textEditHeightValue.Text = "lc_textEditHeight(Value)";
            this.lc_textEditHeightValue.TextSize = new System.Drawing.Size(60, 16);
            // 
            // lc_checkEditSlope
            // 
            this.lc_checkEditSlope.Control = this.checkEditSlope;
            this.lc_checkEditSlope.CustomizationFormText = "lc_checkEditSlope";
            this.lc_checkEditSlope.Location = new System.Drawing.Point(0, 58);
            this.lc_checkEditSlope.Name = "lc_checkEditSlope";
            this.lc_checkEditSlope.Size = new System.Drawing.Size(122, 28);
            this.lc_checkEditSlope.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditSlope.TextVisible = false;
            // 
            // lc_textEditSlopeValue
            // 
            this.lc_textEditSlopeValue.Control = this.textEditSlopeValue;
            this.lc_textEditSlopeValue.CustomizationFormText = "lc_textEditSlopeValue";
            this.lc_textEditSlopeValue.Location = new System.Drawing.Point(0, 86);
            this.lc_textEditSlopeValue.Name = "lc_textEditSlopeValue";
            this.lc_textEditSlopeValue.Size = new System.Drawing.Size(270, 30);
            this.lc_textEditSlopeValue.Text = "lc_textEditSlopeValue";
            this.lc_textEditSlopeValue.TextSize = new System.Drawing.Size(60, 16);
            // 
            // lc_simpleButtonHeightPlus
            // 
            this.lc_simpleButtonHeightPlus.Control = this.simpleButtonHeightPlus;
            this.lc_simpleButtonHeightPlus.CustomizationFormText = "lc_simpleButtonHeightPlus";
            this.lc_simpleButtonHeightPlus.Location = new System.Drawing.Point(270, 28);
            this.lc_simpleButtonHeightPlus.MaxSize = new System.Drawing.Size(30, 30);
            this.lc_simpleButtonHeightPlus.MinSize = new System.Drawing.Size(30, 30);
            this.lc_simpleButtonHeightPlus.Name = "lc_simpleButtonHeightPlus";
            this.lc_simpleButtonHeightPlus.Size = new System.Drawing.Size(30, 30);
            this.lc_simpleButtonHeightPlus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonHeightPlus.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonHeightPlus.TextVisible = false;
            // 
            // lc_simpleButtonHeightMinus
            // 
            this.lc_simpleButtonHeightMinus.Control = this.simpleButtonHeightMinus;
            this.lc_simpleButtonHeightMinus.CustomizationFormText = "lc_simpleButtonHeightMinus";
            this.lc_simpleButtonHeightMinus.Location = new System.Drawing.Point(300, 28);
            this.lc_simpleButtonHeightMinus.MaxSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonHeightMinus.MinSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonHeightMinus.Name = "lc_simpleButtonHeightMinus";
            this.lc_simpleButtonHeightMinus.Size = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonHeightMinus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonHeightMinus.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonHeightMinus.TextVisible = false;
            // 
            // lc_simpleButtonSlopePlus
            // 
            this.lc_simpleButtonSlopePlus.Control = this.simpleButtonSlopePlus;
            this.lc_simpleButtonSlopePlus.CustomizationFormText = "lc_simpleButtonSlopePlus";
            this.lc_simpleButtonSlopePlus.Location = new System.Drawing.Point(270, 86);
            this.lc_simpleButtonSlopePlus.MaxSize = new System.Drawing.Size(30, 30);
            this.lc_simpleButtonSlopePlus.MinSize = new System.Drawing.Size(30, 30);
            this.lc_simpleButtonSlopePlus.Name = "lc_simpleButtonSlopePlus";
            this.lc_simpleButtonSlopePlus.Size = new System.Drawing.Size(30, 30);
            this.lc_simpleButtonSlopePlus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonSlopePlus.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonSlopePlus.TextVisible = false;
            // 
            // lc_simpleButtonSlopeMinus
            // 
            this.lc_simpleButtonSlopeMinus.Control = this.simpleButtonSlopeMinus;
            this.lc_simpleButtonSlopeMinus.CustomizationFormText = "lc_simpleButtonSlopeMinus";
            this.lc_simpleButtonSlopeMinus.Location = new System.Drawing.Point(300, 86);
            this.lc_simpleButtonSlopeMinus.MaxSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonSlopeMinus.MinSize = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonSlopeMinus.Name = "lc_simpleButtonSlopeMinus";
            this.lc_simpleButtonSlopeMinus.Size = new System.Drawing.Size(31, 30);
            this.lc_simpleButtonSlopeMinus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonSlopeMinus.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonSlopeMinus.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(148, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(183, 28);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(122, 58);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(209, 28);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonCancel
            // 
            this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
            this.lc_simpleButtonCancel.CustomizationFormText = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Location = new System.Drawing.Point(178, 406);
            this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Size = new System.Drawing.Size(179, 299);
            this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancel.TextVisible = false;
            this.lc_simpleButtonCancel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_simpleButtonContinue
            // 
            this.lc_simpleButtonContinue.Control = this.simpleButtonContinue;
            this.lc_simpleButtonContinue.CustomizationFormText = "lc_simpleButtonContinue";
            this.lc_simpleButtonContinue.Location = new System.Drawing.Point(0, 205);
            this.lc_simpleButtonContinue.Name = "lc_simpleButtonContinue";
            this.lc_simpleButtonContinue.Size = new System.Drawing.Size(357, 31);
            this.lc_simpleButtonContinue.Text = "lc_simpleButtonContinue";
            this.lc_simpleButtonContinue.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonContinue.TextVisible = false;
            // 
            // xctrlBereichAendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlBereichAendern";
            this.Size = new System.Drawing.Size(381, 729);
            this.Load += new System.EventHandler(this.xctrlBereichAendern_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSlopeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeightValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPick4Stations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHeightValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditSlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSlopeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonHeightPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonHeightMinus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSlopePlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSlopeMinus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonContinue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPick4Stations;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSlopeMinus;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSlopePlus;
        private DevExpress.XtraEditors.SimpleButton simpleButtonHeightMinus;
        private DevExpress.XtraEditors.SimpleButton simpleButtonHeightPlus;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickStation4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickStation3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickStation2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditSlopeValue;
        private DevExpress.XtraEditors.CheckEdit checkEditSlope;
        private DevExpress.XtraEditors.TextEdit textEditHeightValue;
        private DevExpress.XtraEditors.CheckEdit checkEditHeight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickStation1;
        private DevExpress.XtraEditors.TextEdit textEditStation4;
        private DevExpress.XtraEditors.TextEdit textEditStation3;
        private DevExpress.XtraEditors.TextEdit textEditStation2;
        private DevExpress.XtraEditors.TextEdit textEditStation1;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditStation1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditStation2;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditStation3;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditStation4;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickStation1;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickStation2;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickStation3;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickStation4;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPick4Stations;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupValues;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditHeight;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditHeightValue;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditSlope;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSlopeValue;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonHeightPlus;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonHeightMinus;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonSlopePlus;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonSlopeMinus;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonContinue;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonContinue;
    }
}
