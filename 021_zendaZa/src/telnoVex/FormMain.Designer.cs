namespace telnoVex
{
    partial class FormMain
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.statusStrip_MAIN = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorkerMAIN = new System.ComponentModel.BackgroundWorker();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemImportPunktgruppe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportObjektGM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportSave = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemImportVorschau = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemImportKonvertierenKomplett = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemImportKonvertierenSichtbar = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemImportDWG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportHintergrundplan1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSymboleImport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportObjektDGM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMeasure = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExplode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemScale = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClearSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRemoveAtZero = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRemoveOutside = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveOriginal = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportLiniengruppe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemGenateSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUNDO = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageDWG = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDatei = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupImportEinstellungen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupImport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSymbole = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupCheck = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupChange = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupClose = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barButtonItemImportHintergrundplan = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSymbolBlockImport = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonVorschauVerwerfen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonVorschauBestätigen = new DevExpress.XtraEditors.SimpleButton();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.statusStrip_MAIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip_MAIN
            // 
            this.statusStrip_MAIN.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip_MAIN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabel});
            this.statusStrip_MAIN.Location = new System.Drawing.Point(0, 478);
            this.statusStrip_MAIN.Name = "statusStrip_MAIN";
            this.statusStrip_MAIN.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip_MAIN.Size = new System.Drawing.Size(889, 26);
            this.statusStrip_MAIN.TabIndex = 2;
            this.statusStrip_MAIN.Text = "statusStrip1";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(233, 18);
            this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.toolStripProgressBar.Visible = false;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(151, 20);
            this.toolStripStatusLabel.Text = "Bereit...";
            // 
            // backgroundWorkerMAIN
            // 
            this.backgroundWorkerMAIN.WorkerReportsProgress = true;
            this.backgroundWorkerMAIN.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerMAIN_DoWork);
            this.backgroundWorkerMAIN.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerMAIN_RunWorkerCompleted);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Dark;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItemImportPunktgruppe,
            this.barButtonItemImportObjektGM,
            this.barButtonItemExportSave,
            this.barCheckItemImportVorschau,
            this.barCheckItemImportKonvertierenKomplett,
            this.barCheckItemImportKonvertierenSichtbar,
            this.barButtonItemImportDWG,
            this.barButtonItemImportHintergrundplan1,
            this.barButtonItemSymboleImport,
            this.barButtonItemSettings,
            this.barButtonItemClose,
            this.barButtonItemImportObjektDGM,
            this.barButtonItemMeasure,
            this.barButtonItemDelete,
            this.barButtonItemExplode,
            this.barButtonItemScale,
            this.barButtonItemClearSelection,
            this.barButtonItemRemoveAtZero,
            this.barButtonItemRemoveOutside,
            this.barButtonItemSaveOriginal,
            this.barButtonItemImportLiniengruppe,
            this.barButtonItemGenateSelection,
            this.barButtonItemUNDO});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonControl1.MaxItemId = 34;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.OptionsMenuMinWidth = 385;
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageDWG});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRadioGroup1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.OfficeUniversal;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(889, 193);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            // 
            // barButtonItemImportPunktgruppe
            // 
            this.barButtonItemImportPunktgruppe.Caption = "Als Punktfeld";
            this.barButtonItemImportPunktgruppe.Id = 2;
            this.barButtonItemImportPunktgruppe.Name = "barButtonItemImportPunktgruppe";
            this.barButtonItemImportPunktgruppe.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipTitleItem1.Text = "Als Punktfeld";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Die Zeichnung wird als Punktfeld importiert.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemImportPunktgruppe.SuperTip = superToolTip1;
            this.barButtonItemImportPunktgruppe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemsImportAs_ItemClick);
            // 
            // barButtonItemImportObjektGM
            // 
            this.barButtonItemImportObjektGM.Caption = "Objekt (Geländemodell)";
            this.barButtonItemImportObjektGM.Id = 3;
            this.barButtonItemImportObjektGM.Name = "barButtonItemImportObjektGM";
            this.barButtonItemImportObjektGM.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipTitleItem2.Text = "Objekt (Geländemodell)";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Die Zeichnung wird als ein Objekt für die Einsetzung in ein Geländemodell importi" +
    "ert.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemImportObjektGM.SuperTip = superToolTip2;
            this.barButtonItemImportObjektGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemsImportAs_ItemClick);
            // 
            // barButtonItemExportSave
            // 
            this.barButtonItemExportSave.Caption = "Speichern";
            this.barButtonItemExportSave.Id = 4;
            this.barButtonItemExportSave.Name = "barButtonItemExportSave";
            this.barButtonItemExportSave.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            this.barButtonItemExportSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportSave_ItemClick);
            // 
            // barCheckItemImportVorschau
            // 
            this.barCheckItemImportVorschau.Caption = "Vorschau aktivieren";
            this.barCheckItemImportVorschau.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barCheckItemImportVorschau.Id = 5;
            this.barCheckItemImportVorschau.Name = "barCheckItemImportVorschau";
            // 
            // barCheckItemImportKonvertierenKomplett
            // 
            this.barCheckItemImportKonvertierenKomplett.Caption = "Linien in Polylinien komplett konvertieren";
            this.barCheckItemImportKonvertierenKomplett.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barCheckItemImportKonvertierenKomplett.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.barCheckItemImportKonvertierenKomplett.GroupIndex = 1;
            this.barCheckItemImportKonvertierenKomplett.Id = 6;
            this.barCheckItemImportKonvertierenKomplett.Name = "barCheckItemImportKonvertierenKomplett";
            // 
            // barCheckItemImportKonvertierenSichtbar
            // 
            this.barCheckItemImportKonvertierenSichtbar.BindableChecked = true;
            this.barCheckItemImportKonvertierenSichtbar.Caption = "Linien in Polylinien der sichtbaren Layer konvertieren";
            this.barCheckItemImportKonvertierenSichtbar.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barCheckItemImportKonvertierenSichtbar.Checked = true;
            this.barCheckItemImportKonvertierenSichtbar.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.barCheckItemImportKonvertierenSichtbar.GroupIndex = 1;
            this.barCheckItemImportKonvertierenSichtbar.Id = 7;
            this.barCheckItemImportKonvertierenSichtbar.Name = "barCheckItemImportKonvertierenSichtbar";
            // 
            // barButtonItemImportDWG
            // 
            this.barButtonItemImportDWG.Caption = "DWG/DXF Datei";
            this.barButtonItemImportDWG.Id = 9;
            this.barButtonItemImportDWG.Name = "barButtonItemImportDWG";
            this.barButtonItemImportDWG.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            this.barButtonItemImportDWG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportDWG_ItemClick);
            // 
            // barButtonItemImportHintergrundplan1
            // 
            this.barButtonItemImportHintergrundplan1.Caption = "Hintergrundplan";
            this.barButtonItemImportHintergrundplan1.Id = 11;
            this.barButtonItemImportHintergrundplan1.Name = "barButtonItemImportHintergrundplan1";
            this.barButtonItemImportHintergrundplan1.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipTitleItem3.Text = "Als Hintergrundplan";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Die Zeichnung wird als Hintergrundplan in der aktuellen Planung mit Bezug auf Roh" +
    "e Rechtswert und Hochwert geladen.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemImportHintergrundplan1.SuperTip = superToolTip3;
            this.barButtonItemImportHintergrundplan1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemsImportAs_ItemClick);
            // 
            // barButtonItemSymboleImport
            // 
            this.barButtonItemSymboleImport.Caption = "Alle Blocksymbole importieren";
            this.barButtonItemSymboleImport.Id = 13;
            this.barButtonItemSymboleImport.Name = "barButtonItemSymboleImport";
            this.barButtonItemSymboleImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSymboleImport_ItemClick);
            // 
            // barButtonItemSettings
            // 
            this.barButtonItemSettings.Caption = "Einstellungen...";
            this.barButtonItemSettings.Id = 14;
            this.barButtonItemSettings.Name = "barButtonItemSettings";
            this.barButtonItemSettings.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            this.barButtonItemSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSettings_ItemClick);
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = "Schließen";
            this.barButtonItemClose.Id = 16;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barButtonItemImportObjektDGM
            // 
            this.barButtonItemImportObjektDGM.Caption = "Objekt (Digit. Planungsmodell)";
            this.barButtonItemImportObjektDGM.Id = 17;
            this.barButtonItemImportObjektDGM.Name = "barButtonItemImportObjektDGM";
            this.barButtonItemImportObjektDGM.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipTitleItem4.Text = "Objekt (Geländemodell)";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Die Zeichnung wird als ein Objekt für die Einsetzung in ein Geländemodell importi" +
    "ert.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemImportObjektDGM.SuperTip = superToolTip4;
            this.barButtonItemImportObjektDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemsImportAs_ItemClick);
            // 
            // barButtonItemMeasure
            // 
            this.barButtonItemMeasure.Caption = "Messen";
            this.barButtonItemMeasure.Id = 23;
            this.barButtonItemMeasure.Name = "barButtonItemMeasure";
            this.barButtonItemMeasure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMeasure_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "Löschen";
            this.barButtonItemDelete.Hint = resources.GetString("barButtonItemDelete.Hint");
            this.barButtonItemDelete.Id = 24;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonItemExplode
            // 
            this.barButtonItemExplode.Caption = "Explodieren";
            this.barButtonItemExplode.Hint = resources.GetString("barButtonItemExplode.Hint");
            this.barButtonItemExplode.Id = 25;
            this.barButtonItemExplode.Name = "barButtonItemExplode";
            this.barButtonItemExplode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExplode_ItemClick);
            // 
            // barButtonItemScale
            // 
            this.barButtonItemScale.Caption = "Skalieren";
            this.barButtonItemScale.Hint = "Markierte Objekte zweimal anklicken. Zuerst Basispunkt anklicken, danach den Zie" +
    "lpunkt der Skalierung";
            this.barButtonItemScale.Id = 26;
            this.barButtonItemScale.Name = "barButtonItemScale";
            this.barButtonItemScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemScale_ItemClick);
            // 
            // barButtonItemClearSelection
            // 
            this.barButtonItemClearSelection.Caption = "Alle Auswählen";
            this.barButtonItemClearSelection.Id = 27;
            this.barButtonItemClearSelection.Name = "barButtonItemClearSelection";
            this.barButtonItemClearSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClearSelection_ItemClick);
            // 
            // barButtonItemRemoveAtZero
            // 
            this.barButtonItemRemoveAtZero.Caption = "Nullpunkt Import entfernen (außer DGM)";
            this.barButtonItemRemoveAtZero.Id = 28;
            this.barButtonItemRemoveAtZero.Name = "barButtonItemRemoveAtZero";
            this.barButtonItemRemoveAtZero.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveAtZero_ItemClick);
            // 
            // barButtonItemRemoveOutside
            // 
            this.barButtonItemRemoveOutside.Caption = "Objekte außerhalb des Import Rechtecks löschen";
            this.barButtonItemRemoveOutside.Id = 29;
            this.barButtonItemRemoveOutside.Name = "barButtonItemRemoveOutside";
            this.barButtonItemRemoveOutside.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemRemoveOutside.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveOutside_ItemClick);
            // 
            // barButtonItemSaveOriginal
            // 
            this.barButtonItemSaveOriginal.Caption = "Abbrechen";
            this.barButtonItemSaveOriginal.Id = 30;
            this.barButtonItemSaveOriginal.Name = "barButtonItemSaveOriginal";
            this.barButtonItemSaveOriginal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemSaveOriginal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveOriginal_ItemClick);
            // 
            // barButtonItemImportLiniengruppe
            // 
            this.barButtonItemImportLiniengruppe.Caption = "Als Liniengruppe";
            this.barButtonItemImportLiniengruppe.Id = 31;
            this.barButtonItemImportLiniengruppe.Name = "barButtonItemImportLiniengruppe";
            this.barButtonItemImportLiniengruppe.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            this.barButtonItemImportLiniengruppe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportLiniengruppe_ItemClick);
            // 
            // barButtonItemGenateSelection
            // 
            this.barButtonItemGenateSelection.Caption = "Auswahl invertieren";
            this.barButtonItemGenateSelection.Id = 32;
            this.barButtonItemGenateSelection.Name = "barButtonItemGenateSelection";
            this.barButtonItemGenateSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGenateSelection_ItemClick);
            // 
            // barButtonItemUNDO
            // 
            this.barButtonItemUNDO.Caption = "Letzte Aktion rückgängig machen";
            this.barButtonItemUNDO.Id = 33;
            this.barButtonItemUNDO.Name = "barButtonItemUNDO";
            this.barButtonItemUNDO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUNDO_ItemClick);
            // 
            // ribbonPageDWG
            // 
            this.ribbonPageDWG.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDatei,
            this.ribbonPageGroupImportEinstellungen,
            this.ribbonPageGroupImport,
            this.ribbonPageGroupSymbole,
            this.ribbonPageGroupSettings,
            this.ribbonPageGroupCheck,
            this.ribbonPageGroupChange,
            this.ribbonPageGroupClose});
            this.ribbonPageDWG.Name = "ribbonPageDWG";
            // 
            // ribbonPageGroupDatei
            // 
            this.ribbonPageGroupDatei.AllowTextClipping = false;
            this.ribbonPageGroupDatei.ItemLinks.Add(this.barButtonItemImportDWG);
            this.ribbonPageGroupDatei.ItemLinks.Add(this.barButtonItemExportSave);
            this.ribbonPageGroupDatei.Name = "ribbonPageGroupDatei";
            this.ribbonPageGroupDatei.Text = "Datei";
            // 
            // ribbonPageGroupImportEinstellungen
            // 
            this.ribbonPageGroupImportEinstellungen.ItemLinks.Add(this.barCheckItemImportVorschau);
            this.ribbonPageGroupImportEinstellungen.ItemLinks.Add(this.barCheckItemImportKonvertierenKomplett);
            this.ribbonPageGroupImportEinstellungen.ItemLinks.Add(this.barCheckItemImportKonvertierenSichtbar);
            this.ribbonPageGroupImportEinstellungen.Name = "ribbonPageGroupImportEinstellungen";
            this.ribbonPageGroupImportEinstellungen.Text = "Importeinstellungen";
            // 
            // ribbonPageGroupImport
            // 
            this.ribbonPageGroupImport.AllowTextClipping = false;
            this.ribbonPageGroupImport.ItemLinks.Add(this.barButtonItemImportHintergrundplan1);
            this.ribbonPageGroupImport.ItemLinks.Add(this.barButtonItemImportPunktgruppe);
            this.ribbonPageGroupImport.ItemLinks.Add(this.barButtonItemImportLiniengruppe);
            this.ribbonPageGroupImport.ItemLinks.Add(this.barButtonItemImportObjektGM);
            this.ribbonPageGroupImport.ItemLinks.Add(this.barButtonItemImportObjektDGM);
            this.ribbonPageGroupImport.Name = "ribbonPageGroupImport";
            this.ribbonPageGroupImport.Text = "Importieren als";
            // 
            // ribbonPageGroupSymbole
            // 
            this.ribbonPageGroupSymbole.ItemLinks.Add(this.barButtonItemSymboleImport);
            this.ribbonPageGroupSymbole.Name = "ribbonPageGroupSymbole";
            this.ribbonPageGroupSymbole.Text = "Zusatzfunktionen";
            // 
            // ribbonPageGroupSettings
            // 
            this.ribbonPageGroupSettings.AllowTextClipping = false;
            this.ribbonPageGroupSettings.ItemLinks.Add(this.barButtonItemSettings);
            this.ribbonPageGroupSettings.Name = "ribbonPageGroupSettings";
            this.ribbonPageGroupSettings.Text = "Einstellungen";
            // 
            // ribbonPageGroupCheck
            // 
            this.ribbonPageGroupCheck.AllowTextClipping = false;
            this.ribbonPageGroupCheck.ItemLinks.Add(this.barButtonItemMeasure);
            this.ribbonPageGroupCheck.ItemLinks.Add(this.barButtonItemRemoveAtZero);
            this.ribbonPageGroupCheck.ItemLinks.Add(this.barButtonItemRemoveOutside);
            this.ribbonPageGroupCheck.Name = "ribbonPageGroupCheck";
            this.ribbonPageGroupCheck.Text = "Prüfen";
            // 
            // ribbonPageGroupChange
            // 
            this.ribbonPageGroupChange.AllowTextClipping = false;
            this.ribbonPageGroupChange.ItemLinks.Add(this.barButtonItemDelete);
            this.ribbonPageGroupChange.ItemLinks.Add(this.barButtonItemExplode);
            this.ribbonPageGroupChange.ItemLinks.Add(this.barButtonItemScale);
            this.ribbonPageGroupChange.ItemLinks.Add(this.barButtonItemClearSelection);
            this.ribbonPageGroupChange.ItemLinks.Add(this.barButtonItemGenateSelection);
            this.ribbonPageGroupChange.ItemLinks.Add(this.barButtonItemUNDO);
            this.ribbonPageGroupChange.Name = "ribbonPageGroupChange";
            this.ribbonPageGroupChange.Text = "Ändern";
            // 
            // ribbonPageGroupClose
            // 
            this.ribbonPageGroupClose.AllowTextClipping = false;
            this.ribbonPageGroupClose.ItemLinks.Add(this.barButtonItemClose);
            this.ribbonPageGroupClose.ItemLinks.Add(this.barButtonItemSaveOriginal);
            this.ribbonPageGroupClose.Name = "ribbonPageGroupClose";
            this.ribbonPageGroupClose.Text = "Schließen";
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Linien in Polylinien komplett konvertieren"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Linien in Polylinien der sichtbaren Layer konvertieren")});
            this.repositoryItemRadioGroup1.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 504);
            this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(889, 30);
            // 
            // barButtonItemImportHintergrundplan
            // 
            this.barButtonItemImportHintergrundplan.Caption = "Hintergrundplan";
            this.barButtonItemImportHintergrundplan.Id = 1;
            this.barButtonItemImportHintergrundplan.Name = "barButtonItemImportHintergrundplan";
            // 
            // barButtonItemSymbolBlockImport
            // 
            this.barButtonItemSymbolBlockImport.Caption = "Alle Blocksymbole importieren";
            this.barButtonItemSymbolBlockImport.Id = 10;
            this.barButtonItemSymbolBlockImport.Name = "barButtonItemSymbolBlockImport";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.flyoutPanelControl1);
            this.flyoutPanel1.Location = new System.Drawing.Point(23, 209);
            this.flyoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Right;
            this.flyoutPanel1.Options.CloseOnHidingOwner = false;
            this.flyoutPanel1.OptionsButtonPanel.ButtonPanelHeight = 37;
            this.flyoutPanel1.OwnerControl = this.ribbonControl1;
            this.flyoutPanel1.Size = new System.Drawing.Size(945, 44);
            this.flyoutPanel1.TabIndex = 6;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.Controls.Add(this.labelControl1);
            this.flyoutPanelControl1.Controls.Add(this.simpleButtonVorschauVerwerfen);
            this.flyoutPanelControl1.Controls.Add(this.simpleButtonVorschauBestätigen);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanel1;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(945, 44);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 12);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(331, 16);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Datei importiert. Weiter mit \'Importieren als\'-Abgleich.";
            // 
            // simpleButtonVorschauVerwerfen
            // 
            this.simpleButtonVorschauVerwerfen.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButtonVorschauVerwerfen.ImageOptions.SvgImage")));
            this.simpleButtonVorschauVerwerfen.Location = new System.Drawing.Point(440, 6);
            this.simpleButtonVorschauVerwerfen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonVorschauVerwerfen.Name = "simpleButtonVorschauVerwerfen";
            this.simpleButtonVorschauVerwerfen.Size = new System.Drawing.Size(100, 28);
            this.simpleButtonVorschauVerwerfen.TabIndex = 1;
            this.simpleButtonVorschauVerwerfen.Text = "Löschen";
            this.simpleButtonVorschauVerwerfen.Click += new System.EventHandler(this.simpleButtonVorschauVerwerfen_Click);
            // 
            // simpleButtonVorschauBestätigen
            // 
            this.simpleButtonVorschauBestätigen.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButtonVorschauBestätigen.ImageOptions.SvgImage")));
            this.simpleButtonVorschauBestätigen.Location = new System.Drawing.Point(335, 6);
            this.simpleButtonVorschauBestätigen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonVorschauBestätigen.Name = "simpleButtonVorschauBestätigen";
            this.simpleButtonVorschauBestätigen.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.simpleButtonVorschauBestätigen.Size = new System.Drawing.Size(98, 28);
            this.simpleButtonVorschauBestätigen.TabIndex = 0;
            this.simpleButtonVorschauBestätigen.Text = "Bestätigen";
            this.simpleButtonVorschauBestätigen.Click += new System.EventHandler(this.simpleButtonVorschauBestätigen_Click);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Enabled = false;
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // FormMain
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.True;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 534);
            this.Controls.Add(this.flyoutPanel1);
            this.Controls.Add(this.statusStrip_MAIN);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormMain.IconOptions.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormMain";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "garvoTor Civil 3D GIS Modul";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.statusStrip_MAIN.ResumeLayout(false);
            this.statusStrip_MAIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            this.flyoutPanelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.StatusStrip statusStrip_MAIN;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.ComponentModel.BackgroundWorker backgroundWorkerMAIN;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageDWG;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupImport;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportPunktgruppe;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportObjektGM;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportSave;
        private DevExpress.XtraBars.BarCheckItem barCheckItemImportVorschau;
        private DevExpress.XtraBars.BarCheckItem barCheckItemImportKonvertierenKomplett;
        private DevExpress.XtraBars.BarCheckItem barCheckItemImportKonvertierenSichtbar;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportDWG;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupImportEinstellungen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDatei;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSymbole;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportHintergrundplan;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportHintergrundplan1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSymboleImport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSettings;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSettings;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSymbolBlockImport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupClose;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonVorschauVerwerfen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonVorschauBestätigen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportObjektDGM;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMeasure;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCheck;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExplode;
        private DevExpress.XtraBars.BarButtonItem barButtonItemScale;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupChange;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClearSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRemoveAtZero;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRemoveOutside;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveOriginal;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportLiniengruppe;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGenateSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUNDO;
    }
}
