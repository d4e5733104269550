namespace lorsaTra
{
    partial class xctrlSkalierungMassstab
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
            this.labelControl_INFOTEXT = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_ROTATEFREE = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_FREEANGLE = new DevExpress.XtraEditors.TextEdit();
            this.but_Close = new DevExpress.XtraEditors.SimpleButton();
            this.but_Skalieren = new DevExpress.XtraEditors.SimpleButton();
            this.but_DrehungRechts = new DevExpress.XtraEditors.SimpleButton();
            this.but_DrehungLinks = new DevExpress.XtraEditors.SimpleButton();   
            this.textEditMaßstab = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditMaßstab = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupDrehung = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_DrehungLinks = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_DrehungRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_Skalieren = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_INFOTEXT = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FREEANGLE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaßstab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMaßstab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDrehung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DrehungLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DrehungRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Skalieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_INFOTEXT)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControl_INFOTEXT);
            this.layoutControl1.Controls.Add(this.simpleButton_ROTATEFREE);
            this.layoutControl1.Controls.Add(this.textEdit_FREEANGLE);
            this.layoutControl1.Controls.Add(this.but_Close);
            this.layoutControl1.Controls.Add(this.but_Skalieren);
            this.layoutControl1.Controls.Add(this.but_DrehungRechts);
            this.layoutControl1.Controls.Add(this.but_DrehungLinks);            
            this.layoutControl1.Controls.Add(this.textEditMaßstab);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(345, 251);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_INFOTEXT
            // 
            this.labelControl_INFOTEXT.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_INFOTEXT.Appearance.Options.UseFont = true;
            this.labelControl_INFOTEXT.Location = new System.Drawing.Point(3, 132);
            this.labelControl_INFOTEXT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_INFOTEXT.Name = "labelControl_INFOTEXT";
            this.labelControl_INFOTEXT.Size = new System.Drawing.Size(339, 16);
            this.labelControl_INFOTEXT.StyleController = this.layoutControl1;
            this.labelControl_INFOTEXT.TabIndex = 11;
            // 
            // simpleButton_ROTATEFREE
            // 
            this.simpleButton_ROTATEFREE.Location = new System.Drawing.Point(180, 95);
            this.simpleButton_ROTATEFREE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_ROTATEFREE.Name = "simpleButton_ROTATEFREE";
            this.simpleButton_ROTATEFREE.Size = new System.Drawing.Size(150, 22);
            this.simpleButton_ROTATEFREE.StyleController = this.layoutControl1;
            this.simpleButton_ROTATEFREE.TabIndex = 10;
            this.simpleButton_ROTATEFREE.Text = "drehen";
            this.simpleButton_ROTATEFREE.Click += new System.EventHandler(this.simpleButton_ROTATEFREE_Click);
            // 
            // textEdit_FREEANGLE
            // 
            this.textEdit_FREEANGLE.Location = new System.Drawing.Point(103, 95);
            this.textEdit_FREEANGLE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_FREEANGLE.Name = "textEdit_FREEANGLE";
            this.textEdit_FREEANGLE.Properties.AutoHeight = false;
            this.textEdit_FREEANGLE.Size = new System.Drawing.Size(73, 22);
            this.textEdit_FREEANGLE.StyleController = this.layoutControl1;
            this.textEdit_FREEANGLE.TabIndex = 9;
            // 
            // but_Close
            // 
            this.but_Close.Location = new System.Drawing.Point(173, 226);
            this.but_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Close.Name = "but_Close";
            this.but_Close.Size = new System.Drawing.Size(169, 22);
            this.but_Close.StyleController = this.layoutControl1;
            this.but_Close.TabIndex = 8;
            this.but_Close.Text = "&Schließen";
            this.but_Close.Click += new System.EventHandler(this.but_Close_Click);
            // 
            // but_Skalieren
            // 
            this.but_Skalieren.Location = new System.Drawing.Point(3, 226);
            this.but_Skalieren.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Skalieren.Name = "but_Skalieren";
            this.but_Skalieren.Size = new System.Drawing.Size(166, 22);
            this.but_Skalieren.StyleController = this.layoutControl1;
            this.but_Skalieren.TabIndex = 7;
            this.but_Skalieren.Text = "skalieren";
            this.but_Skalieren.Click += new System.EventHandler(this.but_Skalieren_Click);
            // 
            // but_DrehungRechts
            // 
            this.but_DrehungRechts.Location = new System.Drawing.Point(180, 69);
            this.but_DrehungRechts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_DrehungRechts.Name = "but_DrehungRechts";
            this.but_DrehungRechts.Size = new System.Drawing.Size(150, 22);
            this.but_DrehungRechts.StyleController = this.layoutControl1;
            this.but_DrehungRechts.TabIndex = 6;
            this.but_DrehungRechts.Text = "Plan 90 Grad rechts drehen";
            this.but_DrehungRechts.Click += new System.EventHandler(this.but_DrehungRechts_Click);
            // 
            // but_DrehungLinks
            // 
            this.but_DrehungLinks.Location = new System.Drawing.Point(15, 69);
            this.but_DrehungLinks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_DrehungLinks.Name = "but_DrehungLinks";
            this.but_DrehungLinks.Size = new System.Drawing.Size(161, 22);
            this.but_DrehungLinks.StyleController = this.layoutControl1;
            this.but_DrehungLinks.TabIndex = 5;
            this.but_DrehungLinks.Text = "Plan 90 Grad links drehen";
            this.but_DrehungLinks.Click += new System.EventHandler(this.but_DrehungLinks_Click);
            // 
            // textEditMaßstab
            // 
            this.textEditMaßstab.Location = new System.Drawing.Point(77, 3);
            this.textEditMaßstab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditMaßstab.Name = "textEditMaßstab";
            this.textEditMaßstab.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEditMaßstab.Properties.Appearance.Options.UseFont = true;
            this.textEditMaßstab.Size = new System.Drawing.Size(265, 20);
            this.textEditMaßstab.StyleController = this.layoutControl1;
            this.textEditMaßstab.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditMaßstab,
            this.layoutControlGroupDrehung,
            this.lc_but_Cancel,
            this.emptySpaceItem1,
            this.lc_but_Skalieren,
            this.emptySpaceItem2,
            this.layoutControlItem_INFOTEXT});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(345, 251);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditMaßstab
            // 
            this.lc_textEditMaßstab.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lc_textEditMaßstab.AppearanceItemCaption.Options.UseFont = true;
            this.lc_textEditMaßstab.Control = this.textEditMaßstab;
            this.lc_textEditMaßstab.CustomizationFormText = "Plan auf den Maßstab skalieren";
            this.lc_textEditMaßstab.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditMaßstab.Name = "lc_textEditMaßstab";
            this.lc_textEditMaßstab.Size = new System.Drawing.Size(343, 24);
            this.lc_textEditMaßstab.Text = "Plan auf den Maßstab skalieren";
            this.lc_textEditMaßstab.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlGroupDrehung
            // 
            this.layoutControlGroupDrehung.CustomizationFormText = "Drehen";
            this.layoutControlGroupDrehung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_DrehungLinks,
            this.lc_but_DrehungRechts,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroupDrehung.Location = new System.Drawing.Point(0, 34);
            this.layoutControlGroupDrehung.Name = "layoutControlGroupDrehung";
            this.layoutControlGroupDrehung.Size = new System.Drawing.Size(343, 95);
            this.layoutControlGroupDrehung.Text = "Drehen";
            // 
            // lc_but_DrehungLinks
            // 
            this.lc_but_DrehungLinks.Control = this.but_DrehungLinks;
            this.lc_but_DrehungLinks.CustomizationFormText = "lc_but_DrehungLinks";
            this.lc_but_DrehungLinks.Location = new System.Drawing.Point(0, 0);
            this.lc_but_DrehungLinks.Name = "lc_but_DrehungLinks";
            this.lc_but_DrehungLinks.Size = new System.Drawing.Size(165, 26);
            this.lc_but_DrehungLinks.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_DrehungLinks.TextVisible = false;
            // 
            // lc_but_DrehungRechts
            // 
            this.lc_but_DrehungRechts.Control = this.but_DrehungRechts;
            this.lc_but_DrehungRechts.CustomizationFormText = "lc_but_DrehungRechts";
            this.lc_but_DrehungRechts.Location = new System.Drawing.Point(165, 0);
            this.lc_but_DrehungRechts.Name = "lc_but_DrehungRechts";
            this.lc_but_DrehungRechts.Size = new System.Drawing.Size(154, 26);
            this.lc_but_DrehungRechts.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_DrehungRechts.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_FREEANGLE;
            this.layoutControlItem1.CustomizationFormText = "Winkelabweichung: ";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(165, 26);
            this.layoutControlItem1.Text = "Winkelabweichung: ";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(83, 14);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton_ROTATEFREE;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(165, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Close;
            this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
            this.lc_but_Cancel.Location = new System.Drawing.Point(170, 223);
            this.lc_but_Cancel.Name = "lc_but_Cancel";
            this.lc_but_Cancel.Size = new System.Drawing.Size(173, 26);
            this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 149);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(343, 74);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_Skalieren
            // 
            this.lc_but_Skalieren.Control = this.but_Skalieren;
            this.lc_but_Skalieren.CustomizationFormText = "lc_but_Skalieren";
            this.lc_but_Skalieren.Location = new System.Drawing.Point(0, 223);
            this.lc_but_Skalieren.Name = "lc_but_Skalieren";
            this.lc_but_Skalieren.Size = new System.Drawing.Size(170, 26);
            this.lc_but_Skalieren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Skalieren.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(343, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_INFOTEXT
            // 
            this.layoutControlItem_INFOTEXT.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem_INFOTEXT.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_INFOTEXT.Control = this.labelControl_INFOTEXT;
            this.layoutControlItem_INFOTEXT.CustomizationFormText = "layoutControlItem_INFOTEXT";
            this.layoutControlItem_INFOTEXT.Location = new System.Drawing.Point(0, 129);
            this.layoutControlItem_INFOTEXT.Name = "layoutControlItem_INFOTEXT";
            this.layoutControlItem_INFOTEXT.Size = new System.Drawing.Size(343, 20);
            this.layoutControlItem_INFOTEXT.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_INFOTEXT.TextVisible = false;
            // 
            // xctrlSkalierungMassstab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlSkalierungMassstab";
            this.Size = new System.Drawing.Size(345, 251);
            this.Load += new System.EventHandler(this.xctrlSkalierungMassstab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FREEANGLE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaßstab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMaßstab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDrehung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DrehungLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DrehungRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Skalieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_INFOTEXT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion



        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Close;
        private DevExpress.XtraEditors.SimpleButton but_Skalieren;
        private DevExpress.XtraEditors.SimpleButton but_DrehungRechts;
        private DevExpress.XtraEditors.SimpleButton but_DrehungLinks;        
        private DevExpress.XtraEditors.TextEdit textEditMaßstab;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditMaßstab;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDrehung;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_DrehungLinks;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_DrehungRechts;        
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Skalieren;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ROTATEFREE;
        private DevExpress.XtraEditors.TextEdit textEdit_FREEANGLE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl labelControl_INFOTEXT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_INFOTEXT;
    }
}
