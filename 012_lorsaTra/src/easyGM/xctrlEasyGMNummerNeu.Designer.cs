namespace lorsaTra.easyGM {
    partial class xctrlEasyGMNummerNeu {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.checkEditForceOverwrite2 = new DevExpress.XtraEditors.CheckEdit();
			this.textEditNumber2 = new DevExpress.XtraEditors.TextEdit();
			this.textEditNumber1 = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.textEditPraefix2 = new DevExpress.XtraEditors.TextEdit();
			this.textEditPraefix1 = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEditGroup = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEditGroup = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditAllActive = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditAll = new DevExpress.XtraEditors.CheckEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lc_checkEditAll = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_comboBoxEditGroup = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_checkEditAllActive = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_checkEditGroup = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lc_textEditPraefix1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_textEditNumber1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lc_textEditPraefix2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_textEditNumber2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_checkEditForceOverwrite2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditForceOverwrite2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNumber2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNumber1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPraefix2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPraefix1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAllActive.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAllActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditPraefix1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditNumber1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditPraefix2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditNumber2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditForceOverwrite2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.checkEditForceOverwrite2);
			this.layoutControl1.Controls.Add(this.textEditNumber2);
			this.layoutControl1.Controls.Add(this.textEditNumber1);
			this.layoutControl1.Controls.Add(this.simpleButtonCancel);
			this.layoutControl1.Controls.Add(this.simpleButtonOK);
			this.layoutControl1.Controls.Add(this.textEditPraefix2);
			this.layoutControl1.Controls.Add(this.textEditPraefix1);
			this.layoutControl1.Controls.Add(this.comboBoxEditGroup);
			this.layoutControl1.Controls.Add(this.checkEditGroup);
			this.layoutControl1.Controls.Add(this.checkEditAllActive);
			this.layoutControl1.Controls.Add(this.checkEditAll);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(436, 390);
            this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// checkEditForceOverwrite2
			// 
			this.checkEditForceOverwrite2.Location = new System.Drawing.Point(273, 285);
            this.checkEditForceOverwrite2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditForceOverwrite2.Name = "checkEditForceOverwrite2";
			this.checkEditForceOverwrite2.Properties.Caption = "Überschreiben";
			this.checkEditForceOverwrite2.Size = new System.Drawing.Size(147, 21);
			this.checkEditForceOverwrite2.StyleController = this.layoutControl1;
			toolTipItem2.Text = "Markieren wenn bereits eine Objektnummer vorhanden ist und überschrieben werden soll" +
    "";
			superToolTip2.Items.Add(toolTipItem2);
			this.checkEditForceOverwrite2.SuperTip = superToolTip2;
			this.checkEditForceOverwrite2.TabIndex = 17;
			// 
			// textEditNumber2
			// 
			this.textEditNumber2.Location = new System.Drawing.Point(70, 285);
            this.textEditNumber2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditNumber2.Name = "textEditNumber2";
			this.textEditNumber2.Size = new System.Drawing.Size(199, 22);
			this.textEditNumber2.StyleController = this.layoutControl1;
			this.textEditNumber2.TabIndex = 16;
			this.textEditNumber2.EditValueChanged += new System.EventHandler(this.textEditNumber2_EditValueChanged);
			// 
			// textEditNumber1
			// 
			this.textEditNumber1.EditValue = "1010";
			this.textEditNumber1.Location = new System.Drawing.Point(70, 179);
            this.textEditNumber1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditNumber1.Name = "textEditNumber1";
			this.textEditNumber1.Size = new System.Drawing.Size(350, 22);
			this.textEditNumber1.StyleController = this.layoutControl1;
			this.textEditNumber1.TabIndex = 15;
			this.textEditNumber1.EditValueChanged += new System.EventHandler(this.textEditNumber1_EditValueChanged);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(220, 360);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(213, 27);
			this.simpleButtonCancel.StyleController = this.layoutControl1;
			this.simpleButtonCancel.TabIndex = 14;
			this.simpleButtonCancel.Text = "Abbrechen";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(3, 360);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(213, 27);
			this.simpleButtonOK.StyleController = this.layoutControl1;
			this.simpleButtonOK.TabIndex = 13;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			// 
			// textEditPraefix2
			// 
			this.textEditPraefix2.Location = new System.Drawing.Point(70, 259);
            this.textEditPraefix2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditPraefix2.Name = "textEditPraefix2";
			this.textEditPraefix2.Size = new System.Drawing.Size(350, 22);
			this.textEditPraefix2.StyleController = this.layoutControl1;
			this.textEditPraefix2.TabIndex = 11;
			// 
			// textEditPraefix1
			// 
			this.textEditPraefix1.Location = new System.Drawing.Point(70, 153);
            this.textEditPraefix1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditPraefix1.Name = "textEditPraefix1";
			this.textEditPraefix1.Size = new System.Drawing.Size(350, 22);
			this.textEditPraefix1.StyleController = this.layoutControl1;
			this.textEditPraefix1.TabIndex = 9;
			// 
			// comboBoxEditGroup
			// 
			this.comboBoxEditGroup.Enabled = false;
			this.comboBoxEditGroup.Location = new System.Drawing.Point(220, 71);
            this.comboBoxEditGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditGroup.Name = "comboBoxEditGroup";
			this.comboBoxEditGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditGroup.Size = new System.Drawing.Size(200, 22);
			this.comboBoxEditGroup.StyleController = this.layoutControl1;
			this.comboBoxEditGroup.TabIndex = 7;
			this.comboBoxEditGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditGroup_SelectedIndexChanged);
			// 
			// checkEditGroup
			// 
			this.checkEditGroup.Location = new System.Drawing.Point(16, 71);
            this.checkEditGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditGroup.Name = "checkEditGroup";
			this.checkEditGroup.Properties.Caption = "Gruppe";
			this.checkEditGroup.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
			this.checkEditGroup.Size = new System.Drawing.Size(200, 24);
			this.checkEditGroup.StyleController = this.layoutControl1;
			this.checkEditGroup.TabIndex = 6;
			this.checkEditGroup.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// checkEditAllActive
			// 
			this.checkEditAllActive.Location = new System.Drawing.Point(220, 43);
            this.checkEditAllActive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditAllActive.Name = "checkEditAllActive";
			this.checkEditAllActive.Properties.Caption = "Alle Aktiven";
			this.checkEditAllActive.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
			this.checkEditAllActive.Size = new System.Drawing.Size(200, 24);
			this.checkEditAllActive.StyleController = this.layoutControl1;
			this.checkEditAllActive.TabIndex = 5;
			this.checkEditAllActive.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// checkEditAll
			// 
			this.checkEditAll.EditValue = true;
			this.checkEditAll.Location = new System.Drawing.Point(16, 43);
            this.checkEditAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditAll.Name = "checkEditAll";
			this.checkEditAll.Properties.Caption = "Alle";
			this.checkEditAll.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
			this.checkEditAll.Size = new System.Drawing.Size(200, 24);
			this.checkEditAll.StyleController = this.layoutControl1;
			this.checkEditAll.TabIndex = 4;
			this.checkEditAll.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.lc_simpleButtonOK,
            this.lc_simpleButtonCancel});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
			this.Root.Size = new System.Drawing.Size(436, 390);
			this.Root.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 322);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(434, 35);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkEditAll,
            this.lc_comboBoxEditGroup,
            this.lc_checkEditAllActive,
            this.lc_checkEditGroup});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(434, 110);
			this.layoutControlGroup1.Text = "Auswahl";
			// 
			// lc_checkEditAll
			// 
			this.lc_checkEditAll.Control = this.checkEditAll;
			this.lc_checkEditAll.Location = new System.Drawing.Point(0, 0);
			this.lc_checkEditAll.Name = "lc_checkEditAll";
			this.lc_checkEditAll.Size = new System.Drawing.Size(204, 28);
			this.lc_checkEditAll.TextSize = new System.Drawing.Size(0, 0);
			this.lc_checkEditAll.TextVisible = false;
			// 
			// lc_comboBoxEditGroup
			// 
			this.lc_comboBoxEditGroup.Control = this.comboBoxEditGroup;
			this.lc_comboBoxEditGroup.Location = new System.Drawing.Point(204, 28);
			this.lc_comboBoxEditGroup.Name = "lc_comboBoxEditGroup";
			this.lc_comboBoxEditGroup.Size = new System.Drawing.Size(204, 28);
			this.lc_comboBoxEditGroup.TextSize = new System.Drawing.Size(0, 0);
			this.lc_comboBoxEditGroup.TextVisible = false;
			// 
			// lc_checkEditAllActive
			// 
			this.lc_checkEditAllActive.Control = this.checkEditAllActive;
			this.lc_checkEditAllActive.Location = new System.Drawing.Point(204, 0);
			this.lc_checkEditAllActive.Name = "lc_checkEditAllActive";
			this.lc_checkEditAllActive.Size = new System.Drawing.Size(204, 28);
			this.lc_checkEditAllActive.TextSize = new System.Drawing.Size(0, 0);
			this.lc_checkEditAllActive.TextVisible = false;
			// 
			// lc_checkEditGroup
			// 
			this.lc_checkEditGroup.Control = this.checkEditGroup;
			this.lc_checkEditGroup.Location = new System.Drawing.Point(0, 28);
			this.lc_checkEditGroup.Name = "lc_checkEditGroup";
			this.lc_checkEditGroup.Size = new System.Drawing.Size(204, 28);
			this.lc_checkEditGroup.TextSize = new System.Drawing.Size(0, 0);
			this.lc_checkEditGroup.TextVisible = false;
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditPraefix1,
            this.lc_textEditNumber1});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 110);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size(434, 106);
			this.layoutControlGroup2.Text = "Erste Nummer";
			// 
			// lc_textEditPraefix1
			// 
			this.lc_textEditPraefix1.Control = this.textEditPraefix1;
			this.lc_textEditPraefix1.Location = new System.Drawing.Point(0, 0);
			this.lc_textEditPraefix1.Name = "lc_textEditPraefix1";
			this.lc_textEditPraefix1.Size = new System.Drawing.Size(408, 26);
			this.lc_textEditPraefix1.Text = "   Präfix";
			this.lc_textEditPraefix1.TextSize = new System.Drawing.Size(51, 16);
			// 
			// lc_textEditNumber1
			// 
			this.lc_textEditNumber1.Control = this.textEditNumber1;
			this.lc_textEditNumber1.Location = new System.Drawing.Point(0, 26);
			this.lc_textEditNumber1.Name = "lc_textEditNumber1";
			this.lc_textEditNumber1.Size = new System.Drawing.Size(408, 26);
			this.lc_textEditNumber1.Text = "   Nummer";
			this.lc_textEditNumber1.TextSize = new System.Drawing.Size(51, 16);
			// 
			// layoutControlGroup3
			// 
			this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditPraefix2,
            this.lc_textEditNumber2,
            this.lc_checkEditForceOverwrite2});
			this.layoutControlGroup3.Location = new System.Drawing.Point(0, 216);
			this.layoutControlGroup3.Name = "layoutControlGroup3";
			this.layoutControlGroup3.Size = new System.Drawing.Size(434, 106);
			this.layoutControlGroup3.Text = "Zweite Nummer";
			// 
			// lc_textEditPraefix2
			// 
			this.lc_textEditPraefix2.Control = this.textEditPraefix2;
			this.lc_textEditPraefix2.Location = new System.Drawing.Point(0, 0);
			this.lc_textEditPraefix2.Name = "lc_textEditPraefix2";
			this.lc_textEditPraefix2.Size = new System.Drawing.Size(408, 26);
			this.lc_textEditPraefix2.Text = "   Präfix";
			this.lc_textEditPraefix2.TextSize = new System.Drawing.Size(51, 16);
			// 
			// lc_textEditNumber2
			// 
			this.lc_textEditNumber2.Control = this.textEditNumber2;
			this.lc_textEditNumber2.Location = new System.Drawing.Point(0, 26);
			this.lc_textEditNumber2.Name = "lc_textEditNumber2";
			this.lc_textEditNumber2.Size = new System.Drawing.Size(257, 26);
			this.lc_textEditNumber2.Text = "   Nummer";
			this.lc_textEditNumber2.TextSize = new System.Drawing.Size(51, 16);
			// 
			// lc_checkEditForceOverwrite2
			// 
			this.lc_checkEditForceOverwrite2.Control = this.checkEditForceOverwrite2;
			this.lc_checkEditForceOverwrite2.Location = new System.Drawing.Point(257, 26);
			this.lc_checkEditForceOverwrite2.Name = "lc_checkEditForceOverwrite2";
			this.lc_checkEditForceOverwrite2.Size = new System.Drawing.Size(151, 26);
			this.lc_checkEditForceOverwrite2.TextSize = new System.Drawing.Size(0, 0);
			this.lc_checkEditForceOverwrite2.TextVisible = false;
			// 
			// lc_simpleButtonOK
			// 
			this.lc_simpleButtonOK.Control = this.simpleButtonOK;
			this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 357);
			this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
			this.lc_simpleButtonOK.Size = new System.Drawing.Size(217, 31);
			this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
			this.lc_simpleButtonOK.TextVisible = false;
			// 
			// lc_simpleButtonCancel
			// 
			this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
			this.lc_simpleButtonCancel.Location = new System.Drawing.Point(217, 357);
			this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
			this.lc_simpleButtonCancel.Size = new System.Drawing.Size(217, 31);
			this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
			this.lc_simpleButtonCancel.TextVisible = false;
			// 
			// xctrlEasyGMNummerNeu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlEasyGMNummerNeu";
			this.Size = new System.Drawing.Size(436, 390);
			this.Load += new System.EventHandler(this.xctrlEasyGMNummerNeu_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditForceOverwrite2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNumber2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNumber1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPraefix2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPraefix1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAllActive.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAllActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditPraefix1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditNumber1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditPraefix2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditNumber2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditForceOverwrite2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEditPraefix1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGroup;
        private DevExpress.XtraEditors.CheckEdit checkEditGroup;
        private DevExpress.XtraEditors.CheckEdit checkEditAllActive;
        private DevExpress.XtraEditors.CheckEdit checkEditAll;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAll;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAllActive;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditGroup;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditGroup;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPraefix1;
        private DevExpress.XtraEditors.TextEdit textEditPraefix2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPraefix2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraEditors.TextEdit textEditNumber2;
        private DevExpress.XtraEditors.TextEdit textEditNumber1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditNumber1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditNumber2;
        private DevExpress.XtraEditors.CheckEdit checkEditForceOverwrite2;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditForceOverwrite2;
    }
}
