namespace belriTec {
    partial class xctrlLegendenobjektErstellen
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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            checkEdit_AutoTextSize = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEdit_TextAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            spinEdit_TextSize = new DevExpress.XtraEditors.SpinEdit();
            fontEdit_Font = new DevExpress.XtraEditors.FontEdit();
            comboBoxEdit_Text = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Style = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Type = new DevExpress.XtraEditors.ComboBoxEdit();
            lci_comboBoxEdit_Type = new DevExpress.XtraLayout.LayoutControlItem();
            lci_comboBoxEdit_Style = new DevExpress.XtraLayout.LayoutControlItem();
            lci_comboBoxEdit_Text = new DevExpress.XtraLayout.LayoutControlItem();
            lci_fontEdit_Font = new DevExpress.XtraLayout.LayoutControlItem();
            lci_spinEdit_TextSize = new DevExpress.XtraLayout.LayoutControlItem();
            lci_checkEdit_AutoTextSize = new DevExpress.XtraLayout.LayoutControlItem();
            lci_comboBoxEdit_TextAlignment = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AutoTextSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TextAlignment.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_TextSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fontEdit_Font.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Text.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Style.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Type.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEdit_Type).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEdit_Style).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEdit_Text).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_fontEdit_Font).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_spinEdit_TextSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEdit_AutoTextSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEdit_TextAlignment).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(checkEdit_AutoTextSize);
            layoutControl1.Controls.Add(comboBoxEdit_TextAlignment);
            layoutControl1.Controls.Add(spinEdit_TextSize);
            layoutControl1.Controls.Add(fontEdit_Font);
            layoutControl1.Controls.Add(comboBoxEdit_Text);
            layoutControl1.Controls.Add(comboBoxEdit_Style);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Controls.Add(comboBoxEdit_Type);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(327, 592);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(12, 158);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.TabIndex = 5;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lci_comboBoxEdit_Type, lc_simpleButtonOK, lci_comboBoxEdit_Style, lci_comboBoxEdit_Text, lci_fontEdit_Font, lci_spinEdit_TextSize, lci_checkEdit_AutoTextSize, lci_comboBoxEdit_TextAlignment });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            layoutControlGroup1.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            lc_simpleButtonOK.Control = simpleButtonOK;
            lc_simpleButtonOK.Location = new System.Drawing.Point(0, 146);
            lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            lc_simpleButtonOK.Size = new System.Drawing.Size(307, 426);
            lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            lc_simpleButtonOK.TextVisible = false;
            // 
            // checkEdit_AutoTextSize
            // 
            checkEdit_AutoTextSize.Location = new System.Drawing.Point(181, 108);
            checkEdit_AutoTextSize.MaximumSize = new System.Drawing.Size(134, 22);
            checkEdit_AutoTextSize.Name = "checkEdit_AutoTextSize";
            checkEdit_AutoTextSize.Properties.Caption = "Automatische Textgröße";
            checkEdit_AutoTextSize.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2003;
            checkEdit_AutoTextSize.Size = new System.Drawing.Size(134, 22);
            checkEdit_AutoTextSize.StyleController = layoutControl1;
            checkEdit_AutoTextSize.TabIndex = 12;
            checkEdit_AutoTextSize.CheckedChanged += checkEdit_AutoTextSize_CheckedChanged;
            // 
            // comboBoxEdit_TextAlignment
            // 
            comboBoxEdit_TextAlignment.Location = new System.Drawing.Point(106, 134);
            comboBoxEdit_TextAlignment.Name = "comboBoxEdit_TextAlignment";
            comboBoxEdit_TextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_TextAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_TextAlignment.Size = new System.Drawing.Size(209, 20);
            comboBoxEdit_TextAlignment.StyleController = layoutControl1;
            comboBoxEdit_TextAlignment.TabIndex = 11;
            // 
            // spinEdit_TextSize
            // 
            spinEdit_TextSize.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinEdit_TextSize.Location = new System.Drawing.Point(106, 108);
            spinEdit_TextSize.Name = "spinEdit_TextSize";
            spinEdit_TextSize.Properties.Appearance.Options.UseTextOptions = true;
            spinEdit_TextSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            spinEdit_TextSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEdit_TextSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            spinEdit_TextSize.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Editors.Mask.NumericMaskManager));
            spinEdit_TextSize.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            spinEdit_TextSize.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 131072 });
            spinEdit_TextSize.Size = new System.Drawing.Size(71, 20);
            spinEdit_TextSize.StyleController = layoutControl1;
            spinEdit_TextSize.TabIndex = 10;
            spinEdit_TextSize.EditValueChanged += spinEdit_TextSize_EditValueChanged;
            // 
            // fontEdit_Font
            // 
            fontEdit_Font.EditValue = "Font";
            fontEdit_Font.Location = new System.Drawing.Point(106, 84);
            fontEdit_Font.Name = "fontEdit_Font";
            fontEdit_Font.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            fontEdit_Font.Size = new System.Drawing.Size(209, 20);
            fontEdit_Font.StyleController = layoutControl1;
            fontEdit_Font.TabIndex = 9;
            fontEdit_Font.SelectedIndexChanged += comboBoxEdit_SelectedIndexChanged;
            // 
            // comboBoxEdit_Text
            // 
            comboBoxEdit_Text.Location = new System.Drawing.Point(106, 60);
            comboBoxEdit_Text.Name = "comboBoxEdit_Text";
            comboBoxEdit_Text.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Text.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Text.Size = new System.Drawing.Size(209, 20);
            comboBoxEdit_Text.StyleController = layoutControl1;
            comboBoxEdit_Text.TabIndex = 8;
            comboBoxEdit_Text.SelectedIndexChanged += comboBoxEdit_SelectedIndexChanged;
            // 
            // comboBoxEdit_Style
            // 
            comboBoxEdit_Style.Location = new System.Drawing.Point(106, 36);
            comboBoxEdit_Style.Name = "comboBoxEdit_Style";
            comboBoxEdit_Style.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Style.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Style.Size = new System.Drawing.Size(209, 20);
            comboBoxEdit_Style.StyleController = layoutControl1;
            comboBoxEdit_Style.TabIndex = 7;
            comboBoxEdit_Style.SelectedIndexChanged += comboBoxEdit_SelectedIndexChanged;
            // 
            // comboBoxEdit_Type
            // 
            comboBoxEdit_Type.Location = new System.Drawing.Point(106, 12);
            comboBoxEdit_Type.Name = "comboBoxEdit_Type";
            comboBoxEdit_Type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Type.Properties.Items.AddRange(new object[] { "Flächen", "Linien", "Punkte" });
            comboBoxEdit_Type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Type.Size = new System.Drawing.Size(209, 20);
            comboBoxEdit_Type.StyleController = layoutControl1;
            comboBoxEdit_Type.TabIndex = 4;
            comboBoxEdit_Type.SelectedIndexChanged += comboBoxEdit_Type_SelectedIndexChanged;
            // 
            // lci_comboBoxEdit_Type
            // 
            lci_comboBoxEdit_Type.Control = comboBoxEdit_Type;
            lci_comboBoxEdit_Type.Location = new System.Drawing.Point(0, 0);
            lci_comboBoxEdit_Type.Name = "lci_comboBoxEdit_Type";
            lci_comboBoxEdit_Type.Size = new System.Drawing.Size(307, 24);
            lci_comboBoxEdit_Type.Text = "Objekttypen:";
            lci_comboBoxEdit_Type.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lci_comboBoxEdit_Style
            // 
            lci_comboBoxEdit_Style.Control = comboBoxEdit_Style;
            lci_comboBoxEdit_Style.Location = new System.Drawing.Point(0, 24);
            lci_comboBoxEdit_Style.Name = "lci_comboBoxEdit_Style";
            lci_comboBoxEdit_Style.Size = new System.Drawing.Size(307, 24);
            lci_comboBoxEdit_Style.Text = "Objektbezeichung:";
            lci_comboBoxEdit_Style.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lci_comboBoxEdit_Text
            // 
            lci_comboBoxEdit_Text.Control = comboBoxEdit_Text;
            lci_comboBoxEdit_Text.Location = new System.Drawing.Point(0, 48);
            lci_comboBoxEdit_Text.Name = "lci_comboBoxEdit_Text";
            lci_comboBoxEdit_Text.Size = new System.Drawing.Size(307, 24);
            lci_comboBoxEdit_Text.Text = "Beschriftung:";
            lci_comboBoxEdit_Text.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lci_fontEdit_Font
            // 
            lci_fontEdit_Font.Control = fontEdit_Font;
            lci_fontEdit_Font.Location = new System.Drawing.Point(0, 72);
            lci_fontEdit_Font.Name = "lci_fontEdit_Font";
            lci_fontEdit_Font.Size = new System.Drawing.Size(307, 24);
            lci_fontEdit_Font.Text = "Beschriftungsschrift:";
            lci_fontEdit_Font.TextSize = new System.Drawing.Size(82, 13);
            lci_fontEdit_Font.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_spinEdit_TextSize
            // 
            lci_spinEdit_TextSize.Control = spinEdit_TextSize;
            lci_spinEdit_TextSize.Location = new System.Drawing.Point(0, 96);
            lci_spinEdit_TextSize.Name = "lci_spinEdit_TextSize";
            lci_spinEdit_TextSize.Size = new System.Drawing.Size(169, 26);
            lci_spinEdit_TextSize.Text = "Textgröße:";
            lci_spinEdit_TextSize.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lci_checkEdit_AutoTextSize
            // 
            lci_checkEdit_AutoTextSize.Control = checkEdit_AutoTextSize;
            lci_checkEdit_AutoTextSize.Location = new System.Drawing.Point(169, 96);
            lci_checkEdit_AutoTextSize.Name = "lci_checkEdit_AutoTextSize";
            lci_checkEdit_AutoTextSize.Size = new System.Drawing.Size(138, 26);
            lci_checkEdit_AutoTextSize.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEdit_AutoTextSize.TextVisible = false;
            // 
            // lci_comboBoxEdit_TextAlignment
            // 
            lci_comboBoxEdit_TextAlignment.Control = comboBoxEdit_TextAlignment;
            lci_comboBoxEdit_TextAlignment.Location = new System.Drawing.Point(0, 122);
            lci_comboBoxEdit_TextAlignment.Name = "lci_comboBoxEdit_TextAlignment";
            lci_comboBoxEdit_TextAlignment.Size = new System.Drawing.Size(307, 24);
            lci_comboBoxEdit_TextAlignment.Text = "Textausrichtung:";
            lci_comboBoxEdit_TextAlignment.TextSize = new System.Drawing.Size(82, 13);
            // 
            // xctrlLegendenobjektErstellen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xctrlLegendenobjektErstellen";
            Size = new System.Drawing.Size(327, 592);
            Load += xctrlLegendenobjektErstellen_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AutoTextSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TextAlignment.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_TextSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)fontEdit_Font.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Text.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Style.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Type.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEdit_Type).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEdit_Style).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEdit_Text).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_fontEdit_Font).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_spinEdit_TextSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEdit_AutoTextSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEdit_TextAlignment).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Type;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEdit_Type;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Text;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Style;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEdit_Style;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEdit_Text;
        private DevExpress.XtraEditors.FontEdit fontEdit_Font;
        private DevExpress.XtraLayout.LayoutControlItem lci_fontEdit_Font;
        private DevExpress.XtraEditors.SpinEdit spinEdit_TextSize;
        private DevExpress.XtraLayout.LayoutControlItem lci_spinEdit_TextSize;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TextAlignment;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEdit_TextAlignment;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AutoTextSize;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEdit_AutoTextSize;
    }
}
