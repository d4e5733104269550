namespace evmeVia {
    partial class xctrlDachAnlegen {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlDrempelhoehe_Unit = new DevExpress.XtraEditors.LabelControl();
            this.textEditDrempelhoehe = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDachdicke_Unit = new DevExpress.XtraEditors.LabelControl();
            this.textEditDachdicke = new DevExpress.XtraEditors.TextEdit();
            this.labelControlTraufenhoehe_Unit = new DevExpress.XtraEditors.LabelControl();
            this.textEditTraufenhoehe = new DevExpress.XtraEditors.TextEdit();
            this.labelControlFirsthoehe_Unit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDachueberstand_Unit = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonConstructRoof = new DevExpress.XtraEditors.SimpleButton();
            this.textEditFirsthoehe = new DevExpress.XtraEditors.TextEdit();
            this.textEditDachueberstand = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditTyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDachueberstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditFirsthoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonConstructRoof = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_labelControlDachueberstand_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlFirsthoehe_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditTraufenhoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlTraufenhoehe_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditDachdicke = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlDachdicke_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDrempelhoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlDrempelhoehe_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlLayerSelection1 = new evmeVia.xctrlLayerSelection();
            this.lc_xctrlLayerSelection1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDrempelhoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDachdicke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTraufenhoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFirsthoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDachueberstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDachueberstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFirsthoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonConstructRoof)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlDachueberstand_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlFirsthoehe_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditTraufenhoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlTraufenhoehe_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDachdicke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlDachdicke_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDrempelhoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlDrempelhoehe_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControlDrempelhoehe_Unit);
            this.layoutControl1.Controls.Add(this.textEditDrempelhoehe);
            this.layoutControl1.Controls.Add(this.labelControlDachdicke_Unit);
            this.layoutControl1.Controls.Add(this.textEditDachdicke);
            this.layoutControl1.Controls.Add(this.labelControlTraufenhoehe_Unit);
            this.layoutControl1.Controls.Add(this.textEditTraufenhoehe);
            this.layoutControl1.Controls.Add(this.labelControlFirsthoehe_Unit);
            this.layoutControl1.Controls.Add(this.labelControlDachueberstand_Unit);
            this.layoutControl1.Controls.Add(this.simpleButtonConstructRoof);
            this.layoutControl1.Controls.Add(this.xctrlLayerSelection1);
            this.layoutControl1.Controls.Add(this.textEditFirsthoehe);
            this.layoutControl1.Controls.Add(this.textEditDachueberstand);
            this.layoutControl1.Controls.Add(this.comboBoxEditTyp);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControlDrempelhoehe_Unit
            // 
            this.labelControlDrempelhoehe_Unit.Location = new System.Drawing.Point(299, 108);
            this.labelControlDrempelhoehe_Unit.Name = "labelControlDrempelhoehe_Unit";
            this.labelControlDrempelhoehe_Unit.Size = new System.Drawing.Size(16, 20);
            this.labelControlDrempelhoehe_Unit.StyleController = this.layoutControl1;
            this.labelControlDrempelhoehe_Unit.TabIndex = 16;
            this.labelControlDrempelhoehe_Unit.Text = "m";
            // 
            // textEditDrempelhoehe
            // 
            this.textEditDrempelhoehe.EditValue = "0";
            this.textEditDrempelhoehe.Location = new System.Drawing.Point(108, 108);
            this.textEditDrempelhoehe.Name = "textEditDrempelhoehe";
            this.textEditDrempelhoehe.Size = new System.Drawing.Size(187, 20);
            this.textEditDrempelhoehe.StyleController = this.layoutControl1;
            this.textEditDrempelhoehe.TabIndex = 15;
            // 
            // labelControlDachdicke_Unit
            // 
            this.labelControlDachdicke_Unit.Location = new System.Drawing.Point(299, 60);
            this.labelControlDachdicke_Unit.Name = "labelControlDachdicke_Unit";
            this.labelControlDachdicke_Unit.Size = new System.Drawing.Size(16, 20);
            this.labelControlDachdicke_Unit.StyleController = this.layoutControl1;
            this.labelControlDachdicke_Unit.TabIndex = 14;
            this.labelControlDachdicke_Unit.Text = "m";
            // 
            // textEditDachdicke
            // 
            this.textEditDachdicke.EditValue = "0";
            this.textEditDachdicke.Location = new System.Drawing.Point(108, 60);
            this.textEditDachdicke.Name = "textEditDachdicke";
            this.textEditDachdicke.Size = new System.Drawing.Size(187, 20);
            this.textEditDachdicke.StyleController = this.layoutControl1;
            this.textEditDachdicke.TabIndex = 13;
            // 
            // labelControlTraufenhoehe_Unit
            // 
            this.labelControlTraufenhoehe_Unit.Location = new System.Drawing.Point(299, 84);
            this.labelControlTraufenhoehe_Unit.Name = "labelControlTraufenhoehe_Unit";
            this.labelControlTraufenhoehe_Unit.Size = new System.Drawing.Size(16, 20);
            this.labelControlTraufenhoehe_Unit.StyleController = this.layoutControl1;
            this.labelControlTraufenhoehe_Unit.TabIndex = 12;
            this.labelControlTraufenhoehe_Unit.Text = "m";
            // 
            // textEditTraufenhoehe
            // 
            this.textEditTraufenhoehe.EditValue = "0";
            this.textEditTraufenhoehe.Location = new System.Drawing.Point(108, 84);
            this.textEditTraufenhoehe.Name = "textEditTraufenhoehe";
            this.textEditTraufenhoehe.Size = new System.Drawing.Size(187, 20);
            this.textEditTraufenhoehe.StyleController = this.layoutControl1;
            this.textEditTraufenhoehe.TabIndex = 11;
            // 
            // labelControlFirsthoehe_Unit
            // 
            this.labelControlFirsthoehe_Unit.Location = new System.Drawing.Point(299, 132);
            this.labelControlFirsthoehe_Unit.Name = "labelControlFirsthoehe_Unit";
            this.labelControlFirsthoehe_Unit.Size = new System.Drawing.Size(16, 20);
            this.labelControlFirsthoehe_Unit.StyleController = this.layoutControl1;
            this.labelControlFirsthoehe_Unit.TabIndex = 10;
            this.labelControlFirsthoehe_Unit.Text = "m";
            // 
            // labelControlDachueberstand_Unit
            // 
            this.labelControlDachueberstand_Unit.Location = new System.Drawing.Point(299, 36);
            this.labelControlDachueberstand_Unit.Name = "labelControlDachueberstand_Unit";
            this.labelControlDachueberstand_Unit.Size = new System.Drawing.Size(16, 20);
            this.labelControlDachueberstand_Unit.StyleController = this.layoutControl1;
            this.labelControlDachueberstand_Unit.TabIndex = 9;
            this.labelControlDachueberstand_Unit.Text = "m";
            // 
            // simpleButtonConstructRoof
            // 
            this.simpleButtonConstructRoof.Location = new System.Drawing.Point(12, 387);
            this.simpleButtonConstructRoof.Name = "simpleButtonConstructRoof";
            this.simpleButtonConstructRoof.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonConstructRoof.StyleController = this.layoutControl1;
            this.simpleButtonConstructRoof.TabIndex = 8;
            this.simpleButtonConstructRoof.Text = "Neues Dachgeschoss erzeugen";
            this.simpleButtonConstructRoof.Click += new System.EventHandler(this.simpleButtonConstructRoof_Click);
            // 
            // textEditFirsthoehe
            // 
            this.textEditFirsthoehe.EditValue = "0";
            this.textEditFirsthoehe.Location = new System.Drawing.Point(108, 132);
            this.textEditFirsthoehe.Name = "textEditFirsthoehe";
            this.textEditFirsthoehe.Size = new System.Drawing.Size(187, 20);
            this.textEditFirsthoehe.StyleController = this.layoutControl1;
            this.textEditFirsthoehe.TabIndex = 6;
            // 
            // textEditDachueberstand
            // 
            this.textEditDachueberstand.EditValue = "0";
            this.textEditDachueberstand.Location = new System.Drawing.Point(108, 36);
            this.textEditDachueberstand.Name = "textEditDachueberstand";
            this.textEditDachueberstand.Size = new System.Drawing.Size(187, 20);
            this.textEditDachueberstand.StyleController = this.layoutControl1;
            this.textEditDachueberstand.TabIndex = 5;
            // 
            // comboBoxEditTyp
            // 
            this.comboBoxEditTyp.Location = new System.Drawing.Point(108, 12);
            this.comboBoxEditTyp.Name = "comboBoxEditTyp";
            this.comboBoxEditTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTyp.Size = new System.Drawing.Size(207, 20);
            this.comboBoxEditTyp.StyleController = this.layoutControl1;
            this.comboBoxEditTyp.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditTyp,
            this.lc_textEditDachueberstand,
            this.lc_textEditFirsthoehe,
            this.lc_simpleButtonConstructRoof,
            this.emptySpaceItem1,
            this.lc_labelControlDachueberstand_Unit,
            this.lc_labelControlFirsthoehe_Unit,
            this.lc_textEditTraufenhoehe,
            this.lc_labelControlTraufenhoehe_Unit,
            this.layoutControlGroup2,
            this.lc_textEditDachdicke,
            this.lc_labelControlDachdicke_Unit,
            this.lc_textEditDrempelhoehe,
            this.lc_labelControlDrempelhoehe_Unit});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditTyp
            // 
            this.lc_comboBoxEditTyp.Control = this.comboBoxEditTyp;
            this.lc_comboBoxEditTyp.CustomizationFormText = "Typ";
            this.lc_comboBoxEditTyp.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditTyp.Name = "lc_comboBoxEditTyp";
            this.lc_comboBoxEditTyp.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditTyp.Text = "Typ";
            this.lc_comboBoxEditTyp.TextSize = new System.Drawing.Size(84, 13);
            this.lc_comboBoxEditTyp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // 
            // lc_textEditDachueberstand
            // 
            this.lc_textEditDachueberstand.Control = this.textEditDachueberstand;
            this.lc_textEditDachueberstand.CustomizationFormText = "Dachüberstand";
            this.lc_textEditDachueberstand.Location = new System.Drawing.Point(0, 24);
            this.lc_textEditDachueberstand.Name = "lc_textEditDachueberstand";
            this.lc_textEditDachueberstand.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditDachueberstand.Text = "Dachüberstand";
            this.lc_textEditDachueberstand.TextSize = new System.Drawing.Size(84, 13);
            // 
            // lc_textEditFirsthoehe
            // 
            this.lc_textEditFirsthoehe.Control = this.textEditFirsthoehe;
            this.lc_textEditFirsthoehe.CustomizationFormText = "Firsthoehe";
            this.lc_textEditFirsthoehe.Location = new System.Drawing.Point(0, 120);
            this.lc_textEditFirsthoehe.Name = "lc_textEditFirsthoehe";
            this.lc_textEditFirsthoehe.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditFirsthoehe.Text = "Firsthöhe (über Traufe)";
            this.lc_textEditFirsthoehe.TextSize = new System.Drawing.Size(84, 13);
            // 
            // lc_simpleButtonConstructRoof
            // 
            this.lc_simpleButtonConstructRoof.Control = this.simpleButtonConstructRoof;
            this.lc_simpleButtonConstructRoof.CustomizationFormText = "simpleButtonConstructRoof";
            this.lc_simpleButtonConstructRoof.Location = new System.Drawing.Point(0, 375);
            this.lc_simpleButtonConstructRoof.Name = "lc_simpleButtonConstructRoof";
            this.lc_simpleButtonConstructRoof.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonConstructRoof.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonConstructRoof.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 401);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 171);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_labelControlDachueberstand_Unit
            // 
            this.lc_labelControlDachueberstand_Unit.Control = this.labelControlDachueberstand_Unit;
            this.lc_labelControlDachueberstand_Unit.CustomizationFormText = "lc_labelControlDachueberstand_Unit";
            this.lc_labelControlDachueberstand_Unit.Location = new System.Drawing.Point(287, 24);
            this.lc_labelControlDachueberstand_Unit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlDachueberstand_Unit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlDachueberstand_Unit.Name = "lc_labelControlDachueberstand_Unit";
            this.lc_labelControlDachueberstand_Unit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlDachueberstand_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlDachueberstand_Unit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlDachueberstand_Unit.TextVisible = false;
            // 
            // lc_labelControlFirsthoehe_Unit
            // 
            this.lc_labelControlFirsthoehe_Unit.Control = this.labelControlFirsthoehe_Unit;
            this.lc_labelControlFirsthoehe_Unit.CustomizationFormText = "lc_labelControlFirsthoehe_Unit";
            this.lc_labelControlFirsthoehe_Unit.Location = new System.Drawing.Point(287, 120);
            this.lc_labelControlFirsthoehe_Unit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlFirsthoehe_Unit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlFirsthoehe_Unit.Name = "lc_labelControlFirsthoehe_Unit";
            this.lc_labelControlFirsthoehe_Unit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlFirsthoehe_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlFirsthoehe_Unit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlFirsthoehe_Unit.TextVisible = false;
            // 
            // lc_textEditTraufenhoehe
            // 
            this.lc_textEditTraufenhoehe.Control = this.textEditTraufenhoehe;
            this.lc_textEditTraufenhoehe.CustomizationFormText = "Traufenhöhe";
            this.lc_textEditTraufenhoehe.Location = new System.Drawing.Point(0, 72);
            this.lc_textEditTraufenhoehe.Name = "lc_textEditTraufenhoehe";
            this.lc_textEditTraufenhoehe.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditTraufenhoehe.Text = "Traufenhöhe (a. G.)";
            this.lc_textEditTraufenhoehe.TextSize = new System.Drawing.Size(84, 13);
            // 
            // lc_labelControlTraufenhoehe_Unit
            // 
            this.lc_labelControlTraufenhoehe_Unit.Control = this.labelControlTraufenhoehe_Unit;
            this.lc_labelControlTraufenhoehe_Unit.CustomizationFormText = "lc_labelControlTraufenhoehe_Unit";
            this.lc_labelControlTraufenhoehe_Unit.Location = new System.Drawing.Point(287, 72);
            this.lc_labelControlTraufenhoehe_Unit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlTraufenhoehe_Unit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlTraufenhoehe_Unit.Name = "lc_labelControlTraufenhoehe_Unit";
            this.lc_labelControlTraufenhoehe_Unit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlTraufenhoehe_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlTraufenhoehe_Unit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlTraufenhoehe_Unit.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_xctrlLayerSelection1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 144);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(307, 231);
            this.layoutControlGroup2.Text = "Layer";
            // 
            // lc_textEditDachdicke
            // 
            this.lc_textEditDachdicke.Control = this.textEditDachdicke;
            this.lc_textEditDachdicke.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditDachdicke.Name = "lc_textEditDachdicke";
            this.lc_textEditDachdicke.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditDachdicke.Text = "Dachdicke";
            this.lc_textEditDachdicke.TextSize = new System.Drawing.Size(84, 13);
            // 
            // lc_labelControlDachdicke_Unit
            // 
            this.lc_labelControlDachdicke_Unit.Control = this.labelControlDachdicke_Unit;
            this.lc_labelControlDachdicke_Unit.Location = new System.Drawing.Point(287, 48);
            this.lc_labelControlDachdicke_Unit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlDachdicke_Unit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlDachdicke_Unit.Name = "lc_labelControlDachdicke_Unit";
            this.lc_labelControlDachdicke_Unit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlDachdicke_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlDachdicke_Unit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlDachdicke_Unit.TextVisible = false;
            // 
            // lc_textEditDrempelhoehe
            // 
            this.lc_textEditDrempelhoehe.Control = this.textEditDrempelhoehe;
            this.lc_textEditDrempelhoehe.Location = new System.Drawing.Point(0, 96);
            this.lc_textEditDrempelhoehe.Name = "lc_textEditDrempelhoehe";
            this.lc_textEditDrempelhoehe.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditDrempelhoehe.Text = "Drempelhoehe (a.G.)";
            this.lc_textEditDrempelhoehe.TextSize = new System.Drawing.Size(84, 13);
            this.lc_textEditDrempelhoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // 
            // lc_labelControlDrempelhoehe_Unit
            // 
            this.lc_labelControlDrempelhoehe_Unit.Control = this.labelControlDrempelhoehe_Unit;
            this.lc_labelControlDrempelhoehe_Unit.Location = new System.Drawing.Point(287, 96);
            this.lc_labelControlDrempelhoehe_Unit.MinSize = new System.Drawing.Size(12, 17);
            this.lc_labelControlDrempelhoehe_Unit.Name = "lc_labelControlDrempelhoehe_Unit";
            this.lc_labelControlDrempelhoehe_Unit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlDrempelhoehe_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlDrempelhoehe_Unit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlDrempelhoehe_Unit.TextVisible = false;
            this.lc_labelControlDrempelhoehe_Unit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // 
            // xctrlLayerSelection1
            // 
            this.xctrlLayerSelection1.Location = new System.Drawing.Point(24, 189);
            this.xctrlLayerSelection1.Name = "xctrlLayerSelection1";
            this.xctrlLayerSelection1.Size = new System.Drawing.Size(279, 182);
            this.xctrlLayerSelection1.TabIndex = 7;
            // 
            // lc_xctrlLayerSelection1
            // 
            this.lc_xctrlLayerSelection1.Control = this.xctrlLayerSelection1;
            this.lc_xctrlLayerSelection1.CustomizationFormText = "xctrlLayerSelection1";
            this.lc_xctrlLayerSelection1.Location = new System.Drawing.Point(0, 0);
            this.lc_xctrlLayerSelection1.Name = "lc_xctrlLayerSelection1";
            this.lc_xctrlLayerSelection1.Size = new System.Drawing.Size(283, 186);
            this.lc_xctrlLayerSelection1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlLayerSelection1.TextVisible = false;
            // 
            // xctrlDachAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlDachAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlDachAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDrempelhoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDachdicke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTraufenhoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFirsthoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDachueberstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDachueberstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFirsthoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonConstructRoof)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlDachueberstand_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlFirsthoehe_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditTraufenhoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlTraufenhoehe_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDachdicke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlDachdicke_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDrempelhoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlDrempelhoehe_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditTyp;
        private DevExpress.XtraEditors.TextEdit textEditFirsthoehe;
        private DevExpress.XtraEditors.TextEdit textEditDachueberstand;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDachueberstand;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditFirsthoehe;
        private xctrlLayerSelection xctrlLayerSelection1;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelection1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonConstructRoof;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonConstructRoof;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl labelControlDachueberstand_Unit;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlDachueberstand_Unit;
        private DevExpress.XtraEditors.LabelControl labelControlTraufenhoehe_Unit;
        private DevExpress.XtraEditors.TextEdit textEditTraufenhoehe;
        private DevExpress.XtraEditors.LabelControl labelControlFirsthoehe_Unit;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlFirsthoehe_Unit;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditTraufenhoehe;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlTraufenhoehe_Unit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.LabelControl labelControlDachdicke_Unit;
        private DevExpress.XtraEditors.TextEdit textEditDachdicke;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDachdicke;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlDachdicke_Unit;
        private DevExpress.XtraEditors.LabelControl labelControlDrempelhoehe_Unit;
        private DevExpress.XtraEditors.TextEdit textEditDrempelhoehe;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDrempelhoehe;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlDrempelhoehe_Unit;
    }
}
