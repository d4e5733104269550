namespace lorsaTra
{
    partial class xctrlPunktkonstruktionPunktgruppen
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
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xctrlPunktwerteAuswahl1 = new xctrlPunktwerteAuswahl();
            this.simpleButton_DIRECTIONVECTOR = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_PERFORMCODE = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_SELECTIONFILTER = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_MoveToPointgroup = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_SELECTIONMODE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_PERFORM = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_ERFASSEN = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Z_Absolut = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_Anzahl_Punkte = new DevExpress.XtraEditors.LabelControl();
            this.but_DelSelectedPoints = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Z = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEdit_SELECTIONMODE = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_ERFASSEN = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_Anzahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_DIRECTIONVECTOR = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_X = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_Y = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_Z_Absolut = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_SELECTIONFILTER = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_PERFORM = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_PERFORMCODE = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_DelSelectedPoints = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_CreatePointgroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupPunkte = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SELECTIONFILTER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SELECTIONMODE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z_Absolut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_SELECTIONMODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_ERFASSEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Anzahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_DIRECTIONVECTOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Z_Absolut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_SELECTIONFILTER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_PERFORM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_PERFORMCODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DelSelectedPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_CreatePointgroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkte)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.labelControl3);
            this.layoutControlMain.Controls.Add(this.labelControl2);
            this.layoutControlMain.Controls.Add(this.labelControl1);
            this.layoutControlMain.Controls.Add(this.xctrlPunktwerteAuswahl1);
            this.layoutControlMain.Controls.Add(this.simpleButton_DIRECTIONVECTOR);
            this.layoutControlMain.Controls.Add(this.simpleButton_PERFORMCODE);
            this.layoutControlMain.Controls.Add(this.comboBoxEdit_SELECTIONFILTER);
            this.layoutControlMain.Controls.Add(this.but_MoveToPointgroup);
            this.layoutControlMain.Controls.Add(this.comboBoxEdit_SELECTIONMODE);
            this.layoutControlMain.Controls.Add(this.simpleButton_PERFORM);
            this.layoutControlMain.Controls.Add(this.simpleButton_ERFASSEN);
            this.layoutControlMain.Controls.Add(this.checkEdit_Z_Absolut);
            this.layoutControlMain.Controls.Add(this.lbl_Anzahl_Punkte);
            this.layoutControlMain.Controls.Add(this.but_DelSelectedPoints);
            this.layoutControlMain.Controls.Add(this.textEdit_Z);
            this.layoutControlMain.Controls.Add(this.textEdit_Y);
            this.layoutControlMain.Controls.Add(this.textEdit_X);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1049, 520, 841, 426);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(460, 649);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(424, 232);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(22, 28);
            this.labelControl3.StyleController = this.layoutControlMain;
            this.labelControl3.TabIndex = 28;
            this.labelControl3.Text = "";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(424, 200);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(22, 28);
            this.labelControl2.StyleController = this.layoutControlMain;
            this.labelControl2.TabIndex = 27;
            this.labelControl2.Text = "";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(424, 168);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(22, 28);
            this.labelControl1.StyleController = this.layoutControlMain;
            this.labelControl1.TabIndex = 26;
            this.labelControl1.Text = "";
            // 
            // xctrlPunktwerteAuswahl1
            // 
            this.xctrlPunktwerteAuswahl1.Location = new System.Drawing.Point(24, 334);
            this.xctrlPunktwerteAuswahl1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.xctrlPunktwerteAuswahl1.Name = "xctrlPunktwerteAuswahl1";
            this.xctrlPunktwerteAuswahl1.Size = new System.Drawing.Size(412, 93);
            this.xctrlPunktwerteAuswahl1.TabIndex = 25;
            // 
            // simpleButton_DIRECTIONVECTOR
            // 
            this.simpleButton_DIRECTIONVECTOR.Location = new System.Drawing.Point(14, 137);
            this.simpleButton_DIRECTIONVECTOR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_DIRECTIONVECTOR.Name = "simpleButton_DIRECTIONVECTOR";
            this.simpleButton_DIRECTIONVECTOR.Size = new System.Drawing.Size(432, 27);
            this.simpleButton_DIRECTIONVECTOR.StyleController = this.layoutControlMain;
            this.simpleButton_DIRECTIONVECTOR.TabIndex = 24;
            this.simpleButton_DIRECTIONVECTOR.Text = "";
            this.simpleButton_DIRECTIONVECTOR.Click += new System.EventHandler(this.simpleButton_DIRECTIONVECTOR_Click);
            // 
            // simpleButton_PERFORMCODE
            // 
            this.simpleButton_PERFORMCODE.Location = new System.Drawing.Point(14, 506);
            this.simpleButton_PERFORMCODE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_PERFORMCODE.Name = "simpleButton_PERFORMCODE";
            this.simpleButton_PERFORMCODE.Size = new System.Drawing.Size(432, 27);
            this.simpleButton_PERFORMCODE.StyleController = this.layoutControlMain;
            this.simpleButton_PERFORMCODE.TabIndex = 23;
            this.simpleButton_PERFORMCODE.Text = "";
            this.simpleButton_PERFORMCODE.Click += new System.EventHandler(this.simpleButton_PERFORMCODE_Click);
            // 
            // comboBoxEdit_SELECTIONFILTER
            // 
            this.comboBoxEdit_SELECTIONFILTER.Location = new System.Drawing.Point(133, 443);
            this.comboBoxEdit_SELECTIONFILTER.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_SELECTIONFILTER.Name = "comboBoxEdit_SELECTIONFILTER";
            this.comboBoxEdit_SELECTIONFILTER.Properties.Appearance.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_SELECTIONFILTER.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_SELECTIONFILTER.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_SELECTIONFILTER.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SELECTIONFILTER.Size = new System.Drawing.Size(313, 24);
            this.comboBoxEdit_SELECTIONFILTER.StyleController = this.layoutControlMain;
            this.comboBoxEdit_SELECTIONFILTER.TabIndex = 21;
            this.comboBoxEdit_SELECTIONFILTER.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SELECTIONFILTER_SelectedIndexChanged);
            // 
            // but_MoveToPointgroup
            // 
            this.but_MoveToPointgroup.Location = new System.Drawing.Point(14, 568);
            this.but_MoveToPointgroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_MoveToPointgroup.Name = "but_MoveToPointgroup";
            this.but_MoveToPointgroup.Size = new System.Drawing.Size(432, 27);
            this.but_MoveToPointgroup.StyleController = this.layoutControlMain;
            this.but_MoveToPointgroup.TabIndex = 20;
            this.but_MoveToPointgroup.Text = "";
            this.but_MoveToPointgroup.Click += new System.EventHandler(this.but_CreatePointgroup_Click);
            // 
            // comboBoxEdit_SELECTIONMODE
            // 
            this.comboBoxEdit_SELECTIONMODE.EditValue = "";
            this.comboBoxEdit_SELECTIONMODE.Location = new System.Drawing.Point(133, 40);
            this.comboBoxEdit_SELECTIONMODE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_SELECTIONMODE.Name = "comboBoxEdit_SELECTIONMODE";
            this.comboBoxEdit_SELECTIONMODE.Properties.Appearance.Font = new System.Drawing.Font("", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_SELECTIONMODE.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_SELECTIONMODE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_SELECTIONMODE.Properties.Items.AddRange(new object[] {
            "",
            "",
            ""});
            this.comboBoxEdit_SELECTIONMODE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SELECTIONMODE.Size = new System.Drawing.Size(313, 30);
            this.comboBoxEdit_SELECTIONMODE.StyleController = this.layoutControlMain;
            this.comboBoxEdit_SELECTIONMODE.TabIndex = 19;
            this.comboBoxEdit_SELECTIONMODE.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SELECTIONMODE_SelectedIndexChanged);
            // 
            // simpleButton_PERFORM
            // 
            this.simpleButton_PERFORM.Location = new System.Drawing.Point(14, 475);
            this.simpleButton_PERFORM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_PERFORM.Name = "simpleButton_PERFORM";
            this.simpleButton_PERFORM.Size = new System.Drawing.Size(432, 27);
            this.simpleButton_PERFORM.StyleController = this.layoutControlMain;
            this.simpleButton_PERFORM.TabIndex = 17;
            this.simpleButton_PERFORM.Text = "";
            this.simpleButton_PERFORM.Click += new System.EventHandler(this.simpleButton_PERFORM_Click);
            // 
            // simpleButton_ERFASSEN
            // 
            this.simpleButton_ERFASSEN.Location = new System.Drawing.Point(14, 73);
            this.simpleButton_ERFASSEN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_ERFASSEN.Name = "simpleButton_ERFASSEN";
            this.simpleButton_ERFASSEN.Size = new System.Drawing.Size(432, 29);
            this.simpleButton_ERFASSEN.StyleController = this.layoutControlMain;
            this.simpleButton_ERFASSEN.TabIndex = 16;
            this.simpleButton_ERFASSEN.Text = "";
            this.simpleButton_ERFASSEN.Click += new System.EventHandler(this.simpleButton_ERFASSEN_Click);
            // 
            // checkEdit_Z_Absolut
            // 
            this.checkEdit_Z_Absolut.Location = new System.Drawing.Point(133, 264);
            this.checkEdit_Z_Absolut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_Z_Absolut.Name = "checkEdit_Z_Absolut";
            this.checkEdit_Z_Absolut.Properties.Caption = "";
            this.checkEdit_Z_Absolut.Size = new System.Drawing.Size(313, 24);
            this.checkEdit_Z_Absolut.StyleController = this.layoutControlMain;
            this.checkEdit_Z_Absolut.TabIndex = 15;
            this.checkEdit_Z_Absolut.EditValueChanged += new System.EventHandler(this.checkEdit_Z_Absolut_EditValueChanged);
            // 
            // lbl_Anzahl_Punkte
            // 
            this.lbl_Anzahl_Punkte.Location = new System.Drawing.Point(133, 106);
            this.lbl_Anzahl_Punkte.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Anzahl_Punkte.Name = "lbl_Anzahl_Punkte";
            this.lbl_Anzahl_Punkte.Size = new System.Drawing.Size(313, 27);
            this.lbl_Anzahl_Punkte.StyleController = this.layoutControlMain;
            this.lbl_Anzahl_Punkte.TabIndex = 14;
            this.lbl_Anzahl_Punkte.Text = "";
            // 
            // but_DelSelectedPoints
            // 
            this.but_DelSelectedPoints.Location = new System.Drawing.Point(14, 537);
            this.but_DelSelectedPoints.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_DelSelectedPoints.Name = "but_DelSelectedPoints";
            this.but_DelSelectedPoints.Size = new System.Drawing.Size(432, 27);
            this.but_DelSelectedPoints.StyleController = this.layoutControlMain;
            this.but_DelSelectedPoints.TabIndex = 18;
            this.but_DelSelectedPoints.Text = "";
            this.but_DelSelectedPoints.Click += new System.EventHandler(this.but_DelSelectedPoints_Click);
            // 
            // textEdit_Z
            // 
            this.textEdit_Z.EditValue = "";
            this.textEdit_Z.Location = new System.Drawing.Point(133, 232);
            this.textEdit_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_Z.Name = "textEdit_Z";
            this.textEdit_Z.Properties.AutoHeight = false;
            this.textEdit_Z.Size = new System.Drawing.Size(287, 28);
            this.textEdit_Z.StyleController = this.layoutControlMain;
            this.textEdit_Z.TabIndex = 11;
            // 
            // textEdit_Y
            // 
            this.textEdit_Y.EditValue = "";
            this.textEdit_Y.Location = new System.Drawing.Point(133, 200);
            this.textEdit_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.AutoHeight = false;
            this.textEdit_Y.Size = new System.Drawing.Size(287, 28);
            this.textEdit_Y.StyleController = this.layoutControlMain;
            this.textEdit_Y.TabIndex = 10;
            this.textEdit_Y.EditValueChanged += new System.EventHandler(this.textEdit_Y_EditValueChanged);
            // 
            // textEdit_X
            // 
            this.textEdit_X.EditValue = "";
            this.textEdit_X.Location = new System.Drawing.Point(133, 168);
            this.textEdit_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.AutoHeight = false;
            this.textEdit_X.Size = new System.Drawing.Size(287, 28);
            this.textEdit_X.StyleController = this.layoutControlMain;
            this.textEdit_X.TabIndex = 9;
            this.textEdit_X.EditValueChanged += new System.EventHandler(this.textEdit_X_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(460, 649);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 607);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(458, 40);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEdit_SELECTIONMODE,
            this.lc_simpleButton_ERFASSEN,
            this.lc_lbl_Anzahl,
            this.lc_simpleButton_DIRECTIONVECTOR,
            this.lc_tb_X,
            this.layoutControlItem2,
            this.lc_tb_Y,
            this.layoutControlItem3,
            this.lc_tb_Z,
            this.layoutControlItem4,
            this.lc_checkEdit_Z_Absolut,
            this.lc_comboBoxEdit_SELECTIONFILTER,
            this.lc_simpleButton_PERFORM,
            this.lc_simpleButton_PERFORMCODE,
            this.lc_but_DelSelectedPoints,
            this.lc_but_CreatePointgroup,
            this.layoutControlGroupPunkte});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 8, 8);
            this.layoutControlGroup2.Size = new System.Drawing.Size(458, 607);
            this.layoutControlGroup2.Text = "";
            // 
            // lc_comboBoxEdit_SELECTIONMODE
            // 
            this.lc_comboBoxEdit_SELECTIONMODE.Control = this.comboBoxEdit_SELECTIONMODE;
            this.lc_comboBoxEdit_SELECTIONMODE.CustomizationFormText = "";
            this.lc_comboBoxEdit_SELECTIONMODE.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEdit_SELECTIONMODE.MaxSize = new System.Drawing.Size(0, 33);
            this.lc_comboBoxEdit_SELECTIONMODE.MinSize = new System.Drawing.Size(185, 33);
            this.lc_comboBoxEdit_SELECTIONMODE.Name = "lc_comboBoxEdit_SELECTIONMODE";
            this.lc_comboBoxEdit_SELECTIONMODE.Size = new System.Drawing.Size(436, 33);
            this.lc_comboBoxEdit_SELECTIONMODE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_SELECTIONMODE.Text = "";
            this.lc_comboBoxEdit_SELECTIONMODE.TextSize = new System.Drawing.Size(107, 16);
            // 
            // lc_simpleButton_ERFASSEN
            // 
            this.lc_simpleButton_ERFASSEN.Control = this.simpleButton_ERFASSEN;
            this.lc_simpleButton_ERFASSEN.CustomizationFormText = "layoutControlItem1";
            this.lc_simpleButton_ERFASSEN.Location = new System.Drawing.Point(0, 33);
            this.lc_simpleButton_ERFASSEN.MaxSize = new System.Drawing.Size(0, 33);
            this.lc_simpleButton_ERFASSEN.MinSize = new System.Drawing.Size(122, 33);
            this.lc_simpleButton_ERFASSEN.Name = "lc_simpleButton_ERFASSEN";
            this.lc_simpleButton_ERFASSEN.Size = new System.Drawing.Size(436, 33);
            this.lc_simpleButton_ERFASSEN.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButton_ERFASSEN.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_ERFASSEN.TextVisible = false;
            // 
            // lc_lbl_Anzahl
            // 
            this.lc_lbl_Anzahl.Control = this.lbl_Anzahl_Punkte;
            this.lc_lbl_Anzahl.CustomizationFormText = "";
            this.lc_lbl_Anzahl.Location = new System.Drawing.Point(0, 66);
            this.lc_lbl_Anzahl.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_lbl_Anzahl.MinSize = new System.Drawing.Size(128, 31);
            this.lc_lbl_Anzahl.Name = "lc_lbl_Anzahl";
            this.lc_lbl_Anzahl.Size = new System.Drawing.Size(436, 31);
            this.lc_lbl_Anzahl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_lbl_Anzahl.Text = "";
            this.lc_lbl_Anzahl.TextSize = new System.Drawing.Size(107, 16);
            // 
            // lc_simpleButton_DIRECTIONVECTOR
            // 
            this.lc_simpleButton_DIRECTIONVECTOR.Control = this.simpleButton_DIRECTIONVECTOR;
            this.lc_simpleButton_DIRECTIONVECTOR.CustomizationFormText = "lc_simpleButton_DIRECTIONVECTOR";
            this.lc_simpleButton_DIRECTIONVECTOR.Location = new System.Drawing.Point(0, 97);
            this.lc_simpleButton_DIRECTIONVECTOR.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_simpleButton_DIRECTIONVECTOR.MinSize = new System.Drawing.Size(141, 31);
            this.lc_simpleButton_DIRECTIONVECTOR.Name = "lc_simpleButton_DIRECTIONVECTOR";
            this.lc_simpleButton_DIRECTIONVECTOR.Size = new System.Drawing.Size(436, 31);
            this.lc_simpleButton_DIRECTIONVECTOR.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButton_DIRECTIONVECTOR.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_DIRECTIONVECTOR.TextVisible = false;
            // 
            // lc_tb_X
            // 
            this.lc_tb_X.Control = this.textEdit_X;
            this.lc_tb_X.CustomizationFormText = "";
            this.lc_tb_X.Location = new System.Drawing.Point(0, 128);
            this.lc_tb_X.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_tb_X.MinSize = new System.Drawing.Size(185, 32);
            this.lc_tb_X.Name = "lc_tb_X";
            this.lc_tb_X.Size = new System.Drawing.Size(410, 32);
            this.lc_tb_X.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_X.Text = "";
            this.lc_tb_X.TextSize = new System.Drawing.Size(107, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(410, 128);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(26, 32);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(26, 32);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(26, 32);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lc_tb_Y
            // 
            this.lc_tb_Y.Control = this.textEdit_Y;
            this.lc_tb_Y.CustomizationFormText = "";
            this.lc_tb_Y.Location = new System.Drawing.Point(0, 160);
            this.lc_tb_Y.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_tb_Y.MinSize = new System.Drawing.Size(185, 32);
            this.lc_tb_Y.Name = "lc_tb_Y";
            this.lc_tb_Y.Size = new System.Drawing.Size(410, 32);
            this.lc_tb_Y.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_Y.Text = "";
            this.lc_tb_Y.TextSize = new System.Drawing.Size(107, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControl2;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(410, 160);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(26, 32);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(26, 32);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(26, 32);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lc_tb_Z
            // 
            this.lc_tb_Z.Control = this.textEdit_Z;
            this.lc_tb_Z.CustomizationFormText = "";
            this.lc_tb_Z.Location = new System.Drawing.Point(0, 192);
            this.lc_tb_Z.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_tb_Z.MinSize = new System.Drawing.Size(185, 32);
            this.lc_tb_Z.Name = "lc_tb_Z";
            this.lc_tb_Z.Size = new System.Drawing.Size(410, 32);
            this.lc_tb_Z.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_Z.Text = "";
            this.lc_tb_Z.TextSize = new System.Drawing.Size(107, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControl3;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(410, 192);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(26, 32);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(26, 32);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(26, 32);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // lc_checkEdit_Z_Absolut
            // 
            this.lc_checkEdit_Z_Absolut.Control = this.checkEdit_Z_Absolut;
            this.lc_checkEdit_Z_Absolut.CustomizationFormText = "layoutControlItem2";
            this.lc_checkEdit_Z_Absolut.Location = new System.Drawing.Point(0, 224);
            this.lc_checkEdit_Z_Absolut.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_checkEdit_Z_Absolut.MinSize = new System.Drawing.Size(232, 32);
            this.lc_checkEdit_Z_Absolut.Name = "lc_checkEdit_Z_Absolut";
            this.lc_checkEdit_Z_Absolut.Size = new System.Drawing.Size(436, 32);
            this.lc_checkEdit_Z_Absolut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEdit_Z_Absolut.Text = "";
            this.lc_checkEdit_Z_Absolut.TextSize = new System.Drawing.Size(107, 16);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlPunktwerteAuswahl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(412, 97);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_comboBoxEdit_SELECTIONFILTER
            // 
            this.lc_comboBoxEdit_SELECTIONFILTER.Control = this.comboBoxEdit_SELECTIONFILTER;
            this.lc_comboBoxEdit_SELECTIONFILTER.CustomizationFormText = "";
            this.lc_comboBoxEdit_SELECTIONFILTER.Location = new System.Drawing.Point(0, 403);
            this.lc_comboBoxEdit_SELECTIONFILTER.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_comboBoxEdit_SELECTIONFILTER.MinSize = new System.Drawing.Size(185, 32);
            this.lc_comboBoxEdit_SELECTIONFILTER.Name = "lc_comboBoxEdit_SELECTIONFILTER";
            this.lc_comboBoxEdit_SELECTIONFILTER.Size = new System.Drawing.Size(436, 32);
            this.lc_comboBoxEdit_SELECTIONFILTER.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_SELECTIONFILTER.Text = "";
            this.lc_comboBoxEdit_SELECTIONFILTER.TextSize = new System.Drawing.Size(107, 16);
            // 
            // lc_simpleButton_PERFORM
            // 
            this.lc_simpleButton_PERFORM.Control = this.simpleButton_PERFORM;
            this.lc_simpleButton_PERFORM.CustomizationFormText = "layoutControlItem3";
            this.lc_simpleButton_PERFORM.Location = new System.Drawing.Point(0, 435);
            this.lc_simpleButton_PERFORM.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_simpleButton_PERFORM.MinSize = new System.Drawing.Size(194, 31);
            this.lc_simpleButton_PERFORM.Name = "lc_simpleButton_PERFORM";
            this.lc_simpleButton_PERFORM.Size = new System.Drawing.Size(436, 31);
            this.lc_simpleButton_PERFORM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButton_PERFORM.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_PERFORM.TextVisible = false;
            // 
            // lc_simpleButton_PERFORMCODE
            // 
            this.lc_simpleButton_PERFORMCODE.Control = this.simpleButton_PERFORMCODE;
            this.lc_simpleButton_PERFORMCODE.CustomizationFormText = "";
            this.lc_simpleButton_PERFORMCODE.Location = new System.Drawing.Point(0, 466);
            this.lc_simpleButton_PERFORMCODE.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_simpleButton_PERFORMCODE.MinSize = new System.Drawing.Size(184, 31);
            this.lc_simpleButton_PERFORMCODE.Name = "lc_simpleButton_PERFORMCODE";
            this.lc_simpleButton_PERFORMCODE.Size = new System.Drawing.Size(436, 31);
            this.lc_simpleButton_PERFORMCODE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButton_PERFORMCODE.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_PERFORMCODE.TextVisible = false;
            // 
            // lc_but_DelSelectedPoints
            // 
            this.lc_but_DelSelectedPoints.Control = this.but_DelSelectedPoints;
            this.lc_but_DelSelectedPoints.CustomizationFormText = "layoutControlItem4";
            this.lc_but_DelSelectedPoints.Location = new System.Drawing.Point(0, 497);
            this.lc_but_DelSelectedPoints.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_DelSelectedPoints.MinSize = new System.Drawing.Size(152, 31);
            this.lc_but_DelSelectedPoints.Name = "lc_but_DelSelectedPoints";
            this.lc_but_DelSelectedPoints.Size = new System.Drawing.Size(436, 31);
            this.lc_but_DelSelectedPoints.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_DelSelectedPoints.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_DelSelectedPoints.TextVisible = false;
            // 
            // lc_but_CreatePointgroup
            // 
            this.lc_but_CreatePointgroup.Control = this.but_MoveToPointgroup;
            this.lc_but_CreatePointgroup.CustomizationFormText = "";
            this.lc_but_CreatePointgroup.Location = new System.Drawing.Point(0, 528);
            this.lc_but_CreatePointgroup.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_CreatePointgroup.MinSize = new System.Drawing.Size(222, 31);
            this.lc_but_CreatePointgroup.Name = "lc_but_CreatePointgroup";
            this.lc_but_CreatePointgroup.Size = new System.Drawing.Size(436, 31);
            this.lc_but_CreatePointgroup.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_CreatePointgroup.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_CreatePointgroup.TextVisible = false;
            // 
            // layoutControlGroupPunkte
            // 
            this.layoutControlGroupPunkte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroupPunkte.Location = new System.Drawing.Point(0, 256);
            this.layoutControlGroupPunkte.Name = "layoutControlGroupPunkte";
            this.layoutControlGroupPunkte.Size = new System.Drawing.Size(436, 147);
            this.layoutControlGroupPunkte.Text = "";
            // 
            // xctrlPunktkonstruktionPunktgruppen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlPunktkonstruktionPunktgruppen";
            this.Size = new System.Drawing.Size(460, 649);
            this.Load += new System.EventHandler(this.xctrlPunktkonstruktionPunktgruppen_Load);
            this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionPunktgruppen_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SELECTIONFILTER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SELECTIONMODE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z_Absolut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_SELECTIONMODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_ERFASSEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Anzahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_DIRECTIONVECTOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Z_Absolut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_SELECTIONFILTER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_PERFORM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_PERFORMCODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DelSelectedPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_CreatePointgroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkte)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEdit_Z;
        private DevExpress.XtraEditors.TextEdit textEdit_Y;
        private DevExpress.XtraEditors.TextEdit textEdit_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Y;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Z;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Z_Absolut;
        private DevExpress.XtraEditors.LabelControl lbl_Anzahl_Punkte;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_Anzahl;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_Z_Absolut;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PERFORM;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ERFASSEN;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_ERFASSEN;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_PERFORM;
        private DevExpress.XtraEditors.SimpleButton but_DelSelectedPoints;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_DelSelectedPoints;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SELECTIONMODE;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_SELECTIONMODE;
        private DevExpress.XtraEditors.SimpleButton but_MoveToPointgroup;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_CreatePointgroup;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SELECTIONFILTER;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_SELECTIONFILTER;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PERFORMCODE;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_PERFORMCODE;
        private DevExpress.XtraEditors.SimpleButton simpleButton_DIRECTIONVECTOR;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_DIRECTIONVECTOR;
        private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPunkte;
    }
}
