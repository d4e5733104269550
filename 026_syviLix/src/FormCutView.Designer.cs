namespace syviLix
{
    partial class FormCutView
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

        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_BK_FREI = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_GRIP = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_ANZEIGE_PUNKTE_PW = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem_ANZEIGE_EBENE = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_BK_MAGNETISCH = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ZOOM_EBENE = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_VERBINDUNGSLINIE = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_PUNKTE_ADAPTIV = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItem_VERBINDUNGSLINIE_COLOR = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.barCheckItem_EBENE_3D = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_MESSFUNKTION = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SAVECUT = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageMAIN = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_BRUCHKANTEN = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_AENDERN = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_ANZEIGE = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_ANZEIGE_3D = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_KONTROLLE = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_EXPORT = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Orange;
            this.ribbon.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(45, 44, 45, 44);
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barButtonItem_BK_FREI,
            this.barButtonItem_GRIP,
            this.barEditItem_ANZEIGE_PUNKTE_PW,
            this.barButtonItem_ANZEIGE_EBENE,
            this.barButtonItem_BK_MAGNETISCH,
            this.barButtonItem_ZOOM_EBENE,
            this.barCheckItem_VERBINDUNGSLINIE,
            this.barCheckItem_PUNKTE_ADAPTIV,
            this.barEditItem_VERBINDUNGSLINIE_COLOR,
            this.barCheckItem_EBENE_3D,
            this.barButtonItem_MESSFUNKTION,
            this.barButtonItem_SAVECUT});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ribbon.MaxItemId = 14;
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsMenuMinWidth = 495;
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageMAIN});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemColorEdit1});
            this.ribbon.Size = new System.Drawing.Size(2492, 231);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_BK_FREI
            // 
            this.barButtonItem_BK_FREI.Caption = "freies zeichnen";
            this.barButtonItem_BK_FREI.Id = 1;
            this.barButtonItem_BK_FREI.Name = "barButtonItem_BK_FREI";
            this.barButtonItem_BK_FREI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BK_FREI_ItemClick);
            // 
            // barButtonItem_GRIP
            // 
            this.barButtonItem_GRIP.Caption = "Grip-Funktion";
            this.barButtonItem_GRIP.Id = 2;
            this.barButtonItem_GRIP.Name = "barButtonItem_GRIP";
            this.barButtonItem_GRIP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_GRIP_ItemClick);
            // 
            // barEditItem_ANZEIGE_PUNKTE_PW
            // 
            this.barEditItem_ANZEIGE_PUNKTE_PW.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.True;
            this.barEditItem_ANZEIGE_PUNKTE_PW.Caption = "Punkte: ";
            this.barEditItem_ANZEIGE_PUNKTE_PW.Edit = this.repositoryItemComboBox1;
            this.barEditItem_ANZEIGE_PUNKTE_PW.EditWidth = 95;
            this.barEditItem_ANZEIGE_PUNKTE_PW.Id = 3;
            this.barEditItem_ANZEIGE_PUNKTE_PW.Name = "barEditItem_ANZEIGE_PUNKTE_PW";
            this.barEditItem_ANZEIGE_PUNKTE_PW.EditValueChanged += new System.EventHandler(this.barEditItem_ANZEIGE_PUNKTE_PW_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // barButtonItem_ANZEIGE_EBENE
            // 
            this.barButtonItem_ANZEIGE_EBENE.Caption = "in 3D in Ebene wechseln ";
            this.barButtonItem_ANZEIGE_EBENE.Id = 4;
            this.barButtonItem_ANZEIGE_EBENE.Name = "barButtonItem_ANZEIGE_EBENE";
            this.barButtonItem_ANZEIGE_EBENE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ANZEIGE_EBENE_ItemClick);
            // 
            // barButtonItem_BK_MAGNETISCH
            // 
            this.barButtonItem_BK_MAGNETISCH.Caption = "mit Punkterfassung";
            this.barButtonItem_BK_MAGNETISCH.Id = 6;
            this.barButtonItem_BK_MAGNETISCH.Name = "barButtonItem_BK_MAGNETISCH";
            this.barButtonItem_BK_MAGNETISCH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BK_MAGNETISCH_ItemClick);
            // 
            // barButtonItem_ZOOM_EBENE
            // 
            this.barButtonItem_ZOOM_EBENE.Caption = "zoome auf Ebene 3D";
            this.barButtonItem_ZOOM_EBENE.Id = 7;
            this.barButtonItem_ZOOM_EBENE.Name = "barButtonItem_ZOOM_EBENE";
            this.barButtonItem_ZOOM_EBENE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ZOOM_EBENE_ItemClick);
            // 
            // barCheckItem_VERBINDUNGSLINIE
            // 
            this.barCheckItem_VERBINDUNGSLINIE.BindableChecked = true;
            this.barCheckItem_VERBINDUNGSLINIE.Caption = "Verbindungslinie";
            this.barCheckItem_VERBINDUNGSLINIE.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barCheckItem_VERBINDUNGSLINIE.Checked = true;
            this.barCheckItem_VERBINDUNGSLINIE.Id = 8;
            this.barCheckItem_VERBINDUNGSLINIE.Name = "barCheckItem_VERBINDUNGSLINIE";
            this.barCheckItem_VERBINDUNGSLINIE.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_VERBINDUNGSLINIE_CheckedChanged);
            // 
            // barCheckItem_PUNKTE_ADAPTIV
            // 
            this.barCheckItem_PUNKTE_ADAPTIV.Caption = "adaptive Größe";
            this.barCheckItem_PUNKTE_ADAPTIV.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barCheckItem_PUNKTE_ADAPTIV.Id = 9;
            this.barCheckItem_PUNKTE_ADAPTIV.Name = "barCheckItem_PUNKTE_ADAPTIV";
            this.barCheckItem_PUNKTE_ADAPTIV.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_PUNKTE_ADAPTIV_CheckedChanged);
            // 
            // barEditItem_VERBINDUNGSLINIE_COLOR
            // 
            this.barEditItem_VERBINDUNGSLINIE_COLOR.Caption = "Linienfarbe";
            this.barEditItem_VERBINDUNGSLINIE_COLOR.Edit = this.repositoryItemColorEdit1;
            this.barEditItem_VERBINDUNGSLINIE_COLOR.EditValue = "";
            this.barEditItem_VERBINDUNGSLINIE_COLOR.Id = 10;
            this.barEditItem_VERBINDUNGSLINIE_COLOR.Name = "barEditItem_VERBINDUNGSLINIE_COLOR";
            this.barEditItem_VERBINDUNGSLINIE_COLOR.EditValueChanged += new System.EventHandler(this.barEditItem_VERBINDUNGSLINIE_COLOR_EditValueChanged);
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // barCheckItem_EBENE_3D
            // 
            this.barCheckItem_EBENE_3D.BindableChecked = true;
            this.barCheckItem_EBENE_3D.Caption = "Ebene in 3D anzeigen";
            this.barCheckItem_EBENE_3D.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barCheckItem_EBENE_3D.Checked = true;
            this.barCheckItem_EBENE_3D.Id = 11;
            this.barCheckItem_EBENE_3D.Name = "barCheckItem_EBENE_3D";
            this.barCheckItem_EBENE_3D.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_EBENE_3D_CheckedChanged);
            // 
            // barButtonItem_MESSFUNKTION
            // 
            this.barButtonItem_MESSFUNKTION.Caption = "Messen";
            this.barButtonItem_MESSFUNKTION.Id = 12;
            this.barButtonItem_MESSFUNKTION.Name = "barButtonItem_MESSFUNKTION";
            this.barButtonItem_MESSFUNKTION.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MESSFUNKTION_ItemClick);
            // 
            // barButtonItem_SAVECUT
            // 
            this.barButtonItem_SAVECUT.Caption = "aktuellen Schnitt speichern";
            this.barButtonItem_SAVECUT.Id = 13;
            this.barButtonItem_SAVECUT.Name = "barButtonItem_SAVECUT";
            this.barButtonItem_SAVECUT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SAVECUT_ItemClick);
            // 
            // ribbonPageMAIN
            // 
            this.ribbonPageMAIN.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_BRUCHKANTEN,
            this.ribbonPageGroup_AENDERN,
            this.ribbonPageGroup_ANZEIGE,
            this.ribbonPageGroup_ANZEIGE_3D,
            this.ribbonPageGroup_KONTROLLE,
            this.ribbonPageGroup_EXPORT});
            this.ribbonPageMAIN.Name = "ribbonPageMAIN";
            this.ribbonPageMAIN.Text = "Funktionen und Anzeige";
            // 
            // ribbonPageGroup_BRUCHKANTEN
            // 
            this.ribbonPageGroup_BRUCHKANTEN.ItemLinks.Add(this.barButtonItem_BK_FREI);
            this.ribbonPageGroup_BRUCHKANTEN.ItemLinks.Add(this.barButtonItem_BK_MAGNETISCH);
            this.ribbonPageGroup_BRUCHKANTEN.Name = "ribbonPageGroup_BRUCHKANTEN";
            this.ribbonPageGroup_BRUCHKANTEN.Text = "Bruchkanten";
            // 
            // ribbonPageGroup_AENDERN
            // 
            this.ribbonPageGroup_AENDERN.ItemLinks.Add(this.barButtonItem_GRIP);
            this.ribbonPageGroup_AENDERN.Name = "ribbonPageGroup_AENDERN";
            this.ribbonPageGroup_AENDERN.Text = "Ändern";
            // 
            // ribbonPageGroup_ANZEIGE
            // 
            this.ribbonPageGroup_ANZEIGE.ItemLinks.Add(this.barEditItem_ANZEIGE_PUNKTE_PW);
            this.ribbonPageGroup_ANZEIGE.ItemLinks.Add(this.barCheckItem_PUNKTE_ADAPTIV);
            this.ribbonPageGroup_ANZEIGE.ItemLinks.Add(this.barCheckItem_EBENE_3D);
            this.ribbonPageGroup_ANZEIGE.ItemLinks.Add(this.barCheckItem_VERBINDUNGSLINIE);
            this.ribbonPageGroup_ANZEIGE.ItemLinks.Add(this.barEditItem_VERBINDUNGSLINIE_COLOR);
            this.ribbonPageGroup_ANZEIGE.Name = "ribbonPageGroup_ANZEIGE";
            this.ribbonPageGroup_ANZEIGE.Text = "Anzeige";
            // 
            // ribbonPageGroup_ANZEIGE_3D
            // 
            this.ribbonPageGroup_ANZEIGE_3D.ItemLinks.Add(this.barButtonItem_ANZEIGE_EBENE);
            this.ribbonPageGroup_ANZEIGE_3D.ItemLinks.Add(this.barButtonItem_ZOOM_EBENE);
            this.ribbonPageGroup_ANZEIGE_3D.Name = "ribbonPageGroup_ANZEIGE_3D";
            this.ribbonPageGroup_ANZEIGE_3D.Text = "Anzeige 3D";
            // 
            // ribbonPageGroup_KONTROLLE
            // 
            this.ribbonPageGroup_KONTROLLE.AllowTextClipping = false;
            this.ribbonPageGroup_KONTROLLE.ItemLinks.Add(this.barButtonItem_MESSFUNKTION);
            this.ribbonPageGroup_KONTROLLE.Name = "ribbonPageGroup_KONTROLLE";
            this.ribbonPageGroup_KONTROLLE.Text = "Kontrolle";
            // 
            // ribbonPageGroup_EXPORT
            // 
            this.ribbonPageGroup_EXPORT.AllowTextClipping = false;
            this.ribbonPageGroup_EXPORT.ItemLinks.Add(this.barButtonItem_SAVECUT);
            this.ribbonPageGroup_EXPORT.Name = "ribbonPageGroup_EXPORT";
            this.ribbonPageGroup_EXPORT.Text = "Datei";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 1209);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(2492, 32);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 231);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(508, 468, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(2492, 978);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(2492, 978);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // FormCutView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2492, 1241);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormCutView";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "FormCutView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCutView_FormClosing);
            this.Load += new System.EventHandler(this.FormCutView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMAIN;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BK_FREI;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_BRUCHKANTEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_GRIP;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_AENDERN;
        private DevExpress.XtraBars.BarEditItem barEditItem_ANZEIGE_PUNKTE_PW;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_ANZEIGE;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ANZEIGE_EBENE;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_ANZEIGE_3D;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BK_MAGNETISCH;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ZOOM_EBENE;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_VERBINDUNGSLINIE;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_PUNKTE_ADAPTIV;
        private DevExpress.XtraBars.BarEditItem barEditItem_VERBINDUNGSLINIE_COLOR;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_EBENE_3D;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MESSFUNKTION;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_KONTROLLE;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SAVECUT;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_EXPORT;
    }
}
