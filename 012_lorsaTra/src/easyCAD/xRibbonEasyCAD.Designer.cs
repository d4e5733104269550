namespace lorsaTra.easyCAD
{
    partial class xRibbonEasyCAD
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.repositoryItemComboBox7 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_MANAGE_SYMBOLS = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSymboleImportieren = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem_SymbolImport_Bitmaps = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SymbolImport_DWG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CREATE = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LINIEN_ZEICHNEN = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_SYMBOL_KATALOG = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_SYMBOL_NAME = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_LINETYPE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_LAYER = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox5 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_LINIENBREITE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem_STRICHLINIE_SEGMENLAENGE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem_STRICHLINIE_LUECKENLAENGE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem_OBJEKT_FARBE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorPickEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.barButtonItem_LINIEN_AENDERN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LINIENDATEN_VON_LINIE = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ERZEUGE_PARALLELE = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LINIEN_SETDATA = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_IMPORT_DWGDXF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_EXPORT_DWGDXF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TestTrimmen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TESTEST = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_KEIS_ZEICHNEN = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuKreis = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem_KREIS_MITTELPUNKT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_KREIS_2PUNKTE = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_KREIS_3PUNKTE = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RECHTECK_ZEICHNEN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TEST_FILTER = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LINIEN_VERBINDEN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LINIEN_TEILEN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LINIEN_ABRUNDEN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SPIEGELN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFahrbahnmarkierung = new DevExpress.XtraBars.BarButtonItem();
            this.butLineGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem_OBJECTLAYER = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem_LAYERMANAGER = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LAYERSETZEN = new DevExpress.XtraBars.BarButtonItem();
            this.CADRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_VERWALTEN = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_SYMBOLE = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_LINIENSYMBOLE = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageFahrbahnmarkierung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_LINIENEINSTELLUNGEN = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_AENDERN = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_TEST = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_BOESCHUNGSSCHRAFFUR = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.IMPORTRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_IMPORTLAYER = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_EXPORTLAYER = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageBetaFunctions = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_TESTFUNCTIONS = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemColorPickEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSymboleImportieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuKreis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemComboBox7
            // 
            this.repositoryItemComboBox7.AutoHeight = false;
            this.repositoryItemComboBox7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox7.Name = "repositoryItemComboBox7";
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.AutoSizeItems = true;
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Office13;
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(50, 58, 50, 58);
            // 
            // 
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barButtonItem_MANAGE_SYMBOLS,
            this.barButtonItem_CREATE,
            this.barButtonItem_LINIEN_ZEICHNEN,
            this.barEditItem_SYMBOL_KATALOG,
            this.barEditItem_SYMBOL_NAME,
            this.barEditItem_LINETYPE,
            this.barEditItem_LAYER,
            this.barEditItem_LINIENBREITE,
            this.barEditItem_STRICHLINIE_SEGMENLAENGE,
            this.barEditItem_STRICHLINIE_LUECKENLAENGE,
            this.barEditItem_OBJEKT_FARBE,
            this.barButtonItem_LINIEN_AENDERN,
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT,
            this.barButtonItem_LINIENDATEN_VON_LINIE,
            this.barButtonItem_ERZEUGE_PARALLELE,
            this.barButtonItem_LINIEN_SETDATA,
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE,
            this.barButtonItem_IMPORT_DWGDXF,
            this.barButtonItem_EXPORT_DWGDXF,
            this.barButtonItem_TestTrimmen,
            this.barButtonItem_TESTEST,
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN,
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN,
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN,
            this.barButtonItem_KEIS_ZEICHNEN,
            this.barButtonItem_RECHTECK_ZEICHNEN,
            this.barButtonItem1,
            this.barButtonItem_KREIS_MITTELPUNKT,
            this.barButtonItem_KREIS_2PUNKTE,
            this.barButtonItem_KREIS_3PUNKTE,
            this.barButtonItem_TEST_FILTER,
            this.barButtonItem_LINIEN_VERBINDEN,
            this.barButtonItem_LINIEN_TEILEN,
            this.barButtonItem_LINIEN_ABRUNDEN,
            this.barButtonItem_SPIEGELN,
            this.barButtonItemFahrbahnmarkierung,
            this.barButtonItem_SymbolImport_Bitmaps,
            this.barButtonItem_SymbolImport_DWG,
            this.butLineGroup,
            this.barEditItem1,
            this.barEditItem_OBJECTLAYER,
            this.barButtonItem_LAYERMANAGER,
            this.barButtonItem_LAYERSETZEN});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ribbonControl.MaxItemId = 184;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsMenuMinWidth = 550;
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.CADRibbonPage,
            this.IMPORTRibbonPage,
            this.ribbonPageBetaFunctions});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemComboBox3,
            this.repositoryItemComboBox4,
            this.repositoryItemComboBox5,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3,
            this.repositoryItemColorPickEdit1,
            this.repositoryItemColorPickEdit2,
            this.repositoryItemColorEdit1,
            this.repositoryItemTextEdit4,
            this.repositoryItemComboBox6});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl.Size = new System.Drawing.Size(2712, 290);
            // 
            // barButtonItem_MANAGE_SYMBOLS
            // 
            this.barButtonItem_MANAGE_SYMBOLS.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem_MANAGE_SYMBOLS.Caption = "Import";
            this.barButtonItem_MANAGE_SYMBOLS.DropDownControl = this.popupMenuSymboleImportieren;
            this.barButtonItem_MANAGE_SYMBOLS.Id = 127;
            this.barButtonItem_MANAGE_SYMBOLS.Name = "barButtonItem_MANAGE_SYMBOLS";
            // 
            // popupMenuSymboleImportieren
            // 
            this.popupMenuSymboleImportieren.ItemLinks.Add(this.barButtonItem_SymbolImport_Bitmaps);
            this.popupMenuSymboleImportieren.ItemLinks.Add(this.barButtonItem_SymbolImport_DWG);
            this.popupMenuSymboleImportieren.Name = "popupMenuSymboleImportieren";
            this.popupMenuSymboleImportieren.Ribbon = this.ribbonControl;
            // 
            // barButtonItem_SymbolImport_Bitmaps
            // 
            this.barButtonItem_SymbolImport_Bitmaps.Caption = "aus Bitmaps";
            this.barButtonItem_SymbolImport_Bitmaps.Id = 177;
            this.barButtonItem_SymbolImport_Bitmaps.Name = "barButtonItem_SymbolImport_Bitmaps";
            this.barButtonItem_SymbolImport_Bitmaps.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_SymbolImport_Bitmaps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_SymbolImport_Bitmaps_ItemClick);
            // 
            // barButtonItem_SymbolImport_DWG
            // 
            this.barButtonItem_SymbolImport_DWG.Caption = "aus DWG/DXF";
            this.barButtonItem_SymbolImport_DWG.Id = 178;
            this.barButtonItem_SymbolImport_DWG.Name = "barButtonItem_SymbolImport_DWG";
            this.barButtonItem_SymbolImport_DWG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_SymbolImport_DWG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_SymbolImport_DWG_ItemClick);
            // 
            // barButtonItem_CREATE
            // 
            this.barButtonItem_CREATE.Caption = "Erstellen";
            this.barButtonItem_CREATE.Id = 128;
            this.barButtonItem_CREATE.Name = "barButtonItem_CREATE";
            this.barButtonItem_CREATE.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_CREATE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CREATE_ItemClick);
            // 
            // barButtonItem_LINIEN_ZEICHNEN
            // 
            this.barButtonItem_LINIEN_ZEICHNEN.Caption = "Linie";
            this.barButtonItem_LINIEN_ZEICHNEN.Id = 129;
            this.barButtonItem_LINIEN_ZEICHNEN.Name = "barButtonItem_LINIEN_ZEICHNEN";
            this.barButtonItem_LINIEN_ZEICHNEN.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_LINIEN_ZEICHNEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LINIEN_ZEICHNEN_ItemClick);
            // 
            // barEditItem_SYMBOL_KATALOG
            // 
            this.barEditItem_SYMBOL_KATALOG.Caption = "Katalog";
            this.barEditItem_SYMBOL_KATALOG.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barEditItem_SYMBOL_KATALOG.Edit = this.repositoryItemComboBox1;
            this.barEditItem_SYMBOL_KATALOG.EditWidth = 100;
            this.barEditItem_SYMBOL_KATALOG.Id = 130;
            this.barEditItem_SYMBOL_KATALOG.Name = "barEditItem_SYMBOL_KATALOG";
            this.barEditItem_SYMBOL_KATALOG.EditValueChanged += new System.EventHandler(this.barEditItem_SYMBOL_KATALOG_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditItem_SYMBOL_NAME
            // 
            this.barEditItem_SYMBOL_NAME.Caption = "Symbol";
            this.barEditItem_SYMBOL_NAME.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barEditItem_SYMBOL_NAME.Edit = this.repositoryItemComboBox2;
            this.barEditItem_SYMBOL_NAME.EditWidth = 100;
            this.barEditItem_SYMBOL_NAME.Id = 131;
            this.barEditItem_SYMBOL_NAME.Name = "barEditItem_SYMBOL_NAME";
            this.barEditItem_SYMBOL_NAME.EditValueChanged += new System.EventHandler(this.barEditItem_SYMBOL_NAME_EditValueChanged);
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditItem_LINETYPE
            // 
            this.barEditItem_LINETYPE.Caption = "Linientyp";
            this.barEditItem_LINETYPE.Edit = this.repositoryItemComboBox3;
            this.barEditItem_LINETYPE.EditWidth = 90;
            this.barEditItem_LINETYPE.Id = 132;
            this.barEditItem_LINETYPE.Name = "barEditItem_LINETYPE";
            this.barEditItem_LINETYPE.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditItem_LINETYPE.EditValueChanged += new System.EventHandler(this.barEditItem_LINETYPE_EditValueChanged);
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            // 
            // barEditItem_LAYER
            // 
            this.barEditItem_LAYER.Caption = "Layer";
            this.barEditItem_LAYER.Edit = this.repositoryItemComboBox5;
            this.barEditItem_LAYER.EditWidth = 90;
            this.barEditItem_LAYER.Id = 134;
            this.barEditItem_LAYER.Name = "barEditItem_LAYER";
            // 
            // repositoryItemComboBox5
            // 
            this.repositoryItemComboBox5.AutoHeight = false;
            this.repositoryItemComboBox5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox5.Name = "repositoryItemComboBox5";
            // 
            // barEditItem_LINIENBREITE
            // 
            this.barEditItem_LINIENBREITE.Caption = "Linienbreite";
            this.barEditItem_LINIENBREITE.Edit = this.repositoryItemTextEdit1;
            this.barEditItem_LINIENBREITE.EditWidth = 70;
            this.barEditItem_LINIENBREITE.Id = 135;
            this.barEditItem_LINIENBREITE.Name = "barEditItem_LINIENBREITE";
            this.barEditItem_LINIENBREITE.EditValueChanged += new System.EventHandler(this.barEditItem_LINIENBREITE_EditValueChanged);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barEditItem_STRICHLINIE_SEGMENLAENGE
            // 
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.Caption = "Strich-Segmentlänge";
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.Edit = this.repositoryItemTextEdit2;
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.EditWidth = 70;
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.Id = 136;
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.Name = "barEditItem_STRICHLINIE_SEGMENLAENGE";
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.EditValueChanged += new System.EventHandler(this.barEditItem_STRICHLINIE_SEGMENLAENGE_EditValueChanged);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // barEditItem_STRICHLINIE_LUECKENLAENGE
            // 
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.Caption = "Strich-Lückenlänge";
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.Edit = this.repositoryItemTextEdit3;
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.EditWidth = 70;
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.Id = 137;
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.Name = "barEditItem_STRICHLINIE_LUECKENLAENGE";
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.EditValueChanged += new System.EventHandler(this.barEditItem_STRICHLINIE_LUECKENLAENGE_EditValueChanged);
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // barEditItem_OBJEKT_FARBE
            // 
            this.barEditItem_OBJEKT_FARBE.Caption = "Zeichenfarbe";
            this.barEditItem_OBJEKT_FARBE.Edit = this.repositoryItemColorPickEdit2;
            this.barEditItem_OBJEKT_FARBE.EditWidth = 90;
            this.barEditItem_OBJEKT_FARBE.Id = 139;
            this.barEditItem_OBJEKT_FARBE.Name = "barEditItem_OBJEKT_FARBE";
            this.barEditItem_OBJEKT_FARBE.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditItem_OBJEKT_FARBE.EditValueChanged += new System.EventHandler(this.barEditItem_OBJEKT_FARBE_EditValueChanged);
            this.barEditItem_OBJEKT_FARBE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditItem_OBJEKT_FARBE_ItemClick);
            // 
            // repositoryItemColorPickEdit2
            // 
            this.repositoryItemColorPickEdit2.AutoHeight = false;
            this.repositoryItemColorPickEdit2.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit2.Name = "repositoryItemColorPickEdit2";
            // 
            // barButtonItem_LINIEN_AENDERN
            // 
            this.barButtonItem_LINIEN_AENDERN.Caption = "Linie ändern";
            this.barButtonItem_LINIEN_AENDERN.Id = 141;
            this.barButtonItem_LINIEN_AENDERN.Name = "barButtonItem_LINIEN_AENDERN";
            this.barButtonItem_LINIEN_AENDERN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LINIEN_AENDERN_ItemClick);
            // 
            // barButtonItem_OBJEKTDATEN_VON_OBJEKT
            // 
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT.Caption = "Objektdaten";
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT.Id = 142;
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT.Name = "barButtonItem_OBJEKTDATEN_VON_OBJEKT";
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_OBJEKTDATEN_VON_OBJEKT_ItemClick);
            // 
            // barButtonItem_LINIENDATEN_VON_LINIE
            // 
            this.barButtonItem_LINIENDATEN_VON_LINIE.Caption = "Objektdaten";
            this.barButtonItem_LINIENDATEN_VON_LINIE.Id = 143;
            this.barButtonItem_LINIENDATEN_VON_LINIE.Name = "barButtonItem_LINIENDATEN_VON_LINIE";
            this.barButtonItem_LINIENDATEN_VON_LINIE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LINIENDATEN_VON_LINIE_ItemClick);
            // 
            // barButtonItem_ERZEUGE_PARALLELE
            // 
            this.barButtonItem_ERZEUGE_PARALLELE.Caption = "Erzeuge Parallele";
            this.barButtonItem_ERZEUGE_PARALLELE.Id = 145;
            this.barButtonItem_ERZEUGE_PARALLELE.Name = "barButtonItem_ERZEUGE_PARALLELE";
            this.barButtonItem_ERZEUGE_PARALLELE.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_ERZEUGE_PARALLELE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ERZEUGE_PARALLELE_ItemClick);
            // 
            // barButtonItem_LINIEN_SETDATA
            // 
            this.barButtonItem_LINIEN_SETDATA.Caption = "Good Luck";
            this.barButtonItem_LINIEN_SETDATA.Id = 147;
            this.barButtonItem_LINIEN_SETDATA.Name = "barButtonItem_LINIEN_SETDATA";
            this.barButtonItem_LINIEN_SETDATA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LINIEN_SETDATA_ItemClick);
            // 
            // barButtonItem_ERZEUGE_FREIE_PARALLELE
            // 
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE.Caption = "ErzeugeFreieParallele";
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE.Id = 148;
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE.Name = "barButtonItem_ERZEUGE_FREIE_PARALLELE";
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ERZEUGE_FREIE_PARALLELE_ItemClick);
            // 
            // barButtonItem_IMPORT_DWGDXF
            // 
            this.barButtonItem_IMPORT_DWGDXF.Caption = "DWG/DXF importieren";
            this.barButtonItem_IMPORT_DWGDXF.Id = 149;
            this.barButtonItem_IMPORT_DWGDXF.Name = "barButtonItem_IMPORT_DWGDXF";
            this.barButtonItem_IMPORT_DWGDXF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_IMPORT_DWGDXF_ItemClick);
            // 
            // barButtonItem_EXPORT_DWGDXF
            // 
            this.barButtonItem_EXPORT_DWGDXF.Caption = "DWG/DXF exportieren";
            this.barButtonItem_EXPORT_DWGDXF.Id = 150;
            this.barButtonItem_EXPORT_DWGDXF.Name = "barButtonItem_EXPORT_DWGDXF";
            this.barButtonItem_EXPORT_DWGDXF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_EXPORT_DWGDXF_ItemClick);
            // 
            // barButtonItem_TestTrimmen
            // 
            this.barButtonItem_TestTrimmen.Caption = "Trimmen test";
            this.barButtonItem_TestTrimmen.Id = 151;
            this.barButtonItem_TestTrimmen.Name = "barButtonItem_TestTrimmen";
            this.barButtonItem_TestTrimmen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TestTrimmen_ItemClick);
            // 
            // barButtonItem_TESTEST
            // 
            this.barButtonItem_TESTEST.Caption = "Test";
            this.barButtonItem_TESTEST.Id = 152;
            this.barButtonItem_TESTEST.Name = "barButtonItem_TESTEST";
            this.barButtonItem_TESTEST.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN
            // 
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN.Caption = "Anlegen";
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN.Id = 153;
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN.Name = "barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN";
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN_ItemClick);
            // 
            // barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN
            // 
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN.Caption = "Ändern";
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN.Id = 154;
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN.Name = "barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN";
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN_ItemClick);
            // 
            // barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN
            // 
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN.Caption = "Löschen";
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN.Id = 155;
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN.Name = "barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN";
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN_ItemClick);
            // 
            // barButtonItem_KEIS_ZEICHNEN
            // 
            this.barButtonItem_KEIS_ZEICHNEN.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem_KEIS_ZEICHNEN.Caption = "Kreis";
            this.barButtonItem_KEIS_ZEICHNEN.DropDownControl = this.popupMenuKreis;
            this.barButtonItem_KEIS_ZEICHNEN.Id = 157;
            this.barButtonItem_KEIS_ZEICHNEN.Name = "barButtonItem_KEIS_ZEICHNEN";
            this.barButtonItem_KEIS_ZEICHNEN.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_KEIS_ZEICHNEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_KEIS_ZEICHNEN_ItemClick);
            // 
            // popupMenuKreis
            // 
            this.popupMenuKreis.ItemLinks.Add(this.barButtonItem_KREIS_MITTELPUNKT);
            this.popupMenuKreis.ItemLinks.Add(this.barButtonItem_KREIS_2PUNKTE);
            this.popupMenuKreis.ItemLinks.Add(this.barButtonItem_KREIS_3PUNKTE);
            this.popupMenuKreis.Name = "popupMenuKreis";
            this.popupMenuKreis.Ribbon = this.ribbonControl;
            // 
            // barButtonItem_KREIS_MITTELPUNKT
            // 
            this.barButtonItem_KREIS_MITTELPUNKT.Caption = "Radius und Mittelpunkt";
            this.barButtonItem_KREIS_MITTELPUNKT.Id = 163;
            this.barButtonItem_KREIS_MITTELPUNKT.Name = "barButtonItem_KREIS_MITTELPUNKT";
            this.barButtonItem_KREIS_MITTELPUNKT.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_KREIS_MITTELPUNKT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_KREIS_MITTELPUNKT_ItemClick);
            // 
            // barButtonItem_KREIS_2PUNKTE
            // 
            this.barButtonItem_KREIS_2PUNKTE.Caption = "Durchmesser";
            this.barButtonItem_KREIS_2PUNKTE.Id = 164;
            this.barButtonItem_KREIS_2PUNKTE.Name = "barButtonItem_KREIS_2PUNKTE";
            this.barButtonItem_KREIS_2PUNKTE.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_KREIS_2PUNKTE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_KREIS_2PUNKTE_ItemClick);
            // 
            // barButtonItem_KREIS_3PUNKTE
            // 
            this.barButtonItem_KREIS_3PUNKTE.Caption = "3 Punkte";
            this.barButtonItem_KREIS_3PUNKTE.Id = 165;
            this.barButtonItem_KREIS_3PUNKTE.Name = "barButtonItem_KREIS_3PUNKTE";
            this.barButtonItem_KREIS_3PUNKTE.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_KREIS_3PUNKTE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_KREIS_3PUNKTE_ItemClick);
            // 
            // barButtonItem_RECHTECK_ZEICHNEN
            // 
            this.barButtonItem_RECHTECK_ZEICHNEN.Caption = "Polygon";
            this.barButtonItem_RECHTECK_ZEICHNEN.Id = 158;
            this.barButtonItem_RECHTECK_ZEICHNEN.Name = "barButtonItem_RECHTECK_ZEICHNEN";
            this.barButtonItem_RECHTECK_ZEICHNEN.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_RECHTECK_ZEICHNEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RECHTECK_ZEICHNEN_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Kreis";
            this.barButtonItem1.Id = 159;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem_TEST_FILTER
            // 
            this.barButtonItem_TEST_FILTER.Caption = "Filtern";
            this.barButtonItem_TEST_FILTER.Id = 166;
            this.barButtonItem_TEST_FILTER.Name = "barButtonItem_TEST_FILTER";
            this.barButtonItem_TEST_FILTER.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TEST_FILTER_ItemClick);
            // 
            // barButtonItem_LINIEN_VERBINDEN
            // 
            this.barButtonItem_LINIEN_VERBINDEN.Caption = "Linien verbinden";
            this.barButtonItem_LINIEN_VERBINDEN.Id = 170;
            this.barButtonItem_LINIEN_VERBINDEN.Name = "barButtonItem_LINIEN_VERBINDEN";
            this.barButtonItem_LINIEN_VERBINDEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LINIEN_VERBINDEN_ItemClick);
            // 
            // barButtonItem_LINIEN_TEILEN
            // 
            this.barButtonItem_LINIEN_TEILEN.Caption = "Linien Teilen";
            this.barButtonItem_LINIEN_TEILEN.Id = 171;
            this.barButtonItem_LINIEN_TEILEN.Name = "barButtonItem_LINIEN_TEILEN";
            this.barButtonItem_LINIEN_TEILEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LINIEN_TEILEN_ItemClick);
            // 
            // barButtonItem_LINIEN_ABRUNDEN
            // 
            this.barButtonItem_LINIEN_ABRUNDEN.Caption = "Linien abrunden";
            this.barButtonItem_LINIEN_ABRUNDEN.Id = 172;
            this.barButtonItem_LINIEN_ABRUNDEN.Name = "barButtonItem_LINIEN_ABRUNDEN";
            this.barButtonItem_LINIEN_ABRUNDEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LINIEN_ABRUNDEN_ItemClick);
            // 
            // barButtonItem_SPIEGELN
            // 
            this.barButtonItem_SPIEGELN.Caption = "spiegeln";
            this.barButtonItem_SPIEGELN.Id = 173;
            this.barButtonItem_SPIEGELN.Name = "barButtonItem_SPIEGELN";
            this.barButtonItem_SPIEGELN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SPIEGELN_ItemClick);
            // 
            // barButtonItemFahrbahnmarkierung
            // 
            this.barButtonItemFahrbahnmarkierung.Caption = "Anlegen";
            this.barButtonItemFahrbahnmarkierung.Id = 174;
            this.barButtonItemFahrbahnmarkierung.Name = "barButtonItemFahrbahnmarkierung";
            this.barButtonItemFahrbahnmarkierung.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemFahrbahnmarkierung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFahrbahnmarkierung_ItemClick);
            // 
            // butLineGroup
            // 
            this.butLineGroup.Caption = "Linien zu Gruppe";
            this.butLineGroup.Id = 179;
            this.butLineGroup.Name = "butLineGroup";
            this.butLineGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butLineGroup_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemComboBox7;
            this.barEditItem1.Id = 180;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barEditItem_OBJECTLAYER
            // 
            this.barEditItem_OBJECTLAYER.Caption = "follows on:";
            this.barEditItem_OBJECTLAYER.Edit = this.repositoryItemComboBox6;
            this.barEditItem_OBJECTLAYER.Id = 181;
            this.barEditItem_OBJECTLAYER.Name = "barEditItem_OBJECTLAYER";
            this.barEditItem_OBJECTLAYER.EditValueChanged += new System.EventHandler(this.barEditItem_OBJECTLAYER_EditValueChanged);
            // 
            // repositoryItemComboBox6
            // 
            this.repositoryItemComboBox6.AutoHeight = false;
            this.repositoryItemComboBox6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox6.Name = "repositoryItemComboBox6";
            // 
            // barButtonItem_LAYERMANAGER
            // 
            this.barButtonItem_LAYERMANAGER.Caption = "Manager";
            this.barButtonItem_LAYERMANAGER.Id = 182;
            this.barButtonItem_LAYERMANAGER.Name = "barButtonItem_LAYERMANAGER";
            this.barButtonItem_LAYERMANAGER.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LAYERMANAGER_ItemClick);
            // 
            // barButtonItem_LAYERSETZEN
            // 
            this.barButtonItem_LAYERSETZEN.Caption = "Zuweisung";
            this.barButtonItem_LAYERSETZEN.Id = 183;
            this.barButtonItem_LAYERSETZEN.Name = "barButtonItem_LAYERSETZEN";
            this.barButtonItem_LAYERSETZEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LAYERSETZEN_ItemClick);
            // 
            // CADRibbonPage
            // 
            this.CADRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_VERWALTEN,
            this.ribbonPageGroup_SYMBOLE,
            this.ribbonPageGroup_LINIENSYMBOLE,
            this.ribbonPageFahrbahnmarkierung,
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN,
            this.ribbonPageGroup_LINIENEINSTELLUNGEN,
            this.ribbonPageGroup_AENDERN,
            this.ribbonPageGroup_TEST,
            this.ribbonPageGroup_BOESCHUNGSSCHRAFFUR});
            this.CADRibbonPage.Name = "CADRibbonPage";
            this.CADRibbonPage.Text = "CAD";
            // 
            // ribbonPageGroup_VERWALTEN
            // 
            this.ribbonPageGroup_VERWALTEN.ItemLinks.Add(this.barButtonItem_SymbolImport_Bitmaps);
            this.ribbonPageGroup_VERWALTEN.ItemLinks.Add(this.barButtonItem_SymbolImport_DWG);
            this.ribbonPageGroup_VERWALTEN.Name = "ribbonPageGroup_VERWALTEN";
            this.ribbonPageGroup_VERWALTEN.Text = "Symbolverwaltung";
            // 
            // ribbonPageGroup_SYMBOLE
            // 
            this.ribbonPageGroup_SYMBOLE.ItemLinks.Add(this.barButtonItem_CREATE);
            this.ribbonPageGroup_SYMBOLE.ItemLinks.Add(this.barEditItem_SYMBOL_KATALOG);
            this.ribbonPageGroup_SYMBOLE.ItemLinks.Add(this.barEditItem_SYMBOL_NAME);
            this.ribbonPageGroup_SYMBOLE.Name = "ribbonPageGroup_SYMBOLE";
            this.ribbonPageGroup_SYMBOLE.Text = "Symbole";
            // 
            // ribbonPageGroup_LINIENSYMBOLE
            // 
            this.ribbonPageGroup_LINIENSYMBOLE.ItemLinks.Add(this.barButtonItem_LINIEN_ZEICHNEN);
            this.ribbonPageGroup_LINIENSYMBOLE.ItemLinks.Add(this.barButtonItem_RECHTECK_ZEICHNEN);
            this.ribbonPageGroup_LINIENSYMBOLE.ItemLinks.Add(this.barButtonItem_KREIS_3PUNKTE, true);
            this.ribbonPageGroup_LINIENSYMBOLE.ItemLinks.Add(this.barButtonItem_KREIS_MITTELPUNKT);
            this.ribbonPageGroup_LINIENSYMBOLE.ItemLinks.Add(this.barButtonItem_KREIS_2PUNKTE);
            this.ribbonPageGroup_LINIENSYMBOLE.Name = "ribbonPageGroup_LINIENSYMBOLE";
            this.ribbonPageGroup_LINIENSYMBOLE.Text = "Zeichenfunktionen";
            // 
            // ribbonPageFahrbahnmarkierung
            // 
            this.ribbonPageFahrbahnmarkierung.AllowTextClipping = false;
            this.ribbonPageFahrbahnmarkierung.ItemLinks.Add(this.barButtonItemFahrbahnmarkierung);
            this.ribbonPageFahrbahnmarkierung.Name = "ribbonPageFahrbahnmarkierung";
            this.ribbonPageFahrbahnmarkierung.Text = "Fahrbahnmarkierung";
            // 
            // ribbonPageGroup_ZEICHENEINSTELLUNGEN
            // 
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN.ItemLinks.Add(this.barEditItem_LINETYPE);
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN.ItemLinks.Add(this.barEditItem_OBJEKT_FARBE);
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN.ItemLinks.Add(this.barButtonItem_OBJEKTDATEN_VON_OBJEKT);
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN.ItemLinks.Add(this.barEditItem1);
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN.ItemLinks.Add(this.barEditItem_OBJECTLAYER);
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN.ItemLinks.Add(this.barButtonItem_LAYERMANAGER);
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN.ItemLinks.Add(this.barButtonItem_LAYERSETZEN);
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN.Name = "ribbonPageGroup_ZEICHENEINSTELLUNGEN";
            this.ribbonPageGroup_ZEICHENEINSTELLUNGEN.Text = "Zeicheneinstellungen";
            // 
            // ribbonPageGroup_LINIENEINSTELLUNGEN
            // 
            this.ribbonPageGroup_LINIENEINSTELLUNGEN.ItemLinks.Add(this.barEditItem_LINIENBREITE, true);
            this.ribbonPageGroup_LINIENEINSTELLUNGEN.ItemLinks.Add(this.barEditItem_STRICHLINIE_SEGMENLAENGE);
            this.ribbonPageGroup_LINIENEINSTELLUNGEN.ItemLinks.Add(this.barEditItem_STRICHLINIE_LUECKENLAENGE);
            this.ribbonPageGroup_LINIENEINSTELLUNGEN.ItemLinks.Add(this.barButtonItem_LINIENDATEN_VON_LINIE);
            this.ribbonPageGroup_LINIENEINSTELLUNGEN.Name = "ribbonPageGroup_LINIENEINSTELLUNGEN";
            this.ribbonPageGroup_LINIENEINSTELLUNGEN.Text = "Linieneinstellungen";
            this.ribbonPageGroup_LINIENEINSTELLUNGEN.Visible = false;
            // 
            // ribbonPageGroup_AENDERN
            // 
            this.ribbonPageGroup_AENDERN.ItemLinks.Add(this.barButtonItem_ERZEUGE_PARALLELE);
            this.ribbonPageGroup_AENDERN.ItemLinks.Add(this.barButtonItem_ERZEUGE_FREIE_PARALLELE);
            this.ribbonPageGroup_AENDERN.Name = "ribbonPageGroup_AENDERN";
            this.ribbonPageGroup_AENDERN.Text = "Ändern";
            // 
            // ribbonPageGroup_TEST
            // 
            this.ribbonPageGroup_TEST.ItemLinks.Add(this.barButtonItem_TestTrimmen);
            this.ribbonPageGroup_TEST.ItemLinks.Add(this.barButtonItem_LINIEN_AENDERN);
            this.ribbonPageGroup_TEST.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup_TEST.Name = "ribbonPageGroup_TEST";
            this.ribbonPageGroup_TEST.Text = "Tests";
            // 
            // ribbonPageGroup_BOESCHUNGSSCHRAFFUR
            // 
            this.ribbonPageGroup_BOESCHUNGSSCHRAFFUR.AllowTextClipping = false;
            this.ribbonPageGroup_BOESCHUNGSSCHRAFFUR.ItemLinks.Add(this.barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN);
            this.ribbonPageGroup_BOESCHUNGSSCHRAFFUR.ItemLinks.Add(this.barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN);
            this.ribbonPageGroup_BOESCHUNGSSCHRAFFUR.ItemLinks.Add(this.barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN);
            this.ribbonPageGroup_BOESCHUNGSSCHRAFFUR.Name = "ribbonPageGroup_BOESCHUNGSSCHRAFFUR";
            this.ribbonPageGroup_BOESCHUNGSSCHRAFFUR.Text = "Böschungsschraffur";
            // 
            // IMPORTRibbonPage
            // 
            this.IMPORTRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_IMPORTLAYER,
            this.ribbonPageGroup_EXPORTLAYER});
            this.IMPORTRibbonPage.Name = "IMPORTRibbonPage";
            this.IMPORTRibbonPage.Text = "IMPORT";
            this.IMPORTRibbonPage.Visible = false;
            // 
            // ribbonPageGroup_IMPORTLAYER
            // 
            this.ribbonPageGroup_IMPORTLAYER.ItemLinks.Add(this.barButtonItem_IMPORT_DWGDXF);
            this.ribbonPageGroup_IMPORTLAYER.Name = "ribbonPageGroup_IMPORTLAYER";
            this.ribbonPageGroup_IMPORTLAYER.Text = "Datenaustausch";
            // 
            // ribbonPageGroup_EXPORTLAYER
            // 
            this.ribbonPageGroup_EXPORTLAYER.ItemLinks.Add(this.barButtonItem_EXPORT_DWGDXF);
            this.ribbonPageGroup_EXPORTLAYER.Name = "ribbonPageGroup_EXPORTLAYER";
            this.ribbonPageGroup_EXPORTLAYER.Text = "Datenaustausch";
            // 
            // ribbonPageBetaFunctions
            // 
            this.ribbonPageBetaFunctions.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ribbonPageBetaFunctions.Appearance.Options.UseForeColor = true;
            this.ribbonPageBetaFunctions.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_TESTFUNCTIONS});
            this.ribbonPageBetaFunctions.Name = "ribbonPageBetaFunctions";
            this.ribbonPageBetaFunctions.Text = "Beta";
            this.ribbonPageBetaFunctions.Visible = false;
            // 
            // ribbonPageGroup_TESTFUNCTIONS
            // 
            this.ribbonPageGroup_TESTFUNCTIONS.ItemLinks.Add(this.barButtonItem_TEST_FILTER);
            this.ribbonPageGroup_TESTFUNCTIONS.ItemLinks.Add(this.barEditItem_LAYER);
            this.ribbonPageGroup_TESTFUNCTIONS.ItemLinks.Add(this.barButtonItem_SPIEGELN);
            this.ribbonPageGroup_TESTFUNCTIONS.ItemLinks.Add(this.barButtonItem_TESTEST);
            this.ribbonPageGroup_TESTFUNCTIONS.ItemLinks.Add(this.barButtonItem_LINIEN_VERBINDEN);
            this.ribbonPageGroup_TESTFUNCTIONS.ItemLinks.Add(this.barButtonItem_LINIEN_ABRUNDEN);
            this.ribbonPageGroup_TESTFUNCTIONS.ItemLinks.Add(this.barButtonItem_LINIEN_TEILEN);
            this.ribbonPageGroup_TESTFUNCTIONS.ItemLinks.Add(this.butLineGroup);
            this.ribbonPageGroup_TESTFUNCTIONS.Name = "ribbonPageGroup_TESTFUNCTIONS";
            this.ribbonPageGroup_TESTFUNCTIONS.Text = "Test";
            // 
            // repositoryItemComboBox4
            // 
            this.repositoryItemComboBox4.AutoHeight = false;
            this.repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox4.Name = "repositoryItemComboBox4";
            // 
            // repositoryItemColorPickEdit1
            // 
            this.repositoryItemColorPickEdit1.AutoHeight = false;
            this.repositoryItemColorPickEdit1.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit1.Name = "repositoryItemColorPickEdit1";
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // xRibbonEasyCAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2712, 400);
            this.Controls.Add(this.ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "xRibbonEasyCAD";
            this.Text = "easyCAD";
            this.Load += new System.EventHandler(this.xRibbonEasyCAD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSymboleImportieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuKreis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MANAGE_SYMBOLS;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_CREATE;
        private DevExpress.XtraBars.Ribbon.RibbonPage CADRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_SYMBOLE;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_LINIENSYMBOLE;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIEN_ZEICHNEN;
        private DevExpress.XtraBars.BarEditItem barEditItem_SYMBOL_KATALOG;
        private DevExpress.XtraBars.BarEditItem barEditItem_SYMBOL_NAME;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarEditItem barEditItem_LINETYPE;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_ZEICHENEINSTELLUNGEN;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraBars.BarEditItem barEditItem_LAYER;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox5;
        private DevExpress.XtraBars.BarEditItem barEditItem_LINIENBREITE;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem_STRICHLINIE_SEGMENLAENGE;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_LINIENEINSTELLUNGEN;
        private DevExpress.XtraBars.BarEditItem barEditItem_STRICHLINIE_LUECKENLAENGE;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem_OBJEKT_FARBE;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIEN_AENDERN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_OBJEKTDATEN_VON_OBJEKT;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIENDATEN_VON_LINIE;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_VERWALTEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ERZEUGE_PARALLELE;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_AENDERN;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIEN_SETDATA;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ERZEUGE_FREIE_PARALLELE;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_IMPORT_DWGDXF;
        private DevExpress.XtraBars.Ribbon.RibbonPage IMPORTRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_IMPORTLAYER;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_EXPORT_DWGDXF;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_EXPORTLAYER;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TestTrimmen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_TEST;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TESTEST;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_BOESCHUNGSSCHRAFFUR;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_KEIS_ZEICHNEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_RECHTECK_ZEICHNEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.PopupMenu popupMenuKreis;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_KREIS_MITTELPUNKT;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_KREIS_2PUNKTE;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_KREIS_3PUNKTE;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TEST_FILTER;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageBetaFunctions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_TESTFUNCTIONS;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIEN_VERBINDEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIEN_TEILEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIEN_ABRUNDEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SPIEGELN;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFahrbahnmarkierung;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageFahrbahnmarkierung;
        private DevExpress.XtraBars.PopupMenu popupMenuSymboleImportieren;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SymbolImport_Bitmaps;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SymbolImport_DWG;
        private DevExpress.XtraBars.BarButtonItem butLineGroup;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem_OBJECTLAYER;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox6;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LAYERMANAGER;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LAYERSETZEN;
    }
}
