namespace calsaLix

{
    partial class xctrlDefineTeilleistungen
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Anlegen;
        private DevExpress.XtraEditors.DateEdit dateEditAnfangsdatum;
        private DevExpress.XtraEditors.TextEdit tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_dateEditAnfangsdatum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditKostentyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditKostentyp;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEinheit;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditEinheit;
        private DevExpress.XtraEditors.TextEdit textEditKosten;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditKosten;
        private DevExpress.XtraEditors.TextEdit textEditBearbeitungsdauer;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBearbeitungsdauer;
        private DevExpress.XtraEditors.SimpleButton but_Abbruch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            but_Abbruch = new DevExpress.XtraEditors.SimpleButton();
            textEditBearbeitungsdauer = new DevExpress.XtraEditors.TextEdit();
            textEditKosten = new DevExpress.XtraEditors.TextEdit();
            comboBoxEditEinheit = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditKostentyp = new DevExpress.XtraEditors.ComboBoxEdit();
            but_Anlegen = new DevExpress.XtraEditors.SimpleButton();
            dateEditAnfangsdatum = new DevExpress.XtraEditors.DateEdit();
            tb_Name = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_tb_Name = new DevExpress.XtraLayout.LayoutControlItem();
            lc_dateEditAnfangsdatum = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            lc_comboBoxEditKostentyp = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditEinheit = new DevExpress.XtraLayout.LayoutControlItem();
            lc_textEditKosten = new DevExpress.XtraLayout.LayoutControlItem();
            lc_textEditBearbeitungsdauer = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditBearbeitungsdauer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditKosten.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditEinheit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditKostentyp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_Name.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_tb_Name).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_dateEditAnfangsdatum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditKostentyp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditEinheit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditKosten).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditBearbeitungsdauer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            base.SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.Add(but_Abbruch);
            layoutControl.Controls.Add(textEditBearbeitungsdauer);
            layoutControl.Controls.Add(textEditKosten);
            layoutControl.Controls.Add(comboBoxEditEinheit);
            layoutControl.Controls.Add(comboBoxEditKostentyp);
            layoutControl.Controls.Add(but_Anlegen);
            layoutControl.Controls.Add(dateEditAnfangsdatum);
            layoutControl.Controls.Add(tb_Name);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutControlGroup1;
            layoutControl.Size = new System.Drawing.Size(298, 281);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // but_Abbruch
            // 
            but_Abbruch.Location = new System.Drawing.Point(151, 247);
            but_Abbruch.Name = "but_Abbruch";
            but_Abbruch.Size = new System.Drawing.Size(135, 22);
            but_Abbruch.StyleController = layoutControl;
            but_Abbruch.TabIndex = 17;
            but_Abbruch.Text = "Abbrechen";
            but_Abbruch.Click += but_Abbruch_Click;
            // 
            // textEditBearbeitungsdauer
            // 
            textEditBearbeitungsdauer.Location = new System.Drawing.Point(126, 132);
            textEditBearbeitungsdauer.Name = "textEditBearbeitungsdauer";
            textEditBearbeitungsdauer.Size = new System.Drawing.Size(160, 20);
            textEditBearbeitungsdauer.StyleController = layoutControl;
            textEditBearbeitungsdauer.TabIndex = 16;
            textEditBearbeitungsdauer.FormatEditValue += textEditBearbeitungsdauer_FormatEditValue;
            // 
            // textEditKosten
            // 
            textEditKosten.Location = new System.Drawing.Point(126, 84);
            textEditKosten.Name = "textEditKosten";
            textEditKosten.Size = new System.Drawing.Size(160, 20);
            textEditKosten.StyleController = layoutControl;
            textEditKosten.TabIndex = 15;
            // 
            // comboBoxEditEinheit
            // 
            comboBoxEditEinheit.Location = new System.Drawing.Point(126, 60);
            comboBoxEditEinheit.Name = "comboBoxEditEinheit";
            comboBoxEditEinheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditEinheit.Size = new System.Drawing.Size(160, 20);
            comboBoxEditEinheit.StyleController = layoutControl;
            comboBoxEditEinheit.TabIndex = 14;
            // 
            // comboBoxEditKostentyp
            // 
            comboBoxEditKostentyp.Location = new System.Drawing.Point(126, 36);
            comboBoxEditKostentyp.Name = "comboBoxEditKostentyp";
            comboBoxEditKostentyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditKostentyp.Size = new System.Drawing.Size(160, 20);
            comboBoxEditKostentyp.StyleController = layoutControl;
            comboBoxEditKostentyp.TabIndex = 9;
            // 
            // but_Anlegen
            // 
            but_Anlegen.Location = new System.Drawing.Point(12, 247);
            but_Anlegen.Name = "but_Anlegen";
            but_Anlegen.Size = new System.Drawing.Size(135, 22);
            but_Anlegen.StyleController = layoutControl;
            but_Anlegen.TabIndex = 8;
            but_Anlegen.Text = "Anlegen";
            but_Anlegen.Click += but_Anlegen_Click;
            // 
            // dateEditAnfangsdatum
            // 
            dateEditAnfangsdatum.EditValue = null;
            dateEditAnfangsdatum.Location = new System.Drawing.Point(126, 108);
            dateEditAnfangsdatum.Name = "dateEditAnfangsdatum";
            dateEditAnfangsdatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditAnfangsdatum.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEditAnfangsdatum.Size = new System.Drawing.Size(160, 20);
            dateEditAnfangsdatum.StyleController = layoutControl;
            dateEditAnfangsdatum.TabIndex = 5;
            // 
            // tb_Name
            // 
            tb_Name.Location = new System.Drawing.Point(126, 12);
            tb_Name.Name = "tb_Name";
            tb_Name.Size = new System.Drawing.Size(160, 20);
            tb_Name.StyleController = layoutControl;
            tb_Name.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_tb_Name, lc_dateEditAnfangsdatum, layoutControlItem2, emptySpaceItem1, lc_comboBoxEditKostentyp, lc_comboBoxEditEinheit, lc_textEditKosten, lc_textEditBearbeitungsdauer, layoutControlItem1 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(298, 281);
            layoutControlGroup1.TextVisible = false;
            // 
            // lc_tb_Name
            // 
            lc_tb_Name.Control = tb_Name;
            lc_tb_Name.CustomizationFormText = "Name";
            lc_tb_Name.Location = new System.Drawing.Point(0, 0);
            lc_tb_Name.Name = "lc_tb_Name";
            lc_tb_Name.Size = new System.Drawing.Size(278, 24);
            lc_tb_Name.Text = "Name";
            lc_tb_Name.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_dateEditAnfangsdatum
            // 
            lc_dateEditAnfangsdatum.Control = dateEditAnfangsdatum;
            lc_dateEditAnfangsdatum.CustomizationFormText = "Anfangsdatum";
            lc_dateEditAnfangsdatum.Location = new System.Drawing.Point(0, 96);
            lc_dateEditAnfangsdatum.Name = "lc_dateEditAnfangsdatum";
            lc_dateEditAnfangsdatum.Size = new System.Drawing.Size(278, 24);
            lc_dateEditAnfangsdatum.Text = "Anfangsdatum";
            lc_dateEditAnfangsdatum.TextSize = new System.Drawing.Size(111, 13);
            lc_dateEditAnfangsdatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = but_Anlegen;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(0, 235);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(139, 26);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 144);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(278, 91);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_comboBoxEditKostentyp
            // 
            lc_comboBoxEditKostentyp.Control = comboBoxEditKostentyp;
            lc_comboBoxEditKostentyp.CustomizationFormText = "Kostentyp";
            lc_comboBoxEditKostentyp.Location = new System.Drawing.Point(0, 24);
            lc_comboBoxEditKostentyp.Name = "lc_comboBoxEditKostentyp";
            lc_comboBoxEditKostentyp.Size = new System.Drawing.Size(278, 24);
            lc_comboBoxEditKostentyp.Text = "Kostentyp";
            lc_comboBoxEditKostentyp.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_comboBoxEditEinheit
            // 
            lc_comboBoxEditEinheit.Control = comboBoxEditEinheit;
            lc_comboBoxEditEinheit.CustomizationFormText = "Einheit";
            lc_comboBoxEditEinheit.Location = new System.Drawing.Point(0, 48);
            lc_comboBoxEditEinheit.Name = "lc_comboBoxEditEinheit";
            lc_comboBoxEditEinheit.Size = new System.Drawing.Size(278, 24);
            lc_comboBoxEditEinheit.Text = "Einheit";
            lc_comboBoxEditEinheit.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_textEditKosten
            // 
            lc_textEditKosten.Control = textEditKosten;
            lc_textEditKosten.CustomizationFormText = "Kosten";
            lc_textEditKosten.Location = new System.Drawing.Point(0, 72);
            lc_textEditKosten.Name = "lc_textEditKosten";
            lc_textEditKosten.Size = new System.Drawing.Size(278, 24);
            lc_textEditKosten.Text = "Kosten";
            lc_textEditKosten.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_textEditBearbeitungsdauer
            // 
            lc_textEditBearbeitungsdauer.Control = textEditBearbeitungsdauer;
            lc_textEditBearbeitungsdauer.CustomizationFormText = "Bearbeitungsdauer";
            lc_textEditBearbeitungsdauer.Location = new System.Drawing.Point(0, 120);
            lc_textEditBearbeitungsdauer.Name = "lc_textEditBearbeitungsdauer";
            lc_textEditBearbeitungsdauer.Size = new System.Drawing.Size(278, 24);
            lc_textEditBearbeitungsdauer.Text = "Bearbeitungsdauer";
            lc_textEditBearbeitungsdauer.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = but_Abbruch;
            layoutControlItem1.Location = new System.Drawing.Point(139, 235);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(139, 26);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // xctrlDefineTeilleistungen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Name = "xctrlDefineTeilleistungen";
            Size = new System.Drawing.Size(298, 281);
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditBearbeitungsdauer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditKosten.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditEinheit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditKostentyp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_Name.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_tb_Name).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_dateEditAnfangsdatum).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditKostentyp).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditEinheit).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditKosten).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditBearbeitungsdauer).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
