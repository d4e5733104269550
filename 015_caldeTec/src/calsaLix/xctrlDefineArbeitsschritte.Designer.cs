namespace calsaLix
{
    partial class xctrlDefineArbeitsschritte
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
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.but_Abbruch = new DevExpress.XtraEditors.SimpleButton();
            this.textEditBearbeitungsdauer = new DevExpress.XtraEditors.TextEdit();
            this.textEditZeitversatz = new DevExpress.XtraEditors.TextEdit();
            this.cb_Starttyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_Anlegen = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditAnfangsdatum = new DevExpress.XtraEditors.DateEdit();
            this.tb_Name = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_tb_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_dateEditAnfangsdatum = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_cb_Starttyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBearbeitungsdauer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditZeitversatz = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBearbeitungsdauer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZeitversatz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Starttyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditAnfangsdatum.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditAnfangsdatum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_dateEditAnfangsdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_Starttyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBearbeitungsdauer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditZeitversatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.but_Abbruch);
            this.layoutControl.Controls.Add(this.textEditBearbeitungsdauer);
            this.layoutControl.Controls.Add(this.textEditZeitversatz);
            this.layoutControl.Controls.Add(this.cb_Starttyp);
            this.layoutControl.Controls.Add(this.but_Anlegen);
            this.layoutControl.Controls.Add(this.dateEditAnfangsdatum);
            this.layoutControl.Controls.Add(this.tb_Name);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(299, 186);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // but_Abbruch
            // 
            this.but_Abbruch.Location = new System.Drawing.Point(151, 152);
            this.but_Abbruch.Name = "but_Abbruch";
            this.but_Abbruch.Size = new System.Drawing.Size(136, 22);
            this.but_Abbruch.StyleController = this.layoutControl;
            this.but_Abbruch.TabIndex = 12;
            this.but_Abbruch.Text = "&Abbruch";
            this.but_Abbruch.Click += new System.EventHandler(this.but_Abbruch_Click);
            // 
            // textEditBearbeitungsdauer
            // 
            this.textEditBearbeitungsdauer.Location = new System.Drawing.Point(124, 84);
            this.textEditBearbeitungsdauer.Name = "textEditBearbeitungsdauer";
            this.textEditBearbeitungsdauer.Size = new System.Drawing.Size(163, 20);
            this.textEditBearbeitungsdauer.StyleController = this.layoutControl;
            this.textEditBearbeitungsdauer.TabIndex = 11;
            this.textEditBearbeitungsdauer.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit1_FormatEditValue);
            // 
            // textEditZeitversatz
            // 
            this.textEditZeitversatz.Location = new System.Drawing.Point(124, 108);
            this.textEditZeitversatz.Name = "textEditZeitversatz";
            this.textEditZeitversatz.Size = new System.Drawing.Size(163, 20);
            this.textEditZeitversatz.StyleController = this.layoutControl;
            this.textEditZeitversatz.TabIndex = 10;
            this.textEditZeitversatz.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit1_FormatEditValue);
            // 
            // cb_Starttyp
            // 
            this.cb_Starttyp.Location = new System.Drawing.Point(124, 36);
            this.cb_Starttyp.Name = "cb_Starttyp";
            this.cb_Starttyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Starttyp.Size = new System.Drawing.Size(163, 20);
            this.cb_Starttyp.StyleController = this.layoutControl;
            this.cb_Starttyp.TabIndex = 9;
            this.cb_Starttyp.SelectedValueChanged += new System.EventHandler(this.cb_Starttyp_SelectedValueChanged);
            // 
            // but_Anlegen
            // 
            this.but_Anlegen.Location = new System.Drawing.Point(12, 152);
            this.but_Anlegen.Name = "but_Anlegen";
            this.but_Anlegen.Size = new System.Drawing.Size(135, 22);
            this.but_Anlegen.StyleController = this.layoutControl;
            this.but_Anlegen.TabIndex = 8;
            this.but_Anlegen.Text = "Erstellen";
            this.but_Anlegen.Click += new System.EventHandler(this.but_Anlegen_Click);
            // 
            // dateEditAnfangsdatum
            // 
            this.dateEditAnfangsdatum.EditValue = null;
            this.dateEditAnfangsdatum.Location = new System.Drawing.Point(124, 60);
            this.dateEditAnfangsdatum.Name = "dateEditAnfangsdatum";
            this.dateEditAnfangsdatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditAnfangsdatum.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditAnfangsdatum.Size = new System.Drawing.Size(163, 20);
            this.dateEditAnfangsdatum.StyleController = this.layoutControl;
            this.dateEditAnfangsdatum.TabIndex = 5;
            // 
            // tb_Name
            // 
            this.tb_Name.Location = new System.Drawing.Point(124, 12);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(163, 20);
            this.tb_Name.StyleController = this.layoutControl;
            this.tb_Name.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_tb_Name,
            this.lc_dateEditAnfangsdatum,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.lc_cb_Starttyp,
            this.lc_textEditBearbeitungsdauer,
            this.lc_textEditZeitversatz,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(299, 186);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_tb_Name
            // 
            this.lc_tb_Name.Control = this.tb_Name;
            this.lc_tb_Name.CustomizationFormText = "Name";
            this.lc_tb_Name.Location = new System.Drawing.Point(0, 0);
            this.lc_tb_Name.Name = "lc_tb_Name";
            this.lc_tb_Name.Size = new System.Drawing.Size(279, 24);
            this.lc_tb_Name.Text = "Name";
            this.lc_tb_Name.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lc_dateEditAnfangsdatum
            // 
            this.lc_dateEditAnfangsdatum.Control = this.dateEditAnfangsdatum;
            this.lc_dateEditAnfangsdatum.CustomizationFormText = "Anfangsdatum";
            this.lc_dateEditAnfangsdatum.Location = new System.Drawing.Point(0, 48);
            this.lc_dateEditAnfangsdatum.Name = "lc_dateEditAnfangsdatum";
            this.lc_dateEditAnfangsdatum.Size = new System.Drawing.Size(279, 24);
            this.lc_dateEditAnfangsdatum.Text = "Anfangsdatum";
            this.lc_dateEditAnfangsdatum.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_Anlegen;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(139, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(279, 20);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_cb_Starttyp
            // 
            this.lc_cb_Starttyp.Control = this.cb_Starttyp;
            this.lc_cb_Starttyp.CustomizationFormText = "Startpunkt";
            this.lc_cb_Starttyp.Location = new System.Drawing.Point(0, 24);
            this.lc_cb_Starttyp.Name = "lc_cb_Starttyp";
            this.lc_cb_Starttyp.Size = new System.Drawing.Size(279, 24);
            this.lc_cb_Starttyp.Text = "Startpunkt";
            this.lc_cb_Starttyp.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lc_textEditBearbeitungsdauer
            // 
            this.lc_textEditBearbeitungsdauer.Control = this.textEditBearbeitungsdauer;
            this.lc_textEditBearbeitungsdauer.CustomizationFormText = "Bearbeitungsdauer [h]";
            this.lc_textEditBearbeitungsdauer.Location = new System.Drawing.Point(0, 72);
            this.lc_textEditBearbeitungsdauer.Name = "lc_textEditBearbeitungsdauer";
            this.lc_textEditBearbeitungsdauer.Size = new System.Drawing.Size(279, 24);
            this.lc_textEditBearbeitungsdauer.Text = "Bearbeitungsdauer [h]";
            this.lc_textEditBearbeitungsdauer.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lc_textEditZeitversatz
            // 
            this.lc_textEditZeitversatz.Control = this.textEditZeitversatz;
            this.lc_textEditZeitversatz.CustomizationFormText = "Zeitversatz zu \"Automatisch\" [d]";
            this.lc_textEditZeitversatz.Location = new System.Drawing.Point(0, 96);
            this.lc_textEditZeitversatz.Name = "lc_textEditZeitversatz";
            this.lc_textEditZeitversatz.Size = new System.Drawing.Size(279, 24);
            this.lc_textEditZeitversatz.Text = "Zeitversatz zu \"Automatisch\" [d]";
            this.lc_textEditZeitversatz.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_Abbruch;
            this.layoutControlItem1.Location = new System.Drawing.Point(139, 140);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlDefineArbeitsschritte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "xctrlDefineArbeitsschritte";
            this.Size = new System.Drawing.Size(299, 186);
            this.Load += new System.EventHandler(this.xctrlDefineArbeitsschritte_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditBearbeitungsdauer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZeitversatz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Starttyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditAnfangsdatum.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditAnfangsdatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_dateEditAnfangsdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_Starttyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBearbeitungsdauer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditZeitversatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Anlegen;
        private DevExpress.XtraEditors.DateEdit dateEditAnfangsdatum;
        private DevExpress.XtraEditors.TextEdit tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_dateEditAnfangsdatum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Starttyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_Starttyp;
        private DevExpress.XtraEditors.TextEdit textEditBearbeitungsdauer;
        private DevExpress.XtraEditors.TextEdit textEditZeitversatz;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBearbeitungsdauer;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditZeitversatz;
        private DevExpress.XtraEditors.SimpleButton but_Abbruch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
