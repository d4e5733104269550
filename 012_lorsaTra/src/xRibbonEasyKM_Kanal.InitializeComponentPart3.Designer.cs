namespace lorsaTra
{
    public sealed partial class xRibbonEasyKM_Kanal : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    { 
    private void InitializeComponentPart3()
        {
            DevExpress.Utils.SuperToolTip superToolTip94 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem127 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem127 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip95 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem128 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem128 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip96 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem129 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem129 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip97 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem130 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem130 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip98 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem131 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem131 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip99 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem132 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem132 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip100 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem133 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem133 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip101 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem134 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem134 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip102 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem135 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem135 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip103 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem136 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem136 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip104 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem137 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem137 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip105 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem138 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem138 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip106 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem139 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem139 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip107 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem140 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem140 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip108 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem141 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem141 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip109 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem142 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem142 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip110 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem143 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem143 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip111 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem144 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem144 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip112 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem145 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem145 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip113 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem146 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem146 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip114 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem147 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem147 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip115 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem148 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem148 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip116 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem149 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem149 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip117 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem150 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip118 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem151 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip119 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem152 = new DevExpress.Utils.ToolTipItem();
            toolTipTitleItem127.Text = "Drucken einer Mengenliste der Erfassungsmaske.";
            toolTipItem127.LeftIndent = 6;
            toolTipItem127.Text = "Ein faszinierendes Werkzeug.";
            superToolTip94.Items.Add(toolTipTitleItem127);
            superToolTip94.Items.Add(toolTipItem127);
            this.but_KMAusgabeMengenliste.SuperTip = superToolTip94;
            this.but_KMAusgabeMengenliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_KMAusgabeMengenliste_ItemClick);
            // 
            // but_AlleFertigstellungsgradeLoeschen
            // 
            this.but_AlleFertigstellungsgradeLoeschen.Caption = "Lösche alle Fertigstellungsgrade";
            this.but_AlleFertigstellungsgradeLoeschen.Id = 144;
            this.but_AlleFertigstellungsgradeLoeschen.Name = "but_AlleFertigstellungsgradeLoeschen";
            this.but_AlleFertigstellungsgradeLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem128.Text = "Lösche alle Fertigstellungsgrade in der intern gespeicherten Referenzmenge.";
            toolTipItem128.LeftIndent = 6;
            toolTipItem128.Text = "Diese variablen Menge könnt ihr löschen und sie wird durch einen Neustart des Erfassungsprogrammes in der Erfassung wiederhergestellt.";
            superToolTip95.Items.Add(toolTipTitleItem128);
            superToolTip95.Items.Add(toolTipItem128);
            this.but_AlleFertigstellungsgradeLoeschen.SuperTip = superToolTip95;
            this.but_AlleFertigstellungsgradeLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_AlleFertigstellungsgradeLoeschen_ItemClick);
            // 
            // but_Kostenberechnung
            // 
            this.but_Kostenberechnung.Caption = "Kostenberechnung";
            this.but_Kostenberechnung.Id = 145;
            this.but_Kostenberechnung.Name = "but_Kostenberechnung";
            this.but_Kostenberechnung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Kostenberechnung_ItemClick);
            // 
            // but_SchachtkoordinatenAusMesspunkten
            // 
            this.but_SchachtkoordinatenAusMesspunkten.Caption = "Schachtkoordinaten aus Messpunkten";
            this.but_SchachtkoordinatenAusMesspunkten.Enabled = false;
            this.but_SchachtkoordinatenAusMesspunkten.Id = 146;
            this.but_SchachtkoordinatenAusMesspunkten.Name = "but_SchachtkoordinatenAusMesspunkten";
            this.but_SchachtkoordinatenAusMesspunkten.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // but_SchaechteSortieren
            // 
            this.but_SchaechteSortieren.Caption = "Schächte indexieren";
            this.but_SchaechteSortieren.Id = 147;
            this.but_SchaechteSortieren.Name = "but_SchaechteSortieren";
            toolTipTitleItem129.Text = "Schächte indexieren";
            toolTipItem129.LeftIndent = 6;
            toolTipItem129.Text = "Hilft euch zu sortieren. Die Ändenrungen sind nicht dauerhaft. Über Speichern könnt ihr die Reihenfolge in der Datenbank speichern.";
            superToolTip96.Items.Add(toolTipTitleItem129);
            superToolTip96.Items.Add(toolTipItem129);
            this.but_SchaechteSortieren.SuperTip = superToolTip96;
            this.but_SchaechteSortieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_SchaechteSortieren_ItemClick);
            // 
            // but_ExportCPIXML
            // 
            this.but_ExportCPIXML.Caption = "Export CPI.XML";
            this.but_ExportCPIXML.Id = 148;
            this.but_ExportCPIXML.Name = "but_ExportCPIXML";
            this.but_ExportCPIXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_ExportCPIXML_ItemClick);
            // 
            // but_Handbuch
            // 
            this.but_Handbuch.Id = 203;
            this.but_Handbuch.Name = "but_Handbuch";
            // 
            // but_SchaechteSchieben
            // 
            this.but_SchaechteSchieben.Caption = "Schächte OHNE Anpassung der [?]";
            this.but_SchaechteSchieben.Id = 151;
            this.but_SchaechteSchieben.Name = "but_SchaechteSchieben";
            this.but_SchaechteSchieben.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_SchaechteSchieben.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem_SCHNELLERFASSUNG
            // 
            this.barButtonItem_SCHNELLERFASSUNG.Caption = "Erfassung";
            this.barButtonItem_SCHNELLERFASSUNG.Id = 152;
            this.barButtonItem_SCHNELLERFASSUNG.Name = "barButtonItem_SCHNELLERFASSUNG";
            this.barButtonItem_SCHNELLERFASSUNG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem130.Text = "Erfassung";
            toolTipItem130.LeftIndent = 6;
            toolTipItem130.Text = "Mit der Strg-Taste kann ihr mehrere Objekte anklicken";
            superToolTip97.Items.Add(toolTipTitleItem130);
            superToolTip97.Items.Add(toolTipItem130);
            this.barButtonItem_SCHNELLERFASSUNG.SuperTip = superToolTip97;
            this.barButtonItem_SCHNELLERFASSUNG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SCHNELLERFASSUNG_ItemClick);
            // 
            // barButtonItem_FORMELN_BEARBEITEN
            // 
            this.barButtonItem_FORMELN_BEARBEITEN.Caption = "Bearbeiten";
            this.barButtonItem_FORMELN_BEARBEITEN.Id = 153;
            this.barButtonItem_FORMELN_BEARBEITEN.Name = "barButtonItem_FORMELN_BEARBEITEN";
            toolTipTitleItem131.Text = "Bitte zweimal auf das gewünschte Formularfeld klicken.";
            toolTipItem131.LeftIndent = 6;
            toolTipItem131.Text = "Mit Reomve von Toolbar leiten es wieder abzuschalten";
            superToolTip98.Items.Add(toolTipTitleItem131);
            superToolTip98.Items.Add(toolTipItem131);
            this.barButtonItem_FORMELN_BEARBEITEN.SuperTip = superToolTip98;
            this.barButtonItem_FORMELN_BEARBEITEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_FORMELN_BEARBEITEN_ItemClick);
            // 
            // barButtonItem_LAENGSSCHNITT_ERZEUGEN
            // 
            this.barButtonItem_LAENGSSCHNITT_ERZEUGEN.Caption = "Erzeugen";
            this.barButtonItem_LAENGSSCHNITT_ERZEUGEN.Id = 154;
            this.barButtonItem_LAENGSSCHNITT_ERZEUGEN.Name = "barButtonItem_LAENGSSCHNITT_ERZEUGEN";
            this.barButtonItem_LAENGSSCHNITT_ERZEUGEN.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem132.Text = "Erzeuge Längsschnitt aus Erfassungsdaten.";
            toolTipItem132.LeftIndent = 6;
            toolTipItem132.Text = "Als welches Objekt oder Welche Formularlsite erzeugt werden soll.";
            superToolTip99.Items.Add(toolTipTitleItem132);
            superToolTip99.Items.Add(toolTipItem132);
            this.barButtonItem_LAENGSSCHNITT_ERZEUGEN.SuperTip = superToolTip99;
            this.barButtonItem_LAENGSSCHNITT_ERZEUGEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LAENGSSCHNITT_ERZEUGEN_ItemClick);
            // 
            // barButtonItem_EXPORTKANALSOHLE
            // 
            this.barButtonItem_EXPORTKANALSOHLE.Caption = "Export Kanalsohle";
            this.barButtonItem_EXPORTKANALSOHLE.Id = 155;
            this.barButtonItem_EXPORTKANALSOHLE.Name = "barButtonItem_EXPORTKANALSOHLE";
            toolTipTitleItem133.Text = "Export Kanalsohle";
            toolTipItem133.LeftIndent = 6;
            toolTipItem133.Text = "Exportiert Kanalsohlenpunkte fürs Feldbuch Zwecke.";
            superToolTip100.Items.Add(toolTipTitleItem133);
            superToolTip100.Items.Add(toolTipItem133);
            this.barButtonItem_EXPORTKANALSOHLE.SuperTip = superToolTip100;
            this.barButtonItem_EXPORTKANALSOHLE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_EXPORTKANALSOHLE_ItemClick);
            // 
            // but_EinpassenKanalnetz
            // 
            this.but_EinpassenKanalnetz.Caption = "Längsprofil einpassen";
            this.but_EinpassenKanalnetz.Id = 157;
            this.but_EinpassenKanalnetz.Name = "but_EinpassenKanalnetz";
            this.but_EinpassenKanalnetz.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem134.Text = "Längsprofil einpassen";
            toolTipItem134.LeftIndent = 6;
            toolTipItem134.Text = "Dürr kannst Troppen einpassen, grafisch anpassen oder als Ariabteln.";
            superToolTip101.Items.Add(toolTipTitleItem134);
            superToolTip101.Items.Add(toolTipItem134);
            this.but_EinpassenKanalnetz.SuperTip = superToolTip101;
            this.but_EinpassenKanalnetz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_EinpassenKanalnetz_ItemClick);
            // 
            // but_PunkteErzeugen
            // 
            this.but_PunkteErzeugen.Caption = "Koordinaten erzeugen";
            this.but_PunkteErzeugen.Id = 164;
            this.but_PunkteErzeugen.Name = "but_PunkteErzeugen";
            this.but_PunkteErzeugen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem135.Text = "Koordinaten erzeugen";
            toolTipItem135.LeftIndent = 6;
            toolTipItem135.Text = "Erzeugt Koordinaten and den Datensatz Niveaus";
            superToolTip102.Items.Add(toolTipTitleItem135);
            superToolTip102.Items.Add(toolTipItem135);
            this.but_PunkteErzeugen.SuperTip = superToolTip102;
            this.but_PunkteErzeugen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PunkteErzeugen_ItemClick);
            // 
            // but_SchachtdeckelAnHorizontAnpassen
            // 
            this.but_SchachtdeckelAnHorizontAnpassen.Caption = "Rohrlängen anpassen";
            this.but_SchachtdeckelAnHorizontAnpassen.Id = 165;
            this.but_SchachtdeckelAnHorizontAnpassen.Name = "but_SchachtdeckelAnHorizontAnpassen";
            this.but_SchachtdeckelAnHorizontAnpassen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            superToolTip103.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem136.Text = "Rohrlängen anpassen";
            toolTipItem136.LeftIndent = 6;
            toolTipItem136.Text = "Luftlinienabstands und Reduzierungsstrecke passt sich an Die Höhen der Schachtdeckel an.";
            superToolTip103.Items.Add(toolTipTitleItem136);
            superToolTip103.Items.Add(toolTipItem136);
            this.but_SchachtdeckelAnHorizontAnpassen.SuperTip = superToolTip103;
            this.but_SchachtdeckelAnHorizontAnpassen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_SchachtdeckelAnHorizontAnpassen_ItemClick);
            // 
            // but_ErzeugeGrabenDGM
            // 
            this.but_ErzeugeGrabenDGM.Caption = "Erzeuge Graben-DGM";
            this.but_ErzeugeGrabenDGM.Id = 169;
            this.but_ErzeugeGrabenDGM.Name = "but_ErzeugeGrabenDGM";
            this.but_ErzeugeGrabenDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_ErzeugeGrabenDGM_ItemClick);
            // 
            // but_AlleFertigstellungsgradeBearbeiten
            // 
            this.but_AlleFertigstellungsgradeBearbeiten.Caption = "Bearbeiten";
            this.but_AlleFertigstellungsgradeBearbeiten.Id = 170;
            this.but_AlleFertigstellungsgradeBearbeiten.Name = "but_AlleFertigstellungsgradeBearbeiten";
            this.but_AlleFertigstellungsgradeBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem137.Text = "Alle Fertigstellungsgrade bearbeiten";
            toolTipItem137.LeftIndent = 6;
            toolTipItem137.Text = "Hol dir alle angelegten Fertigstellungsgrade und Bearbeite diese persönlich.";
            superToolTip104.Items.Add(toolTipTitleItem137);
            superToolTip104.Items.Add(toolTipItem137);
            this.but_AlleFertigstellungsgradeBearbeiten.SuperTip = superToolTip104;
            this.but_AlleFertigstellungsgradeBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_AlleFertigstellungsgradeBearbeiten_ItemClick);
            // 
            // but_SaveTemplate
            // 
            this.but_SaveTemplate.Caption = "Ein faszinierendes Werkzeug.";
            this.but_SaveTemplate.Id = 172;
            this.but_SaveTemplate.Name = "but_SaveTemplate";
            this.but_SaveTemplate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem138.Text = "Ein faszinierendes Werkzeug.";
            toolTipItem138.LeftIndent = 6;
            toolTipItem138.Text = "Konfiguration und Schachtvorlagen Speichern und Ladem.";
            superToolTip105.Items.Add(toolTipTitleItem138);
            superToolTip105.Items.Add(toolTipItem138);
            this.but_SaveTemplate.SuperTip = superToolTip105;
            this.but_SaveTemplate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_SaveTemplate_ItemClick);
            // 
            // but_CHANGE_GLOBAL
            // 
            this.but_CHANGE_GLOBAL.Caption = "[?]Menge verändern";
            this.but_CHANGE_GLOBAL.Id = 173;
            this.but_CHANGE_GLOBAL.Name = "but_CHANGE_GLOBAL";
            this.but_CHANGE_GLOBAL.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem139.Text = "[?]Menge verändern";
            toolTipItem139.LeftIndent = 6;
            toolTipItem139.Text = "Übernimmt zurzeit für von bis Koordinaten -> Tabelle";
            superToolTip106.Items.Add(toolTipTitleItem139);
            superToolTip106.Items.Add(toolTipItem139);
            this.but_CHANGE_GLOBAL.SuperTip = superToolTip106;
            this.but_CHANGE_GLOBAL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_CHANGE_GLOBAL_ItemClick);
            // 
            // but_FertigstellungsdatumUebernehmen
            // 
            this.but_FertigstellungsdatumUebernehmen.Caption = "Fertigstellungsdatum übernehmen";
            this.but_FertigstellungsdatumUebernehmen.Id = 174;
            this.but_FertigstellungsdatumUebernehmen.Name = "but_FertigstellungsdatumUebernehmen";
            toolTipTitleItem140.Text = "Fertigstellungsdatum übernehmen";
            toolTipItem140.LeftIndent = 6;
            toolTipItem140.Text = "Übernimmt den Fertigstellungsstatus aller markierten Schächte";
            superToolTip107.Items.Add(toolTipTitleItem140);
            superToolTip107.Items.Add(toolTipItem140);
            this.but_FertigstellungsdatumUebernehmen.SuperTip = superToolTip107;
            this.but_FertigstellungsdatumUebernehmen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_FertigstellungsdatumUebernehmen_ItemClick);
            // 
            // but_PositionenObjekt
            // 
            this.but_PositionenObjekt.Caption = "Positionen dieses Objektes";
            this.but_PositionenObjekt.Id = 176;
            this.but_PositionenObjekt.Name = "but_PositionenObjekt";
            this.but_PositionenObjekt.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem141.Text = "Positionen dieses Objektes";
            toolTipItem141.LeftIndent = 6;
            toolTipItem141.Text = "Womit der Schacht bestückt";
            superToolTip108.Items.Add(toolTipTitleItem141);
            superToolTip108.Items.Add(toolTipItem141);
            this.but_PositionenObjekt.SuperTip = superToolTip108;
            this.but_PositionenObjekt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PositionenObjekt_ItemClick);
            // 
            // but_ExportVAMengen
            // 
            this.but_ExportVAMengen.Caption = "Export Verpreßung";
            this.but_ExportVAMengen.Id = 177;
            this.but_ExportVAMengen.Name = "but_ExportVAMengen";
            this.but_ExportVAMengen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_ExportVAMengen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_ExportVAMengen_ItemClick);
            // 
            // but_HaltungsRohrlaengenAnpassen
            // 
            this.but_HaltungsRohrlaengenAnpassen.Caption = "Haltungen anpassen";
            this.but_HaltungsRohrlaengenAnpassen.Id = 178;
            this.but_HaltungsRohrlaengenAnpassen.Name = "but_HaltungsRohrlaengenAnpassen";
            toolTipTitleItem142.Text = "Haltungen anpassen";
            toolTipItem142.LeftIndent = 6;
            toolTipItem142.Text = "Haltungen und Rohrleitungen Längen anpassen Rohr Datengröße anpassen";
            superToolTip109.Items.Add(toolTipTitleItem142);
            superToolTip109.Items.Add(toolTipItem142);
            this.but_HaltungsRohrlaengenAnpassen.SuperTip = superToolTip109;
            this.but_HaltungsRohrlaengenAnpassen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_HaltungsRohrlaengenAnpassen_ItemClick);
            // 
            // butD11Export
            // 
            this.butD11Export.Caption = "D11 Export";
            this.butD11Export.Id = 179;
            this.butD11Export.Name = "butD11Export";
            this.butD11Export.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem143.Text = "D11 Export";
            toolTipItem143.LeftIndent = 6;
            toolTipItem143.Text = "Exportiert D11 Dateien intern";
            superToolTip110.Items.Add(toolTipTitleItem143);
            superToolTip110.Items.Add(toolTipItem143);
            this.butD11Export.SuperTip = superToolTip110;
            this.butD11Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butD11Export_ItemClick);
            // 
            // barButtonItemKanaldatenAktualisieren
            // 
            this.barButtonItemKanaldatenAktualisieren.Caption = "Kanaldaten aktualisieren";
            this.barButtonItemKanaldatenAktualisieren.Id = 180;
            this.barButtonItemKanaldatenAktualisieren.Name = "barButtonItemKanaldatenAktualisieren";
            toolTipTitleItem144.Text = "Kanaldaten aktualisieren";
            toolTipItem144.LeftIndent = 6;
            toolTipItem144.Text = "Aktualisiert Kanaldaten aus Bedingten Formulardaten";
            superToolTip111.Items.Add(toolTipTitleItem144);
            superToolTip111.Items.Add(toolTipItem144);
            this.barButtonItemKanaldatenAktualisieren.SuperTip = superToolTip111;
            this.barButtonItemKanaldatenAktualisieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemKanaldatenAktualisieren_ItemClick);
            // 
            // butHausanschluesseDA11
            // 
            this.butHausanschluesseDA11.Caption = "Hausanschlüsse DA11";
            this.butHausanschluesseDA11.Id = 181;
            this.butHausanschluesseDA11.Name = "butHausanschluesseDA11";
            this.butHausanschluesseDA11.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem145.Text = "Hausanschlüsse DA11";
            toolTipItem145.LeftIndent = 6;
            toolTipItem145.Text = "Erzeugt Pins und korrigiert Koordinaten für Arbeiten mit Hausanschlüssen im Vermessungingenieursportal.";
            superToolTip112.Items.Add(toolTipTitleItem145);
            superToolTip112.Items.Add(toolTipItem145);
            this.butHausanschluesseDA11.SuperTip = superToolTip112;
            this.butHausanschluesseDA11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butHausanschluesseDA11_ItemClick);
            // 
            // but_DruckPruefliste
            // 
            this.but_DruckPruefliste.Caption = "Druck als Strang";
            this.but_DruckPruefliste.Id = 185;
            this.but_DruckPruefliste.Name = "but_DruckPruefliste";
            toolTipTitleItem146.Text = "Druck als Strang";
            toolTipItem146.LeftIndent = 6;
            toolTipItem146.Text = "Erstellt Protokolle der Kanalerfassung im Style von Strangdruck";
            superToolTip113.Items.Add(toolTipTitleItem146);
            superToolTip113.Items.Add(toolTipItem146);
            this.but_DruckPruefliste.SuperTip = superToolTip113;
            this.but_DruckPruefliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_DruckPruefliste_ItemClick);
            // 
            // barButtonItemClash
            // 
            this.barButtonItemClash.Caption = "Clash";
            this.barButtonItemClash.Id = 192;
            this.barButtonItemClash.Name = "barButtonItemClash";
            this.barButtonItemClash.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClash_ItemClick);
            // 
            // butActPipe
            // 
            this.butActPipe.Caption = "Activate Pipe";
            this.butActPipe.Id = 193;
            this.butActPipe.Name = "butActPipe";
            toolTipTitleItem147.Text = "todo";
            toolTipItem147.LeftIndent = 6;
            toolTipItem147.Text = "";
            superToolTip114.Items.Add(toolTipTitleItem147);
            superToolTip114.Items.Add(toolTipItem147);
            this.butActPipe.SuperTip = superToolTip114;
            this.butActPipe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butActPipe_ItemClick);
            // 
            // butDelLvPos
            // 
            this.butDelLvPos.Caption = "delete LV-Pos.";
            this.butDelLvPos.Id = 194;
            this.butDelLvPos.Name = "butDelLvPos";
            this.butDelLvPos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.butDelLvPos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butDelLvPos_ItemClick);
            // 
            // but_LineSpaces
            // 
            this.but_LineSpaces.Caption = "LineSpaces";
            this.but_LineSpaces.Id = 195;
            this.but_LineSpaces.Name = "but_LineSpaces";
            this.but_LineSpaces.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_LineSpaces.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_LineSpaces_ItemClick);
            // 
            // but_BRZ
            // 
            this.but_BRZ.Caption = "BRZ-Protokoll";
            this.but_BRZ.Id = 196;
            this.but_BRZ.Name = "but_BRZ";
            this.but_BRZ.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_BRZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_BRZ_ItemClick);
            // 
            // barRefreshSymbol
            // 
            this.barRefreshSymbol.Caption = "Symbol neu laden";
            this.barRefreshSymbol.Id = 199;
            this.barRefreshSymbol.Name = "barRefreshSymbol";
            toolTipTitleItem148.Text = "Symbol neu laden";
            toolTipItem148.LeftIndent = 6;
            toolTipItem148.Text = "Da das Symbol immer nur einmalig Geladen wird kann es sein, das ein neu aufgespielter Netzteil noch nicht erkannt wird.";
            superToolTip115.Items.Add(toolTipTitleItem148);
            superToolTip115.Items.Add(toolTipItem148);
            this.barRefreshSymbol.SuperTip = superToolTip115;
            this.barRefreshSymbol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRefreshSymbol_ItemClick);
            // 
            // refreshPipeID
            // 
            this.refreshPipeID.Caption = "DN Aktualisierung";
            this.refreshPipeID.Id = 200;
            this.refreshPipeID.Name = "refreshPipeID";
            toolTipTitleItem149.Text = "Die aktualisierung berechnet aus Material-ID und Profil-ID die Nennweite. Es werden nur DN die größer 0 sind geändert. ";
            toolTipItem149.LeftIndent = 6;
            toolTipItem149.Text = "Eine ID kann in den Einstellungen geändert werden.";
            superToolTip116.Items.Add(toolTipTitleItem149);
            superToolTip116.Items.Add(toolTipItem149);
            this.refreshPipeID.SuperTip = superToolTip116;
            this.refreshPipeID.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshPipeID_ItemClick);
            // 
            // barButtonIemCreateDrain
            // 
            this.barButtonIemCreateDrain.Caption = "Neu";
            this.barButtonIemCreateDrain.Id = 204;
            this.barButtonIemCreateDrain.Name = "barButtonIemCreateDrain";
            this.barButtonIemCreateDrain.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonIemCreateDrain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonIemCreateSchacht_ItemClick);
            // 
            // barButtonItemCreatePipe
            // 
            this.barButtonItemCreatePipe.Caption = "Neu";
            this.barButtonItemCreatePipe.Id = 205;
            this.barButtonItemCreatePipe.Name = "barButtonItemCreatePipe";
            this.barButtonItemCreatePipe.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemCreatePipe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreatePipe_ItemClick);
            // 
            // barButtonItemFertigstellungsgradeAuswerten
            // 
            this.barButtonItemFertigstellungsgradeAuswerten.Caption = "Fertigstellungsgrade auswerten";
            this.barButtonItemFertigstellungsgradeAuswerten.Id = 206;
            this.barButtonItemFertigstellungsgradeAuswerten.Name = "barButtonItemFertigstellungsgradeAuswerten";
            this.barButtonItemFertigstellungsgradeAuswerten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemFertigstellungsgradeAuswerten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFertigstellungsgradeAuswerten_ItemClick);
            // 
            // barButtonItemEditDrain
            // 
            this.barButtonItemEditDrain.Caption = "Bearbeiten";
            this.barButtonItemEditDrain.Id = 207;
            this.barButtonItemEditDrain.Name = "barButtonItemEditDrain";
            this.barButtonItemEditDrain.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemEditDrain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditDrain_ItemClick);
            // 
            // barButtonItemDeleteDrain
            // 
            this.barButtonItemDeleteDrain.Caption = "Löschen";
            this.barButtonItemDeleteDrain.Id = 208;
            this.barButtonItemDeleteDrain.Name = "barButtonItemDeleteDrain";
            this.barButtonItemDeleteDrain.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemDeleteDrain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteDrain_ItemClick);
            // 
            // barButtonItemEditElevation
            // 
            this.barButtonItemEditElevation.Caption = "Bearbeiten";
            this.barButtonItemEditElevation.Id = 209;
            this.barButtonItemEditElevation.Name = "barButtonItemEditElevation";
            this.barButtonItemEditElevation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem150.Text = "The selected ankers will be replaced by a manhole elevation.\r\n<b>Please check that the position of your new elevation has been set correctly.</b>";
            superToolTip117.Items.Add(toolTipItem150);
            this.barButtonItemEditElevation.SuperTip = superToolTip117;
            this.barButtonItemEditElevation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditElevation_ItemClick);
            // 
            // barButtonItemEditManholeParts
            // 
            this.barButtonItemEditManholeParts.Caption = "Bearbeiten";
            this.barButtonItemEditManholeParts.Id = 210;
            this.barButtonItemEditManholeParts.Name = "barButtonItemEditManholeParts";
            toolTipItem151.Text = "This feature searches for your corresponding manhole parts in the access plan or covers. \r\nAfterwards, you need to confirm that the the new position is correct";
            superToolTip118.Items.Add(toolTipItem151);
            this.barButtonItemEditManholeParts.SuperTip = superToolTip118;
            this.barButtonItemEditManholeParts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditManholeParts_ItemClick);
            // 
            // barButtonItemEditSurface
            // 
            this.barButtonItemEditSurface.Caption = "Bodenordnungsfläche";
            this.barButtonItemEditSurface.Id = 211;
            this.barButtonItemEditSurface.Name = "barButtonItemEditSurface";
            this.barButtonItemEditSurface.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemEditSurface.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditSurface_ItemClick);
            // 
            // barButtonItemSelectObject
            // 
            this.barButtonItemSelectObject.Caption = "Abstecken";
            this.barButtonItemSelectObject.Id = 212;
            this.barButtonItemSelectObject.Name = "barButtonItemSelectObject";
            // 
            // barButtonItemZoomToDrain
            // 
            this.barButtonItemZoomToDrain.Caption = "Schacht suchen";
            this.barButtonItemZoomToDrain.Id = 213;
            this.barButtonItemZoomToDrain.Name = "barButtonItemZoomToDrain";
            // 
            // barButtonItemSearchDrainCriteria
            // 
            this.barButtonItemSearchDrainCriteria.Caption = "Formulardaten suchen (Bedingungen anlegen)";
            this.barButtonItemSearchDrainCriteria.Id = 214;
            this.barButtonItemSearchDrainCriteria.Name = "barButtonItemSearchDrainCriteria";
            // 
            // barButtonItemFinalization
            // 
            this.barButtonItemFinalization.Caption = "Fertigstellung";
            this.barButtonItemFinalization.Id = 215;
            this.barButtonItemFinalization.Name = "barButtonItemFinalization";
            this.barButtonItemFinalization.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemFinalization.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFinalization_ItemClick);
            // 
            // barButtonItemDrainsToCostUnit
            // 
            this.barButtonItemDrainsToCostUnit.Caption = "Protokoll";
            this.barButtonItemDrainsToCostUnit.Id = 216;
            this.barButtonItemDrainsToCostUnit.Name = "barButtonItemDrainsToCostUnit";
            this.barButtonItemDrainsToCostUnit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemDrainsToCostUnit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDrainsToCostUnit_ItemClick);
            // 
            // barButtonItemUserFormel
            // 
            this.barButtonItemUserFormel.Caption = "Benutzerdefiniert";
            this.barButtonItemUserFormel.Id = 217;
            this.barButtonItemUserFormel.Name = "barButtonItemUserFormel";
            this.barButtonItemUserFormel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUserFormel_ItemClick);
            // 
            // barButtonItemGmObjectLink
            // 
            this.barButtonItemGmObjectLink.Caption = "Verknüpfe ohne Groundmodellebeschreibung";
            this.barButtonItemGmObjectLink.Id = 218;
            this.barButtonItemGmObjectLink.Name = "barButtonItemGmObjectLink";
            this.barButtonItemGmObjectLink.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemGmObjectLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGmObjectLink_ItemClick);
            // 
            // barButtonItemCalcAtPipe
            // 
            this.barButtonItemCalcAtPipe.Caption = "berechnen";
            this.barButtonItemCalcAtPipe.Id = 219;
            this.barButtonItemCalcAtPipe.Name = "barButtonItemCalcAtPipe";
            this.barButtonItemCalcAtPipe.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem152.Text = "Projektleiter müssen diese Funktion nutzen. Werk (ID=0) ändern \r\nkann manipulation beeinflussen und sollte deswegen immer wieder korrigiert werden";
            superToolTip119.Items.Add(toolTipItem152);
            this.barButtonItemCalcAtPipe.SuperTip = superToolTip119;
            this.barButtonItemCalcAtPipe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCalcAtPipe_ItemClick);
            // 
            // barButtonItemSpecialPositionsDrain
            // 
            this.barButtonItemSpecialPositionsDrain.Caption = "Korrektur Leistungsbeschreibung";
            this.barButtonItemSpecialPositionsDrain.Id = 220;
            this.barButtonItemSpecialPositionsDrain.Name = "barButtonItemSpecialPositionsDrain";
            this.barButtonItemSpecialPositionsDrain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSpecialPositionsDrain_ItemClick);
            // 
            // barButtonItemCreateDoublePit
            // 
            this.barButtonItemCreateDoublePit.Caption = "Neu";
            this.barButtonItemCreateDoublePit.Id = 221;
            this.barButtonItemCreateDoublePit.Name = "barButtonItemCreateDoublePit";
            this.barButtonItemCreateDoublePit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemCreateDoublePit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateDoublePit_ItemClick);
            // 
            // barButtonItemEditDoublePit
            // 
            this.barButtonItemEditDoublePit.Caption = "Bearbeiten";
            this.barButtonItemEditDoublePit.Id = 222;
            this.barButtonItemEditDoublePit.Name = "barButtonItemEditDoublePit";
            this.barButtonItemEditDoublePit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemEditDoublePit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditDoublePit_ItemClick);
            // 
            // barButtonItemDeleteDoublePit
            // 
            this.barButtonItemDeleteDoublePit.Caption = "Löschen";
            this.barButtonItemDeleteDoublePit.Id = 223;
            this.barButtonItemDeleteDoublePit.Name = "barButtonItemDeleteDoublePit";
            this.barButtonItemDeleteDoublePit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        }
    }
}
