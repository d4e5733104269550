/*
 * Builds and tears down the ribbon form's UI. The designer routine creates one ribbon with three
 * pages of button items, wires each button's click to its handler, and links two popup menus as
 * drop-downs. Many buttons start disabled, and some start hidden. The other partial part then
 * assigns icons and toggles which buttons are enabled. Both popup menus are registered in the
 * components container, so they are released together with it.
 */
namespace WelveTia
{
    partial class xRibbonSurfaceManager_Funktionen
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
            // The disposing flag is true only on an explicit Dispose call, not during
            // finalization, so managed members are touched only then.
            if (disposing && (components != null))
            {
                // This releases both popup menus, because they were created with this container as
                // their owner.
                components.Dispose();
            }
            // Base disposal runs in every case, including when the container is null, so the
            // ribbon and the form handle are still released.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iOberflaecheAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iOberflaecheAendern = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuChangeSurface = new DevExpress.XtraBars.PopupMenu(this.components);
            this.iOberflaecheDatenAendern = new DevExpress.XtraBars.BarButtonItem();
            this.iOberflaecheGrundrissAendern = new DevExpress.XtraBars.BarButtonItem();
            this.iOberflaecheAufrissAendern = new DevExpress.XtraBars.BarButtonItem();
            this.iOberflaecheLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iOberflaecheNeuBerechnen = new DevExpress.XtraBars.BarButtonItem();
            this.iOptionen = new DevExpress.XtraBars.BarButtonItem();
            this.iPunktAssistent = new DevExpress.XtraBars.BarButtonItem();
            this.iPunktAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iPunktLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iPunkthoeheFestlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iPunktpositionAendern = new DevExpress.XtraBars.BarButtonItem();
            this.iPunktAuswaehlen = new DevExpress.XtraBars.BarButtonItem();
            this.iZeigeAlleKonstruktionen = new DevExpress.XtraBars.BarButtonItem();
            this.iBruchlinienAssistent = new DevExpress.XtraBars.BarButtonItem();
            this.iDreieckeEinfaerben = new DevExpress.XtraBars.BarButtonItem();
            this.iMengenBerechnen = new DevExpress.XtraBars.BarButtonItem();
            this.iUndo = new DevExpress.XtraBars.BarButtonItem();
            this.iAusgabe = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuAusgabe = new DevExpress.XtraBars.PopupMenu(this.components);
            this.iREBExport = new DevExpress.XtraBars.BarButtonItem();
            this.iDXFExport = new DevExpress.XtraBars.BarButtonItem();
            this.iLandXMLExport = new DevExpress.XtraBars.BarButtonItem();
            this.iCSVExport = new DevExpress.XtraBars.BarButtonItem();
            this.iOberflaecheSaveAsDGM = new DevExpress.XtraBars.BarButtonItem();
            this.iEditBorderLine = new DevExpress.XtraBars.BarButtonItem();
            this.iCalcTriangulation = new DevExpress.XtraBars.BarButtonItem();
            this.iDelTriangulation = new DevExpress.XtraBars.BarButtonItem();
            this.iQuerschnittAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iStationenDefinieren = new DevExpress.XtraBars.BarButtonItem();
            this.iQuerschnittBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.iOberflaecheLoadDGM = new DevExpress.XtraBars.BarButtonItem();
            this.iDeckenmakrosDefinieren = new DevExpress.XtraBars.BarButtonItem();
            this.iBereichAendern = new DevExpress.XtraBars.BarButtonItem();
            this.SMRibbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupSMOberflaeche = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSMSonstiges = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.SMRibbonPageFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupSMPunkte = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSMQuerschnitte = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSMBerechnung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSMFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.SMRibbonPageAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupSMExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuChangeSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAusgabe)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.ribbonControl.SearchEditItem,
            this.iOberflaecheAnlegen,
            this.iOberflaecheAendern,
            this.iOberflaecheLoeschen,
            this.iOberflaecheNeuBerechnen,
            this.iOptionen,
            this.iPunktAssistent,
            this.iPunktAnlegen,
            this.iPunktLoeschen,
            this.iPunkthoeheFestlegen,
            this.iPunktpositionAendern,
            this.iPunktAuswaehlen,
            this.iZeigeAlleKonstruktionen,
            this.iBruchlinienAssistent,
            this.iDreieckeEinfaerben,
            this.iMengenBerechnen,
            this.iUndo,
            this.iAusgabe,
            this.iREBExport,
            this.iDXFExport,
            this.iLandXMLExport,
            this.iCSVExport,
            this.iOberflaecheSaveAsDGM,
            this.iEditBorderLine,
            this.iCalcTriangulation,
            this.iDelTriangulation,
            this.iQuerschnittAnlegen,
            this.iStationenDefinieren,
            this.iQuerschnittBearbeiten,
            this.iOberflaecheDatenAendern,
            this.iOberflaecheGrundrissAendern,
            this.iOberflaecheAufrissAendern,
            this.iOberflaecheLoadDGM,
            this.iDeckenmakrosDefinieren,
            this.iBereichAendern});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonControl.MaxItemId = 51;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsMenuMinWidth = 440;
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.SMRibbonPageStart,
            this.SMRibbonPageFunktionen,
            this.SMRibbonPageAusgabe});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office365;
            this.ribbonControl.Size = new System.Drawing.Size(1220, 185);
            // 
            // iOberflaecheAnlegen
            // 
            this.iOberflaecheAnlegen.Caption = "Neue Oberfläche";
            this.iOberflaecheAnlegen.Id = 1;
            this.iOberflaecheAnlegen.Name = "iOberflaecheAnlegen";
            this.iOberflaecheAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iOberflaecheAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOberflaecheAnlegen_ItemClick);
            // 
            // iOberflaecheAendern
            // 
            this.iOberflaecheAendern.ActAsDropDown = true;
            this.iOberflaecheAendern.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iOberflaecheAendern.Caption = "Oberfläche ändern";
            this.iOberflaecheAendern.DropDownControl = this.popupMenuChangeSurface;
            this.iOberflaecheAendern.Enabled = false;
            this.iOberflaecheAendern.Id = 2;
            this.iOberflaecheAendern.Name = "iOberflaecheAendern";
            this.iOberflaecheAendern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iOberflaecheAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOberflaecheAendern_ItemClick);
            // 
            // popupMenuChangeSurface
            // 
            this.popupMenuChangeSurface.ItemLinks.Add(this.iOberflaecheDatenAendern);
            this.popupMenuChangeSurface.ItemLinks.Add(this.iOberflaecheGrundrissAendern);
            this.popupMenuChangeSurface.ItemLinks.Add(this.iOberflaecheAufrissAendern);
            this.popupMenuChangeSurface.Name = "popupMenuChangeSurface";
            this.popupMenuChangeSurface.Ribbon = this.ribbonControl;
            // 
            // iOberflaecheDatenAendern
            // 
            this.iOberflaecheDatenAendern.Caption = "Daten ändern";
            this.iOberflaecheDatenAendern.Id = 41;
            this.iOberflaecheDatenAendern.Name = "iOberflaecheDatenAendern";
            this.iOberflaecheDatenAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOberflaecheDatenAendern_ItemClick);
            // 
            // iOberflaecheGrundrissAendern
            // 
            this.iOberflaecheGrundrissAendern.Caption = "Grundriss ändern";
            this.iOberflaecheGrundrissAendern.Id = 42;
            this.iOberflaecheGrundrissAendern.Name = "iOberflaecheGrundrissAendern";
            this.iOberflaecheGrundrissAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOberflaecheGrundrissAendern_ItemClick);
            // 
            // iOberflaecheAufrissAendern
            // 
            this.iOberflaecheAufrissAendern.Caption = "Aufriss ändern";
            this.iOberflaecheAufrissAendern.Id = 43;
            this.iOberflaecheAufrissAendern.Name = "iOberflaecheAufrissAendern";
            this.iOberflaecheAufrissAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOberflaecheAufrissAendern_ItemClick);
            // 
            // iOberflaecheLoeschen
            // 
            this.iOberflaecheLoeschen.Caption = "Oberfläche löschen";
            this.iOberflaecheLoeschen.Enabled = false;
            this.iOberflaecheLoeschen.Id = 3;
            this.iOberflaecheLoeschen.Name = "iOberflaecheLoeschen";
            this.iOberflaecheLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iOberflaecheLoeschen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iOberflaecheLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOberflaecheLoeschen_ItemClick);
            // 
            // iOberflaecheNeuBerechnen
            // 
            this.iOberflaecheNeuBerechnen.Caption = "Höhen neu berechnen";
            this.iOberflaecheNeuBerechnen.Enabled = false;
            this.iOberflaecheNeuBerechnen.Id = 4;
            this.iOberflaecheNeuBerechnen.Name = "iOberflaecheNeuBerechnen";
            this.iOberflaecheNeuBerechnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iOberflaecheNeuBerechnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOberflaecheNeuBerechnen_ItemClick);
            // 
            // iOptionen
            // 
            this.iOptionen.Caption = "Einstellungen";
            this.iOptionen.Id = 5;
            this.iOptionen.Name = "iOptionen";
            this.iOptionen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iOptionen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOptionen_ItemClick);
            // 
            // iPunktAssistent
            // 
            this.iPunktAssistent.Caption = "Assistent";
            this.iPunktAssistent.Enabled = false;
            this.iPunktAssistent.Id = 6;
            this.iPunktAssistent.Name = "iPunktAssistent";
            this.iPunktAssistent.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iPunktAssistent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPunktAssistent_ItemClick);
            // 
            // iPunktAnlegen
            // 
            this.iPunktAnlegen.Caption = "Anlegen";
            this.iPunktAnlegen.Enabled = false;
            this.iPunktAnlegen.Id = 7;
            this.iPunktAnlegen.Name = "iPunktAnlegen";
            this.iPunktAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iPunktAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPunktAnlegen_ItemClick);
            // 
            // iPunktLoeschen
            // 
            this.iPunktLoeschen.Caption = "Löschen";
            this.iPunktLoeschen.Enabled = false;
            this.iPunktLoeschen.Id = 8;
            this.iPunktLoeschen.Name = "iPunktLoeschen";
            this.iPunktLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iPunktLoeschen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iPunktLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPunktLoeschen_ItemClick);
            // 
            // iPunkthoeheFestlegen
            // 
            this.iPunkthoeheFestlegen.Caption = "Punkthöhen festlegen";
            this.iPunkthoeheFestlegen.Enabled = false;
            this.iPunkthoeheFestlegen.Id = 9;
            this.iPunkthoeheFestlegen.Name = "iPunkthoeheFestlegen";
            this.iPunkthoeheFestlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iPunkthoeheFestlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPunkthoeheFestlegen_ItemClick);
            // 
            // iPunktpositionAendern
            // 
            this.iPunktpositionAendern.Caption = "Punktpositionen ändern";
            this.iPunktpositionAendern.Enabled = false;
            this.iPunktpositionAendern.Id = 10;
            this.iPunktpositionAendern.Name = "iPunktpositionAendern";
            this.iPunktpositionAendern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iPunktpositionAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPunktpositionAendern_ItemClick);
            // 
            // iPunktAuswaehlen
            // 
            this.iPunktAuswaehlen.Caption = "Punktauswahl";
            this.iPunktAuswaehlen.Enabled = false;
            this.iPunktAuswaehlen.Id = 11;
            this.iPunktAuswaehlen.Name = "iPunktAuswaehlen";
            this.iPunktAuswaehlen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iPunktAuswaehlen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPunktAuswaehlen_ItemClick);
            // 
            // iZeigeAlleKonstruktionen
            // 
            this.iZeigeAlleKonstruktionen.Caption = "Zeige alle Konstruktionen";
            this.iZeigeAlleKonstruktionen.Enabled = false;
            this.iZeigeAlleKonstruktionen.Id = 12;
            this.iZeigeAlleKonstruktionen.Name = "iZeigeAlleKonstruktionen";
            this.iZeigeAlleKonstruktionen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZeigeAlleKonstruktionen_ItemClick);
            // 
            // iBruchlinienAssistent
            // 
            this.iBruchlinienAssistent.Caption = "Bruchlinien-Assistent";
            this.iBruchlinienAssistent.Enabled = false;
            this.iBruchlinienAssistent.Id = 13;
            this.iBruchlinienAssistent.Name = "iBruchlinienAssistent";
            this.iBruchlinienAssistent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBruchlinienAssistent_ItemClick);
            // 
            // iDreieckeEinfaerben
            // 
            this.iDreieckeEinfaerben.Caption = "Dreiecke einfärben";
            this.iDreieckeEinfaerben.Id = 14;
            this.iDreieckeEinfaerben.Name = "iDreieckeEinfaerben";
            this.iDreieckeEinfaerben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDreieckeEinfaerben_ItemClick);
            // 
            // iMengenBerechnen
            // 
            this.iMengenBerechnen.Caption = "Mengen berechnen";
            this.iMengenBerechnen.Enabled = false;
            this.iMengenBerechnen.Id = 15;
            this.iMengenBerechnen.Name = "iMengenBerechnen";
            this.iMengenBerechnen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iMengenBerechnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMengenBerechnen_ItemClick);
            // 
            // iUndo
            // 
            this.iUndo.Caption = "Undo";
            this.iUndo.Enabled = false;
            this.iUndo.Id = 16;
            this.iUndo.Name = "iUndo";
            this.iUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iUndo_ItemClick);
            // 
            // iAusgabe
            // 
            this.iAusgabe.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iAusgabe.Caption = "Ausgabe";
            this.iAusgabe.DropDownControl = this.popupMenuAusgabe;
            this.iAusgabe.Enabled = false;
            this.iAusgabe.Id = 17;
            this.iAusgabe.Name = "iAusgabe";
            // 
            // popupMenuAusgabe
            // 
            this.popupMenuAusgabe.ItemLinks.Add(this.iREBExport);
            this.popupMenuAusgabe.ItemLinks.Add(this.iDXFExport);
            this.popupMenuAusgabe.ItemLinks.Add(this.iLandXMLExport);
            this.popupMenuAusgabe.ItemLinks.Add(this.iCSVExport);
            this.popupMenuAusgabe.Name = "popupMenuAusgabe";
            this.popupMenuAusgabe.Ribbon = this.ribbonControl;
            // 
            // iREBExport
            // 
            this.iREBExport.Caption = "REB-Export";
            this.iREBExport.Id = 18;
            this.iREBExport.Name = "iREBExport";
            this.iREBExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iREBExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iREBExport_ItemClick);
            // 
            // iDXFExport
            // 
            this.iDXFExport.Caption = "DXF-Export";
            this.iDXFExport.Id = 19;
            this.iDXFExport.Name = "iDXFExport";
            this.iDXFExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iDXFExport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iDXFExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDXFExport_ItemClick);
            // 
            // iLandXMLExport
            // 
            this.iLandXMLExport.Caption = "LandXML-Export";
            this.iLandXMLExport.Id = 20;
            this.iLandXMLExport.Name = "iLandXMLExport";
            this.iLandXMLExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iLandXMLExport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iLandXMLExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLandXMLExport_ItemClick);
            // 
            // iCSVExport
            // 
            this.iCSVExport.Caption = "CSV-Export";
            this.iCSVExport.Id = 21;
            this.iCSVExport.Name = "iCSVExport";
            this.iCSVExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iCSVExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCSVExport_ItemClick);
            // 
            // iOberflaecheSaveAsDGM
            // 
            this.iOberflaecheSaveAsDGM.Caption = "SaveAsDGM";
            this.iOberflaecheSaveAsDGM.Enabled = false;
            this.iOberflaecheSaveAsDGM.Id = 27;
            this.iOberflaecheSaveAsDGM.Name = "iOberflaecheSaveAsDGM";
            this.iOberflaecheSaveAsDGM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iOberflaecheSaveAsDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOberflaecheSaveAsDGM_ItemClick);
            // 
            // iEditBorderLine
            // 
            this.iEditBorderLine.Caption = "Begrenzung\r\nanzeigen";
            this.iEditBorderLine.Enabled = false;
            this.iEditBorderLine.Id = 28;
            this.iEditBorderLine.Name = "iEditBorderLine";
            this.iEditBorderLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEditBorderLine_ItemClick);
            // 
            // iCalcTriangulation
            // 
            this.iCalcTriangulation.Caption = "Triangulation";
            this.iCalcTriangulation.Enabled = false;
            this.iCalcTriangulation.Id = 31;
            this.iCalcTriangulation.Name = "iCalcTriangulation";
            this.iCalcTriangulation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCalcBorderLine_ItemClick);
            // 
            // iDelTriangulation
            // 
            this.iDelTriangulation.Caption = "Triangulation löschen";
            this.iDelTriangulation.Enabled = false;
            this.iDelTriangulation.Id = 32;
            this.iDelTriangulation.Name = "iDelTriangulation";
            this.iDelTriangulation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDelTriangulation_ItemClick);
            // 
            // iQuerschnittAnlegen
            // 
            this.iQuerschnittAnlegen.Caption = "Anlegen";
            this.iQuerschnittAnlegen.Enabled = false;
            this.iQuerschnittAnlegen.Id = 37;
            this.iQuerschnittAnlegen.Name = "iQuerschnittAnlegen";
            this.iQuerschnittAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iQuerschnittAnlegen_ItemClick);
            // 
            // iStationenDefinieren
            // 
            this.iStationenDefinieren.Caption = "Stationen";
            this.iStationenDefinieren.Enabled = false;
            this.iStationenDefinieren.Id = 38;
            this.iStationenDefinieren.Name = "iStationenDefinieren";
            this.iStationenDefinieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStationenDefinieren_ItemClick);
            // 
            // iQuerschnittBearbeiten
            // 
            this.iQuerschnittBearbeiten.Caption = "Bearbeiten";
            this.iQuerschnittBearbeiten.Enabled = false;
            this.iQuerschnittBearbeiten.Id = 39;
            this.iQuerschnittBearbeiten.Name = "iQuerschnittBearbeiten";
            this.iQuerschnittBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iQuerschnittBearbeiten_ItemClick);
            // 
            // iOberflaecheLoadDGM
            // 
            this.iOberflaecheLoadDGM.Caption = "Oberfläche importieren";
            this.iOberflaecheLoadDGM.Id = 44;
            this.iOberflaecheLoadDGM.Name = "iOberflaecheLoadDGM";
            this.iOberflaecheLoadDGM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iOberflaecheLoadDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOberflaecheLoadDGM_ItemClick);
            // 
            // iDeckenmakrosDefinieren
            // 
            this.iDeckenmakrosDefinieren.Caption = "Makroverwaltung";
            this.iDeckenmakrosDefinieren.Id = 45;
            this.iDeckenmakrosDefinieren.Name = "iDeckenmakrosDefinieren";
            this.iDeckenmakrosDefinieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iDeckenmakrosDefinieren.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iDeckenmakrosDefinieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDeckenmakrosDefinieren_ItemClick);
            // 
            // iBereichAendern
            // 
            this.iBereichAendern.Caption = "Bereich ändern";
            this.iBereichAendern.Id = 46;
            this.iBereichAendern.Name = "iBereichAendern";
            this.iBereichAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBereichAendern_ItemClick);
            // 
            // SMRibbonPageStart
            // 
            this.SMRibbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupSMOberflaeche,
            this.ribbonPageGroupSMSonstiges});
            this.SMRibbonPageStart.Name = "SMRibbonPageStart";
            this.SMRibbonPageStart.Text = "Start";
            
            this.ribbonPageGroupSMOberflaeche.ItemLinks.Add(this.iOberflaecheAnlegen);
            this.ribbonPageGroupSMOberflaeche.ItemLinks.Add(this.iOberflaecheAendern);
            this.ribbonPageGroupSMOberflaeche.ItemLinks.Add(this.iOberflaecheLoeschen);
            this.ribbonPageGroupSMOberflaeche.ItemLinks.Add(this.iOberflaecheSaveAsDGM);
            this.ribbonPageGroupSMOberflaeche.ItemLinks.Add(this.iOberflaecheLoadDGM);
            this.ribbonPageGroupSMOberflaeche.Name = "ribbonPageGroupSMOberflaeche";
            this.ribbonPageGroupSMOberflaeche.Text = "Oberflächen";

            this.ribbonPageGroupSMSonstiges.ItemLinks.Add(this.iDeckenmakrosDefinieren);
            this.ribbonPageGroupSMSonstiges.ItemLinks.Add(this.iOberflaecheNeuBerechnen);
            this.ribbonPageGroupSMSonstiges.ItemLinks.Add(this.iOptionen);
            this.ribbonPageGroupSMSonstiges.Name = "ribbonPageGroupSMSonstiges";
            this.ribbonPageGroupSMSonstiges.Text = "Sonstiges";
            // 
            // SMRibbonPageFunktionen
            // 
            this.SMRibbonPageFunktionen.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupSMPunkte,
            this.ribbonPageGroupSMQuerschnitte,
            this.ribbonPageGroupSMBerechnung,
            this.ribbonPageGroupSMFunktionen});
            this.SMRibbonPageFunktionen.Name = "SMRibbonPageFunktionen";
            this.SMRibbonPageFunktionen.Text = "Funktionen";

            this.ribbonPageGroupSMPunkte.ItemLinks.Add(this.iPunktAssistent);
            this.ribbonPageGroupSMPunkte.ItemLinks.Add(this.iPunktAnlegen);
            this.ribbonPageGroupSMPunkte.ItemLinks.Add(this.iPunktLoeschen);
            this.ribbonPageGroupSMPunkte.ItemLinks.Add(this.iPunkthoeheFestlegen);
            this.ribbonPageGroupSMPunkte.ItemLinks.Add(this.iPunktpositionAendern);
            this.ribbonPageGroupSMPunkte.ItemLinks.Add(this.iPunktAuswaehlen);
            this.ribbonPageGroupSMPunkte.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            this.ribbonPageGroupSMPunkte.Name = "ribbonPageGroupSMPunkte";
            this.ribbonPageGroupSMPunkte.Text = "Punkte";

            this.ribbonPageGroupSMQuerschnitte.ItemLinks.Add(this.iQuerschnittAnlegen);
            this.ribbonPageGroupSMQuerschnitte.ItemLinks.Add(this.iQuerschnittBearbeiten);
            this.ribbonPageGroupSMQuerschnitte.ItemLinks.Add(this.iStationenDefinieren);
            this.ribbonPageGroupSMQuerschnitte.ItemLinks.Add(this.iBereichAendern);
            this.ribbonPageGroupSMQuerschnitte.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            this.ribbonPageGroupSMQuerschnitte.Name = "ribbonPageGroupSMQuerschnitte";
            this.ribbonPageGroupSMQuerschnitte.Text = "Querschnitte";

            this.ribbonPageGroupSMBerechnung.ItemLinks.Add(this.iCalcTriangulation);
            this.ribbonPageGroupSMBerechnung.ItemLinks.Add(this.iDelTriangulation);
            this.ribbonPageGroupSMBerechnung.Name = "ribbonPageGroupSMBerechnung";
            this.ribbonPageGroupSMBerechnung.Text = "Berechnung";

            this.ribbonPageGroupSMFunktionen.ItemLinks.Add(this.iZeigeAlleKonstruktionen);
            this.ribbonPageGroupSMFunktionen.ItemLinks.Add(this.iBruchlinienAssistent);
            this.ribbonPageGroupSMFunktionen.ItemLinks.Add(this.iDreieckeEinfaerben);
            this.ribbonPageGroupSMFunktionen.ItemLinks.Add(this.iEditBorderLine);
            this.ribbonPageGroupSMFunktionen.ItemLinks.Add(this.iMengenBerechnen);
            this.ribbonPageGroupSMFunktionen.ItemLinks.Add(this.iUndo);
            this.ribbonPageGroupSMFunktionen.Name = "ribbonPageGroupSMFunktionen";
            this.ribbonPageGroupSMFunktionen.Text = "Funktionen";
            // 
            // SMRibbonPageAusgabe
            // 
            this.SMRibbonPageAusgabe.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupSMExport});
            this.SMRibbonPageAusgabe.Name = "SMRibbonPageAusgabe";
            this.SMRibbonPageAusgabe.Text = "Ausgabe";

            this.ribbonPageGroupSMExport.ItemLinks.Add(this.iREBExport);
            this.ribbonPageGroupSMExport.ItemLinks.Add(this.iDXFExport);
            this.ribbonPageGroupSMExport.ItemLinks.Add(this.iLandXMLExport);
            this.ribbonPageGroupSMExport.ItemLinks.Add(this.iCSVExport);
            this.ribbonPageGroupSMExport.Name = "ribbonPageGroupSMExport";
            this.ribbonPageGroupSMExport.Text = "Export";
            // 
            // xRibbon_Funktionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 206);
            this.Controls.Add(this.ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "xRibbon_Funktionen";
            this.Text = "xRibbon_Funktionen";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuChangeSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAusgabe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// This is the only control added to the form. It is public and is also returned by
        /// GetRibbonControl.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;

        private DevExpress.XtraBars.Ribbon.RibbonPage SMRibbonPageStart;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSMOberflaeche;
        private DevExpress.XtraBars.BarButtonItem iOberflaecheAnlegen;
        /// <summary>
        /// This button starts as a drop-down for popupMenuChangeSurface. SetButtonsEnabled turns it
        /// into a plain button for Standard surfaces and back into a drop-down for Rampe surfaces.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iOberflaecheAendern;
        private DevExpress.XtraBars.BarButtonItem iOberflaecheLoeschen;
        private DevExpress.XtraBars.BarButtonItem iOberflaecheNeuBerechnen;
        private DevExpress.XtraBars.BarButtonItem iOptionen;
        private DevExpress.XtraBars.BarButtonItem iPunktAssistent;
        private DevExpress.XtraBars.BarButtonItem iPunktAnlegen;
        private DevExpress.XtraBars.BarButtonItem iPunktLoeschen;
        private DevExpress.XtraBars.BarButtonItem iPunkthoeheFestlegen;
        private DevExpress.XtraBars.BarButtonItem iPunktpositionAendern;
        private DevExpress.XtraBars.BarButtonItem iPunktAuswaehlen;
        private DevExpress.XtraBars.BarButtonItem iZeigeAlleKonstruktionen;
        private DevExpress.XtraBars.BarButtonItem iBruchlinienAssistent;
        private DevExpress.XtraBars.BarButtonItem iDreieckeEinfaerben;
        private DevExpress.XtraBars.BarButtonItem iMengenBerechnen;
        private DevExpress.XtraBars.BarButtonItem iUndo;
        /// <summary>
        /// This button has no click handler of its own and acts only through popupMenuAusgabe.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iAusgabe;
        private DevExpress.XtraBars.PopupMenu popupMenuAusgabe;
        private DevExpress.XtraBars.BarButtonItem iREBExport;
        private DevExpress.XtraBars.BarButtonItem iDXFExport;
        private DevExpress.XtraBars.BarButtonItem iLandXMLExport;
        private DevExpress.XtraBars.BarButtonItem iCSVExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSMSonstiges;
        private DevExpress.XtraBars.Ribbon.RibbonPage SMRibbonPageFunktionen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSMPunkte;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSMFunktionen;
        private DevExpress.XtraBars.Ribbon.RibbonPage SMRibbonPageAusgabe;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSMExport;
        private DevExpress.XtraBars.BarButtonItem iOberflaecheSaveAsDGM;
        private DevExpress.XtraBars.BarButtonItem iEditBorderLine;
        /// <summary>
        /// The click on this button is wired to iCalcBorderLine_ItemClick. That handler calculates
        /// the terrain model and then resets the active object.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iCalcTriangulation;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSMBerechnung;
        private DevExpress.XtraBars.BarButtonItem iDelTriangulation;
        private DevExpress.XtraBars.BarButtonItem iQuerschnittAnlegen;
        private DevExpress.XtraBars.BarButtonItem iStationenDefinieren;
        private DevExpress.XtraBars.BarButtonItem iQuerschnittBearbeiten;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSMQuerschnitte;
        private DevExpress.XtraBars.PopupMenu popupMenuChangeSurface;
        private DevExpress.XtraBars.BarButtonItem iOberflaecheDatenAendern;
        private DevExpress.XtraBars.BarButtonItem iOberflaecheGrundrissAendern;
        private DevExpress.XtraBars.BarButtonItem iOberflaecheAufrissAendern;
        private DevExpress.XtraBars.BarButtonItem iOberflaecheLoadDGM;
        private DevExpress.XtraBars.BarButtonItem iDeckenmakrosDefinieren;
        /// <summary>
        /// When the ribbon is disabled through enableRibbonControl(false), this is the only button
        /// skipped, so it stays clickable.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iBereichAendern;
    }
}
