namespace lorsaTra
{
    partial class xctrlPunktkonstruktionFlaechenschwerpunkt
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.labelControl_DELTAZ_UNIT = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_DELTAZ = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            this.but_PunktAbsetzen = new DevExpress.XtraEditors.SimpleButton();
            this.xctrlPunktwerteAuswahl = new xctrlPunktwerteAuswahl();
            this.comboBoxEdit_Modus_Z = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_PickArea = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_PickArea = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_X = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_Y = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_Modus_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_DELTAZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControl_DELTAZ_UNIT = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_xctrlPunktwerteAuswahl1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupKoordinaten = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modus_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PickArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Modus_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKoordinaten)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControl_DELTAZ_UNIT);
            this.layoutControl1.Controls.Add(this.textEdit_DELTAZ);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.textEdit_Y);
            this.layoutControl1.Controls.Add(this.textEdit_X);
            this.layoutControl1.Controls.Add(this.but_PunktAbsetzen);
            this.layoutControl1.Controls.Add(this.xctrlPunktwerteAuswahl);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Modus_Z);
            this.layoutControl1.Controls.Add(this.but_PickArea);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1030, 456, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(358, 674);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_DELTAZ_UNIT
            // 
            this.labelControl_DELTAZ_UNIT.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_DELTAZ_UNIT.Appearance.Options.UseFont = true;
            this.labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(319, 163);
            this.labelControl_DELTAZ_UNIT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_DELTAZ_UNIT.Name = "labelControl_DELTAZ_UNIT";
            this.labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(25, 27);
            this.labelControl_DELTAZ_UNIT.StyleController = this.layoutControl1;
            this.labelControl_DELTAZ_UNIT.TabIndex = 17;
            this.labelControl_DELTAZ_UNIT.Text = "m";
            // 
            // textEdit_DELTAZ
            // 
            this.textEdit_DELTAZ.EditValue = "0.00";
            this.textEdit_DELTAZ.Location = new System.Drawing.Point(152, 163);
            this.textEdit_DELTAZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_DELTAZ.Name = "textEdit_DELTAZ";
            this.textEdit_DELTAZ.Properties.AutoHeight = false;
            this.textEdit_DELTAZ.Size = new System.Drawing.Size(163, 27);
            this.textEdit_DELTAZ.StyleController = this.layoutControl1;
            this.textEdit_DELTAZ.TabIndex = 16;
            this.textEdit_DELTAZ.EditValueChanged += new System.EventHandler(this.textEdit_DELTAZ_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(319, 101);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(25, 27);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 15;
            this.labelControl2.Text = "m";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(319, 70);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(25, 27);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "m";
            // 
            // textEdit_Y
            // 
            this.textEdit_Y.Location = new System.Drawing.Point(152, 101);
            this.textEdit_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.AutoHeight = false;
            this.textEdit_Y.Size = new System.Drawing.Size(163, 27);
            this.textEdit_Y.StyleController = this.layoutControl1;
            this.textEdit_Y.TabIndex = 13;
            this.textEdit_Y.EditValueChanged += new System.EventHandler(this.textEdit_Y_EditValueChanged);
            // 
            // textEdit_X
            // 
            this.textEdit_X.Location = new System.Drawing.Point(152, 70);
            this.textEdit_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.AutoHeight = false;
            this.textEdit_X.Size = new System.Drawing.Size(163, 27);
            this.textEdit_X.StyleController = this.layoutControl1;
            this.textEdit_X.TabIndex = 12;
            this.textEdit_X.EditValueChanged += new System.EventHandler(this.textEdit_X_EditValueChanged);
            // 
            // but_PunktAbsetzen
            // 
            this.but_PunktAbsetzen.Enabled = false;
            this.but_PunktAbsetzen.Location = new System.Drawing.Point(14, 300);
            this.but_PunktAbsetzen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_PunktAbsetzen.Name = "but_PunktAbsetzen";
            this.but_PunktAbsetzen.Size = new System.Drawing.Size(330, 27);
            this.but_PunktAbsetzen.StyleController = this.layoutControl1;
            this.but_PunktAbsetzen.TabIndex = 11;
            this.but_PunktAbsetzen.Text = "Punkt absetzen";
            this.but_PunktAbsetzen.Click += new System.EventHandler(this.but_PunktAbsetzen_Click);
            // 
            // xctrlPunktwerteAuswahl
            // 
            this.xctrlPunktwerteAuswahl.Location = new System.Drawing.Point(12, 194);
            this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.xctrlPunktwerteAuswahl.Name = "xctrlPunktwerteAuswahl";
            this.xctrlPunktwerteAuswahl.Size = new System.Drawing.Size(334, 102);
            this.xctrlPunktwerteAuswahl.TabIndex = 10;
            // 
            // comboBoxEdit_Modus_Z
            // 
            this.comboBoxEdit_Modus_Z.Location = new System.Drawing.Point(152, 132);
            this.comboBoxEdit_Modus_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_Modus_Z.Name = "comboBoxEdit_Modus_Z";
            this.comboBoxEdit_Modus_Z.Properties.AutoHeight = false;
            this.comboBoxEdit_Modus_Z.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Modus_Z.Size = new System.Drawing.Size(192, 27);
            this.comboBoxEdit_Modus_Z.StyleController = this.layoutControl1;
            this.comboBoxEdit_Modus_Z.TabIndex = 8;
            this.comboBoxEdit_Modus_Z.EditValueChanged += new System.EventHandler(this.comboBoxEdit_Modus_Z_EditValueChanged);
            // 
            // but_PickArea
            // 
            this.but_PickArea.Location = new System.Drawing.Point(14, 39);
            this.but_PickArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_PickArea.Name = "but_PickArea";
            this.but_PickArea.Size = new System.Drawing.Size(330, 27);
            this.but_PickArea.StyleController = this.layoutControl1;
            this.but_PickArea.TabIndex = 4;
            this.but_PickArea.Text = "Fläche wählen";
            this.but_PickArea.Click += new System.EventHandler(this.but_PickArea_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(358, 674);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 338);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 23);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(356, 334);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_PickArea,
            this.lc_textEdit_X,
            this.layoutControlItem1,
            this.lc_textEdit_Y,
            this.layoutControlItem2,
            this.lc_comboBoxEdit_Modus_Z,
            this.lc_textEdit_DELTAZ,
            this.lc_labelControl_DELTAZ_UNIT,
            this.lc_xctrlPunktwerteAuswahl1,
            this.lc_but_PunktAbsetzen});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroup2.Size = new System.Drawing.Size(356, 338);
            this.layoutControlGroup2.Text = "Punktwahl";
            // 
            // lc_but_PickArea
            // 
            this.lc_but_PickArea.Control = this.but_PickArea;
            this.lc_but_PickArea.CustomizationFormText = "layoutControlItem1";
            this.lc_but_PickArea.Location = new System.Drawing.Point(0, 0);
            this.lc_but_PickArea.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_PickArea.MinSize = new System.Drawing.Size(93, 31);
            this.lc_but_PickArea.Name = "lc_but_PickArea";
            this.lc_but_PickArea.Size = new System.Drawing.Size(334, 31);
            this.lc_but_PickArea.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PickArea.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PickArea.TextVisible = false;
            // 
            // lc_textEdit_X
            // 
            this.lc_textEdit_X.Control = this.textEdit_X;
            this.lc_textEdit_X.CustomizationFormText = "X:";
            this.lc_textEdit_X.Location = new System.Drawing.Point(0, 31);
            this.lc_textEdit_X.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_textEdit_X.MinSize = new System.Drawing.Size(211, 31);
            this.lc_textEdit_X.Name = "lc_textEdit_X";
            this.lc_textEdit_X.Size = new System.Drawing.Size(305, 31);
            this.lc_textEdit_X.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_X.Text = "X:";
            this.lc_textEdit_X.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_textEdit_X.TextSize = new System.Drawing.Size(127, 16);
            this.lc_textEdit_X.TextToControlDistance = 11;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(305, 31);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(29, 31);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(29, 31);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(29, 31);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_textEdit_Y
            // 
            this.lc_textEdit_Y.Control = this.textEdit_Y;
            this.lc_textEdit_Y.CustomizationFormText = "Y:";
            this.lc_textEdit_Y.Location = new System.Drawing.Point(0, 62);
            this.lc_textEdit_Y.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_textEdit_Y.MinSize = new System.Drawing.Size(211, 31);
            this.lc_textEdit_Y.Name = "lc_textEdit_Y";
            this.lc_textEdit_Y.Size = new System.Drawing.Size(305, 31);
            this.lc_textEdit_Y.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_Y.Text = "Y:";
            this.lc_textEdit_Y.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_textEdit_Y.TextSize = new System.Drawing.Size(127, 16);
            this.lc_textEdit_Y.TextToControlDistance = 11;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl2;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(305, 62);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(29, 31);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(29, 31);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(29, 31);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lc_comboBoxEdit_Modus_Z
            // 
            this.lc_comboBoxEdit_Modus_Z.Control = this.comboBoxEdit_Modus_Z;
            this.lc_comboBoxEdit_Modus_Z.CustomizationFormText = "lc_comboBoxEdit_Modus_Z";
            this.lc_comboBoxEdit_Modus_Z.Location = new System.Drawing.Point(0, 93);
            this.lc_comboBoxEdit_Modus_Z.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_comboBoxEdit_Modus_Z.MinSize = new System.Drawing.Size(204, 31);
            this.lc_comboBoxEdit_Modus_Z.Name = "lc_comboBoxEdit_Modus_Z";
            this.lc_comboBoxEdit_Modus_Z.Size = new System.Drawing.Size(334, 31);
            this.lc_comboBoxEdit_Modus_Z.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_Modus_Z.Text = "Höhenbezug:";
            this.lc_comboBoxEdit_Modus_Z.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_comboBoxEdit_Modus_Z.TextSize = new System.Drawing.Size(133, 16);
            this.lc_comboBoxEdit_Modus_Z.TextToControlDistance = 5;
            // 
            // lc_textEdit_DELTAZ
            // 
            this.lc_textEdit_DELTAZ.Control = this.textEdit_DELTAZ;
            this.lc_textEdit_DELTAZ.Location = new System.Drawing.Point(0, 124);
            this.lc_textEdit_DELTAZ.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_textEdit_DELTAZ.MinSize = new System.Drawing.Size(204, 31);
            this.lc_textEdit_DELTAZ.Name = "lc_textEdit_DELTAZ";
            this.lc_textEdit_DELTAZ.Size = new System.Drawing.Size(305, 31);
            this.lc_textEdit_DELTAZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_DELTAZ.Text = "Höhenabsetzen:";
            this.lc_textEdit_DELTAZ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_textEdit_DELTAZ.TextSize = new System.Drawing.Size(127, 25);
            this.lc_textEdit_DELTAZ.TextToControlDistance = 11;
            this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControl_DELTAZ_UNIT
            // 
            this.lc_labelControl_DELTAZ_UNIT.Control = this.labelControl_DELTAZ_UNIT;
            this.lc_labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(305, 124);
            this.lc_labelControl_DELTAZ_UNIT.MaxSize = new System.Drawing.Size(29, 31);
            this.lc_labelControl_DELTAZ_UNIT.MinSize = new System.Drawing.Size(29, 31);
            this.lc_labelControl_DELTAZ_UNIT.Name = "lc_labelControl_DELTAZ_UNIT";
            this.lc_labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(29, 31);
            this.lc_labelControl_DELTAZ_UNIT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControl_DELTAZ_UNIT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControl_DELTAZ_UNIT.TextVisible = false;
            this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_xctrlPunktwerteAuswahl1
            // 
            this.lc_xctrlPunktwerteAuswahl1.Control = this.xctrlPunktwerteAuswahl;
            this.lc_xctrlPunktwerteAuswahl1.CustomizationFormText = "lc_xctrlPunktwerteAuswahl1";
            this.lc_xctrlPunktwerteAuswahl1.Location = new System.Drawing.Point(0, 155);
            this.lc_xctrlPunktwerteAuswahl1.MaxSize = new System.Drawing.Size(0, 106);
            this.lc_xctrlPunktwerteAuswahl1.MinSize = new System.Drawing.Size(202, 106);
            this.lc_xctrlPunktwerteAuswahl1.Name = "lc_xctrlPunktwerteAuswahl1";
            this.lc_xctrlPunktwerteAuswahl1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.lc_xctrlPunktwerteAuswahl1.Size = new System.Drawing.Size(334, 106);
            this.lc_xctrlPunktwerteAuswahl1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlPunktwerteAuswahl1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlPunktwerteAuswahl1.TextVisible = false;
            // 
            // lc_but_PunktAbsetzen
            // 
            this.lc_but_PunktAbsetzen.Control = this.but_PunktAbsetzen;
            this.lc_but_PunktAbsetzen.CustomizationFormText = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Location = new System.Drawing.Point(0, 261);
            this.lc_but_PunktAbsetzen.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_PunktAbsetzen.MinSize = new System.Drawing.Size(97, 31);
            this.lc_but_PunktAbsetzen.Name = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Size = new System.Drawing.Size(334, 31);
            this.lc_but_PunktAbsetzen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAbsetzen.TextVisible = false;
            // 
            // layoutControlGroupKoordinaten
            // 
            this.layoutControlGroupKoordinaten.CustomizationFormText = "Koordinaten";
            this.layoutControlGroupKoordinaten.Location = new System.Drawing.Point(0, 82);
            this.layoutControlGroupKoordinaten.Name = "layoutControlGroupKoordinaten";
            this.layoutControlGroupKoordinaten.Size = new System.Drawing.Size(291, 94);
            this.layoutControlGroupKoordinaten.Text = "Koordinaten";
            // 
            // xctrlPunktkonstruktionFlaechenschwerpunkt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlPunktkonstruktionFlaechenschwerpunkt";
            this.Size = new System.Drawing.Size(358, 674);
            this.Load += new System.EventHandler(this.xctrlPunktkonstruktionFlaechenschwerpunkt_Load);
            this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionFlaechenschwerpunkt_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modus_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PickArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Modus_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKoordinaten)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_PickArea;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PickArea;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKoordinaten;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modus_Z;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_Modus_Z;
        private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlPunktwerteAuswahl1;
        private DevExpress.XtraEditors.SimpleButton but_PunktAbsetzen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAbsetzen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Y;
        private DevExpress.XtraEditors.TextEdit textEdit_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_Y;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl labelControl_DELTAZ_UNIT;
        private DevExpress.XtraEditors.TextEdit textEdit_DELTAZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_DELTAZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControl_DELTAZ_UNIT;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    }
}
