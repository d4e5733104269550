/*
 * Sets up the ribbon's buttons: captions, IDs, sizes, two-line tooltips, click handlers and the
 * items in each drop-down menu.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    public sealed partial class xRibbonEasyDGM_Horizonte : XtraForm, IRibbonCloneable
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonEasyDGM_Horizonte));
            SuperToolTip superToolTip28 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem28 = new ToolTipTitleItem();
            ToolTipItem toolTipItem58 = new ToolTipItem();
            SuperToolTip superToolTip29 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem29 = new ToolTipTitleItem();
            ToolTipItem toolTipItem59 = new ToolTipItem();
            SuperToolTip superToolTip32 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem32 = new ToolTipTitleItem();
            ToolTipItem toolTipItem62 = new ToolTipItem();
            SuperToolTip superToolTip33 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem33 = new ToolTipTitleItem();
            ToolTipItem toolTipItem63 = new ToolTipItem();
            SuperToolTip superToolTip34 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem34 = new ToolTipTitleItem();
            ToolTipItem toolTipItem64 = new ToolTipItem();
            SuperToolTip superToolTip35 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem35 = new ToolTipTitleItem();
            ToolTipItem toolTipItem65 = new ToolTipItem();
            SuperToolTip superToolTip36 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem36 = new ToolTipTitleItem();
            ToolTipItem toolTipItem66 = new ToolTipItem();
            SuperToolTip superToolTip37 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem37 = new ToolTipTitleItem();
            ToolTipItem toolTipItem67 = new ToolTipItem();
            SuperToolTip superToolTip38 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem38 = new ToolTipTitleItem();
            ToolTipItem toolTipItem68 = new ToolTipItem();
            SuperToolTip superToolTip39 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem39 = new ToolTipTitleItem();
            ToolTipItem toolTipItem69 = new ToolTipItem();
            SuperToolTip superToolTip40 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem40 = new ToolTipTitleItem();
            ToolTipItem toolTipItem70 = new ToolTipItem();
            SuperToolTip superToolTip41 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem41 = new ToolTipTitleItem();
            ToolTipItem toolTipItem71 = new ToolTipItem();
            SuperToolTip superToolTip42 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem42 = new ToolTipTitleItem();
            ToolTipItem toolTipItem72 = new ToolTipItem();
            SuperToolTip superToolTip43 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem43 = new ToolTipTitleItem();
            ToolTipItem toolTipItem73 = new ToolTipItem();
            SuperToolTip superToolTip44 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem44 = new ToolTipTitleItem();
            ToolTipItem toolTipItem74 = new ToolTipItem();
            SuperToolTip superToolTip45 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem45 = new ToolTipTitleItem();
            ToolTipItem toolTipItem75 = new ToolTipItem();
            SuperToolTip superToolTip46 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem46 = new ToolTipTitleItem();
            ToolTipItem toolTipItem76 = new ToolTipItem();
            SuperToolTip superToolTip47 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem47 = new ToolTipTitleItem();
            ToolTipItem toolTipItem77 = new ToolTipItem();
            SuperToolTip superToolTip48 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem48 = new ToolTipTitleItem();
            ToolTipItem toolTipItem78 = new ToolTipItem();
            SuperToolTip superToolTip49 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem49 = new ToolTipTitleItem();
            ToolTipItem toolTipItem79 = new ToolTipItem();
            SuperToolTip superToolTip50 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem50 = new ToolTipTitleItem();
            ToolTipItem toolTipItem80 = new ToolTipItem();
            SuperToolTip superToolTip51 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem51 = new ToolTipTitleItem();
            ToolTipItem toolTipItem81 = new ToolTipItem();
            SuperToolTip superToolTip52 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem52 = new ToolTipTitleItem();
            ToolTipItem toolTipItem82 = new ToolTipItem();
            SuperToolTip superToolTip53 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem53 = new ToolTipTitleItem();
            ToolTipItem toolTipItem83 = new ToolTipItem();
            SuperToolTip superToolTip54 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem54 = new ToolTipTitleItem();
            ToolTipItem toolTipItem84 = new ToolTipItem();

            // 
            // toolTipTitleItem28
            // 
            toolTipTitleItem28.Text = "Neue Punkte auf Horizont erzeugen";

            // 
            // toolTipItem58
            // 
            toolTipItem58.LeftIndent = 6;
            toolTipItem58.Text = "Punkte auf den Horizont erstellen.";

            // 
            // superToolTip28
            // 
            superToolTip28.Items.Add(toolTipTitleItem28);
            superToolTip28.Items.Add(toolTipItem58);
            barButtonItem_NEW_HORIZON_COPY.SuperTip = superToolTip28;
            this.barButtonItem_NEW_HORIZON_COPY.ItemClick += new ItemClickEventHandler(this.barButtonItem_NEW_HORIZON_COPY_ItemClick);

            // 
            // barButtonItemEXPORTPOINTSTOGROUP
            // 
            barButtonItemEXPORTPOINTSTOGROUP.Caption = "Punkte nach Linien exportieren";
            barButtonItemEXPORTPOINTSTOGROUP.Id = 146;
            barButtonItemEXPORTPOINTSTOGROUP.Name = "barButtonItemEXPORTPOINTSTOGROUP";

            // 
            // toolTipTitleItem29
            // 
            toolTipTitleItem29.Text = "Punkte nach Linien exportieren";

            // 
            // toolTipItem59
            // 
            toolTipItem59.LeftIndent = 6;
            toolTipItem59.Text = "Die in einem Polygon liegenden Punkte werden den Linien zugewiesen.";

            // 
            // superToolTip29
            // 
            superToolTip29.Items.Add(toolTipTitleItem29);
            superToolTip29.Items.Add(toolTipItem59);
            barButtonItemEXPORTPOINTSTOGROUP.SuperTip = superToolTip29;
            this.barButtonItemEXPORTPOINTSTOGROUP.ItemClick += new ItemClickEventHandler(this.barButtonItemEXPORTPOINTSTOGROUP_ItemClick);

            // 
            // barButtonItemPUNKTLINKSLOESCHEN
            // 
            barButtonItemPUNKTLINKSLOESCHEN.Caption = "Punkte löschen";
            barButtonItemPUNKTLINKSLOESCHEN.Id = 147;
            barButtonItemPUNKTLINKSLOESCHEN.Name = "barButtonItemPUNKTLINKSLOESCHEN";

            // 
            // toolTipTitleItem32
            // 
            toolTipTitleItem32.Text = "Punkte löschen";

            // 
            // toolTipItem62
            // 
            toolTipItem62.LeftIndent = 6;
            toolTipItem62.Text = "Die als gelöscht markierten Punkte werden, nach der Abfrage physikalisch gelöscht" +
    ".";

            // 
            // superToolTip32
            // 
            superToolTip32.Items.Add(toolTipTitleItem32);
            superToolTip32.Items.Add(toolTipItem62);
            barButtonItemPUNKTLINKSLOESCHEN.SuperTip = superToolTip32;
            barButtonItemPUNKTLINKSLOESCHEN.Visibility = BarItemVisibility.Never;
            this.barButtonItemPUNKTLINKSLOESCHEN.ItemClick += new ItemClickEventHandler(this.barButtonItemPUNKTLINKSLOESCHEN_ItemClick);

            // 
            // barButtonItem_DELETE_WITH_POLYGON
            // 
            barButtonItem_DELETE_WITH_POLYGON.Caption = "Punkte innerhalb Polygon physikalisch löschen";
            barButtonItem_DELETE_WITH_POLYGON.Id = 148;
            barButtonItem_DELETE_WITH_POLYGON.Name = "barButtonItem_DELETE_WITH_POLYGON";

            // 
            // toolTipTitleItem33
            // 
            toolTipTitleItem33.Text = "Punktlöschen";

            // 
            // toolTipItem63
            // 
            toolTipItem63.LeftIndent = 6;
            toolTipItem63.Text = "Die Punkte innerhalb eines Polygons werden gelöscht";

            // 
            // superToolTip33
            // 
            superToolTip33.Items.Add(toolTipTitleItem33);
            superToolTip33.Items.Add(toolTipItem63);
            barButtonItem_DELETE_WITH_POLYGON.SuperTip = superToolTip33;
            this.barButtonItem_DELETE_WITH_POLYGON.ItemClick += new ItemClickEventHandler(this.barButtonItem_DELETE_WITH_POLYGON_ItemClick);

            // 
            // iAusgabeRebFileReport
            // 
            iAusgabeRebFileReport.Caption = "Bandaufmaß erstellen";
            iAusgabeRebFileReport.Id = 149;
            iAusgabeRebFileReport.Name = "iAusgabeRebFileReport";
            iAusgabeRebFileReport.RibbonStyle = RibbonItemStyles.SmallWithText;

            // 
            // toolTipTitleItem34
            // 
            toolTipTitleItem34.Text = "Bandaufmaß erstellen";

            // 
            // toolTipItem64
            // 
            toolTipItem64.LeftIndent = 6;
            toolTipItem64.Text = "Bandaufmaß erstellen";

            // 
            // superToolTip34
            // 
            superToolTip34.Items.Add(toolTipTitleItem34);
            superToolTip34.Items.Add(toolTipItem64);
            iAusgabeRebFileReport.SuperTip = superToolTip34;
            this.iAusgabeRebFileReport.ItemClick += new ItemClickEventHandler(this.iAusgabeRebFileReport_ItemClick);

            // 
            // iNeunummerieren
            // 
            iNeunummerieren.Caption = "Neu numerieren";
            iNeunummerieren.Id = 151;
            iNeunummerieren.Name = "iNeunummerieren";

            // 
            // toolTipTitleItem35
            // 
            toolTipTitleItem35.Text = "Neu numerieren";

            // 
            // toolTipItem65
            // 
            toolTipItem65.LeftIndent = 6;
            toolTipItem65.Text = "Neu numerieren";

            // 
            // superToolTip35
            // 
            superToolTip35.Items.Add(toolTipTitleItem35);
            superToolTip35.Items.Add(toolTipItem65);
            iNeunummerieren.SuperTip = superToolTip35;
            this.iNeunummerieren.ItemClick += new ItemClickEventHandler(this.iNeunummerieren_ItemClick);

            // 
            // barButtonItemTestPunktfehler
            // 
            barButtonItemTestPunktfehler.Caption = "Punktdoppelung testen";
            barButtonItemTestPunktfehler.Id = 152;
            barButtonItemTestPunktfehler.Name = "barButtonItemTestPunktfehler";

            // 
            // toolTipTitleItem36
            // 
            toolTipTitleItem36.Text = "Punktfehler testen";

            // 
            // toolTipItem66
            // 
            toolTipItem66.LeftIndent = 6;
            toolTipItem66.Text = "Punktfehler testen";

            // 
            // superToolTip36
            // 
            superToolTip36.Items.Add(toolTipTitleItem36);
            superToolTip36.Items.Add(toolTipItem66);
            barButtonItemTestPunktfehler.SuperTip = superToolTip36;
            this.barButtonItemTestPunktfehler.ItemClick += new ItemClickEventHandler(this.barButtonItemTestPunktfehler_ItemClick);

            // 
            // barButtonItem_TREE_SORTBY_NAME
            // 
            barButtonItem_TREE_SORTBY_NAME.Caption = "Punkte in Gruppen nach Namen";
            barButtonItem_TREE_SORTBY_NAME.Id = 154;
            barButtonItem_TREE_SORTBY_NAME.Name = "barButtonItem_TREE_SORTBY_NAME";
            barButtonItem_TREE_SORTBY_NAME.RibbonStyle = RibbonItemStyles.SmallWithText;

            // 
            // toolTipTitleItem37
            // 
            toolTipTitleItem37.Text = "Punkte strukturieren";

            // 
            // toolTipItem67
            // 
            toolTipItem67.LeftIndent = 6;
            toolTipItem67.Text = "Punkte in Gruppen nach Namen von rechts nach links sortieren";

            // 
            // superToolTip37
            // 
            superToolTip37.Items.Add(toolTipTitleItem37);
            superToolTip37.Items.Add(toolTipItem67);
            barButtonItem_TREE_SORTBY_NAME.SuperTip = superToolTip37;
            this.barButtonItem_TREE_SORTBY_NAME.ItemClick += new ItemClickEventHandler(this.barButtonItem_TREE_SORTBY_NAME_ItemClick);

            // 
            // barButtonItemTREE_SORTBY_KZ
            // 
            barButtonItemTREE_SORTBY_KZ.Caption = "Punkte in Schichten nach KZ";
            barButtonItemTREE_SORTBY_KZ.Id = 155;
            barButtonItemTREE_SORTBY_KZ.Name = "barButtonItemTREE_SORTBY_KZ";
            barButtonItemTREE_SORTBY_KZ.RibbonStyle = RibbonItemStyles.SmallWithText;

            // 
            // toolTipTitleItem38
            // 
            toolTipTitleItem38.Text = "Punkte in Schichten strukturieren";

            // 
            // toolTipItem68
            // 
            toolTipItem68.LeftIndent = 6;
            toolTipItem68.Text = "Punkte nach KZ sortieren (Control-Modus)";

            // 
            // superToolTip38
            // 
            superToolTip38.Items.Add(toolTipTitleItem38);
            superToolTip38.Items.Add(toolTipItem68);
            barButtonItemTREE_SORTBY_KZ.SuperTip = superToolTip38;
            this.barButtonItemTREE_SORTBY_KZ.ItemClick += new ItemClickEventHandler(this.barButtonItemTREE_SORTBY_KZ_ItemClick);

            // 
            // barButtonItemTestDreieckFehler
            // 
            barButtonItemTestDreieckFehler.Caption = "Dreieckstest";
            barButtonItemTestDreieckFehler.Id = 156;
            barButtonItemTestDreieckFehler.Name = "barButtonItemTestDreieckFehler";
            barButtonItemTestDreieckFehler.Visibility = BarItemVisibility.Never;
            this.barButtonItemTestDreieckFehler.ItemClick += new ItemClickEventHandler(this.barButtonItemTestDreieckFehler_ItemClick);

            // 
            // barButtonItem_CREATE_PARALLEL
            // 
            barButtonItem_CREATE_PARALLEL.Caption = "Parallele Linie erzeugen";
            barButtonItem_CREATE_PARALLEL.Id = 157;
            barButtonItem_CREATE_PARALLEL.Name = "barButtonItem_CREATE_PARALLEL";
            barButtonItem_CREATE_PARALLEL.RibbonStyle = RibbonItemStyles.SmallWithText;

            // 
            // toolTipTitleItem39
            // 
            superToolTip39.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem39.Text = "Parallele Linie erzeugen";

            // 
            // toolTipItem69
            // 
            toolTipItem69.LeftIndent = 6;
            toolTipItem69.Text = resources.GetString("toolTipItem69.Text");

            // 
            // superToolTip39
            // 
            superToolTip39.Items.Add(toolTipTitleItem39);
            superToolTip39.Items.Add(toolTipItem69);
            barButtonItem_CREATE_PARALLEL.SuperTip = superToolTip39;
            this.barButtonItem_CREATE_PARALLEL.ItemClick += new ItemClickEventHandler(this.barButtonItem_CREATE_PARALLEL_ItemClick);

            // 
            // barButtonItem_TopCon_Export
            // 
            barButtonItem_TopCon_Export.Caption = "Export für TopCon";
            barButtonItem_TopCon_Export.Id = 158;
            barButtonItem_TopCon_Export.Name = "barButtonItem_TopCon_Export";

            // 
            // toolTipTitleItem40
            // 
            toolTipTitleItem40.Text = "Export für TopCon";

            // 
            // toolTipItem70
            // 
            toolTipItem70.LeftIndent = 6;
            toolTipItem70.Text = "Export EasyDgm-Punkte in eine Datei für TopCon";

            // 
            // superToolTip40
            // 
            superToolTip40.Items.Add(toolTipTitleItem40);
            superToolTip40.Items.Add(toolTipItem70);
            barButtonItem_TopCon_Export.SuperTip = superToolTip40;
            this.barButtonItem_TopCon_Export.ItemClick += new ItemClickEventHandler(this.barButtonItem_TopCon_Export_ItemClick);

            // 
            // barButtonItem_IMPORT_TN3
            // 
            barButtonItem_IMPORT_TN3.Caption = "Export für TopCon";
            barButtonItem_IMPORT_TN3.Id = 159;
            barButtonItem_IMPORT_TN3.Name = "barButtonItem_IMPORT_TN3";
            barButtonItem_IMPORT_TN3.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.barButtonItem_IMPORT_TN3.ItemClick += new ItemClickEventHandler(this.barButtonItem_IMPORT_TN3_ItemClick);

            // 
            // barButtonItem_CREATE_DGM_BY_LINEGROUP
            // 
            barButtonItem_CREATE_DGM_BY_LINEGROUP.Caption = "Bruchkantenaufmass";
            barButtonItem_CREATE_DGM_BY_LINEGROUP.Id = 160;
            barButtonItem_CREATE_DGM_BY_LINEGROUP.Name = "barButtonItem_CREATE_DGM_BY_LINEGROUP";
            barButtonItem_CREATE_DGM_BY_LINEGROUP.RibbonStyle = RibbonItemStyles.Large;

            // 
            // toolTipTitleItem41
            // 
            toolTipTitleItem41.Text = "Bruchkantenaufmass";

            // 
            // toolTipItem71
            // 
            toolTipItem71.LeftIndent = 6;
            toolTipItem71.Text = "Flächentest und Erzeugung von DGM zur Volumenberechnung";

            // 
            // superToolTip41
            // 
            superToolTip41.Items.Add(toolTipTitleItem41);
            superToolTip41.Items.Add(toolTipItem71);
            barButtonItem_CREATE_DGM_BY_LINEGROUP.SuperTip = superToolTip41;
            this.barButtonItem_CREATE_DGM_BY_LINEGROUP.ItemClick += new ItemClickEventHandler(this.barButtonItem_CREATE_DGM_BY_LINEGROUP_ItemClick);

            // 
            // barButtonItem_CREATE_DGM_BY_CUT
            // 
            barButtonItem_CREATE_DGM_BY_CUT.Caption = "Basislinien Aufmass";
            barButtonItem_CREATE_DGM_BY_CUT.Id = 162;
            barButtonItem_CREATE_DGM_BY_CUT.Name = "barButtonItem_CREATE_DGM_BY_CUT";
            barButtonItem_CREATE_DGM_BY_CUT.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem42.Text = "Basislinien Aufmass";
            toolTipItem72.LeftIndent = 6;
            toolTipItem72.Text = "Flächentest und Erzeugung von DGM zur Volumenberechnung";
            superToolTip42.Items.Add(toolTipTitleItem42);
            superToolTip42.Items.Add(toolTipItem72);
            barButtonItem_CREATE_DGM_BY_CUT.SuperTip = superToolTip42;
            this.barButtonItem_CREATE_DGM_BY_CUT.ItemClick += new ItemClickEventHandler(this.barButtonItem_CREATE_DGM_BY_CUT_ItemClick);

            // 
            // but_SET_HULLS_TOGETHER
            // 
            but_SET_HULLS_TOGETHER.Caption = "Schnittmenge (Add)";
            but_SET_HULLS_TOGETHER.Id = 163;
            but_SET_HULLS_TOGETHER.Name = "but_SET_HULLS_TOGETHER";
            but_SET_HULLS_TOGETHER.RibbonStyle = RibbonItemStyles.SmallWithText;
            toolTipTitleItem43.Text = "Schnittmenge bestimmen";
            toolTipItem73.LeftIndent = 6;
            toolTipItem73.Text = "Schnittmenge aus Flächentest";
            superToolTip43.Items.Add(toolTipTitleItem43);
            superToolTip43.Items.Add(toolTipItem73);
            but_SET_HULLS_TOGETHER.SuperTip = superToolTip43;
            this.but_SET_HULLS_TOGETHER.ItemClick += new ItemClickEventHandler(this.but_SET_HULLS_TOGETHER_ItemClick);

            // 
            // but_REPAIR_REB
            // 
            but_REPAIR_REB.Caption = "Löcher im REB schließen";
            but_REPAIR_REB.Id = 164;
            but_REPAIR_REB.Name = "but_REPAIR_REB";
            but_REPAIR_REB.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem44.Text = "Löcher im REB schließen";
            toolTipItem74.LeftIndent = 6;
            toolTipItem74.Text = "Löcher im REB schließen";
            superToolTip44.Items.Add(toolTipTitleItem44);
            superToolTip44.Items.Add(toolTipItem74);
            but_REPAIR_REB.SuperTip = superToolTip44;
            this.but_REPAIR_REB.ItemClick += new ItemClickEventHandler(this.but_REPAIR_REB_ItemClick);

            // 
            // but_EXPORT_REB_42
            // 
            but_EXPORT_REB_42.Caption = "Export .Reb 4.2";
            but_EXPORT_REB_42.Id = 165;
            but_EXPORT_REB_42.Name = "but_EXPORT_REB_42";
            but_EXPORT_REB_42.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem45.Text = "Export für Globus-REB 4.2";
            toolTipItem75.LeftIndent = 6;
            toolTipItem75.Text = "Export Punkte nach CSV-File für Globus-REB 4.2";
            superToolTip45.Items.Add(toolTipTitleItem45);
            superToolTip45.Items.Add(toolTipItem75);
            but_EXPORT_REB_42.SuperTip = superToolTip45;
            but_EXPORT_REB_42.Visibility = BarItemVisibility.Never;
            this.but_EXPORT_REB_42.ItemClick += new ItemClickEventHandler(this.but_EXPORT_REB_42_ItemClick);

            // 
            // barButtonItemImport
            // 
            barButtonItemImport.ButtonStyle = BarButtonStyle.DropDown;
            barButtonItemImport.Caption = "Import";
            barButtonItemImport.DropDownControl = dropDownImportEasyDGM;
            barButtonItemImport.Id = 168;
            barButtonItemImport.Name = "barButtonItemImport";
            toolTipTitleItem46.Text = "Import";
            toolTipItem76.LeftIndent = 6;
            toolTipItem76.Text = "Imports";
            superToolTip46.Items.Add(toolTipTitleItem46);
            superToolTip46.Items.Add(toolTipItem76);
            barButtonItemImport.SuperTip = superToolTip46;
            this.barButtonItemImport.ItemClick += new ItemClickEventHandler(this.barButtonItemImport_ItemClick);

            // 
            // dropDownImportEasyDGM
            // 
            this.dropDownImportEasyDGM.ItemLinks.Add(this.iImportEasyDGMCSVFile);
            this.dropDownImportEasyDGM.ItemLinks.Add(this.iImportEasyDGMREBFile);
            this.dropDownImportEasyDGM.ItemLinks.Add(this.iImportEasyDGMTrimble);
            this.dropDownImportEasyDGM.ItemLinks.Add(this.iImportEasyDGMLeica);
            this.dropDownImportEasyDGM.Name = "dropDownImportEasyDGM";
            this.dropDownImportEasyDGM.Ribbon = this.ribbonControl;

            // 
            // iImportEasyDGMCSVFile
            // 
            iImportEasyDGMCSVFile.Caption = "CSV (GarvotorConstr, 13, K, dX, dY, dZ, d6)";
            iImportEasyDGMCSVFile.Id = 181;
            iImportEasyDGMCSVFile.Name = "iImportEasyDGMCSVFile";
            iImportEasyDGMCSVFile.RibbonStyle = RibbonItemStyles.Large;
            this.iImportEasyDGMCSVFile.ItemClick += new ItemClickEventHandler(this.iImportEasyDGMCSVFile_ItemClick);

            // 
            // iImportEasyDGMREBFile
            // 
            iImportEasyDGMREBFile.Caption = "Globus-REB (4.2)";
            iImportEasyDGMREBFile.Id = 170;
            iImportEasyDGMREBFile.Name = "iImportEasyDGMREBFile";
            iImportEasyDGMREBFile.RibbonStyle = RibbonItemStyles.Large;
            this.iImportEasyDGMREBFile.ItemClick += new ItemClickEventHandler(this.iImportEasyDGMREBFile_ItemClick);

            // 
            // iImportEasyDGMTrimble
            // 
            iImportEasyDGMTrimble.Caption = "Trimble-Jobfile";
            iImportEasyDGMTrimble.Id = 171;
            iImportEasyDGMTrimble.Name = "iImportEasyDGMTrimble";
            iImportEasyDGMTrimble.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.iImportEasyDGMTrimble.ItemClick += new ItemClickEventHandler(this.iImportEasyDGMTrimble_ItemClick);

            // 
            // iImportEasyDGMLeica
            // 
            iImportEasyDGMLeica.Caption = "Leica-GSI";
            iImportEasyDGMLeica.Id = 172;
            iImportEasyDGMLeica.Name = "iImportEasyDGMLeica";
            iImportEasyDGMLeica.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.iImportEasyDGMLeica.ItemClick += new ItemClickEventHandler(this.iImportEasyDGMLeica_ItemClick);

            // 
            // barButtonItemExport
            // 
            barButtonItemExport.ButtonStyle = BarButtonStyle.DropDown;
            barButtonItemExport.Caption = "Export";
            barButtonItemExport.DropDownControl = popupMenu;
            barButtonItemExport.Id = 169;
            barButtonItemExport.Name = "barButtonItemExport";
            toolTipTitleItem47.Text = "Export";
            toolTipItem77.LeftIndent = 6;
            toolTipItem77.Text = "Exports";
            superToolTip47.Items.Add(toolTipTitleItem47);
            superToolTip47.Items.Add(toolTipItem77);
            barButtonItemExport.SuperTip = superToolTip47;

            // 
            // popupMenu
            // 
            this.popupMenu.ItemLinks.Add(this.iExportEasyDGMREBFile);
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Ribbon = this.ribbonControl;

            // 
            // iExportEasyDGMREBFile
            // 
            iExportEasyDGMREBFile.Caption = "Globus-REB (4.2)";
            iExportEasyDGMREBFile.Id = 173;
            iExportEasyDGMREBFile.Name = "iExportEasyDGMREBFile";
            iExportEasyDGMREBFile.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem48.Text = "Export für Globus-REB 4.2";
            toolTipItem78.LeftIndent = 6;
            toolTipItem78.Text = "Export Punkte nach CSV-File für Globus-REB 4.2";
            superToolTip48.Items.Add(toolTipTitleItem48);
            superToolTip48.Items.Add(toolTipItem78);
            iExportEasyDGMREBFile.SuperTip = superToolTip48;
            this.iExportEasyDGMREBFile.ItemClick += new ItemClickEventHandler(this.iExportEasyDGMREBFile_ItemClick);

            // 
            // dropDownBut_Punktkonstruktion
            // 
            dropDownBut_Punktkonstruktion.ActAsDropDown = true;
            dropDownBut_Punktkonstruktion.ButtonStyle = BarButtonStyle.DropDown;
            dropDownBut_Punktkonstruktion.Caption = "Konstruktion";
            dropDownBut_Punktkonstruktion.DropDownControl = dropDownPunktkonstruktionen;
            dropDownBut_Punktkonstruktion.Enabled = false;
            dropDownBut_Punktkonstruktion.Id = 175;
            dropDownBut_Punktkonstruktion.Name = "dropDownBut_Punktkonstruktion";
            dropDownBut_Punktkonstruktion.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem49.Text = "Konstruktion";
            toolTipItem79.LeftIndent = 6;
            toolTipItem79.Text = "Konstruktionstools";
            superToolTip49.Items.Add(toolTipTitleItem49);
            superToolTip49.Items.Add(toolTipItem79);
            dropDownBut_Punktkonstruktion.SuperTip = superToolTip49;

            // 
            // dropDownPunktkonstruktionen
            // 
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionFrei);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionAbsolut);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionRelativ);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionPolar);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionenKleinpunkt);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionenLotfusspunkt);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionPolarNeigungHoehe);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iKonstruktionPunktgruppen);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionBogenschnitt);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionSchnittpunkt);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionPunktInEbene);
            this.dropDownPunktkonstruktionen.ItemLinks.Add(this.iPunktkonstruktionFlaechenschwerpunkt);
            this.dropDownPunktkonstruktionen.Name = "dropDownPunktkonstruktionen";
            this.dropDownPunktkonstruktionen.Ribbon = this.ribbonControl;

            // 
            // iPunktkonstruktionFrei
            // 
            iPunktkonstruktionFrei.Caption = "Frei";
            iPunktkonstruktionFrei.Id = 232;
            iPunktkonstruktionFrei.Name = "iPunktkonstruktionFrei";
            this.iPunktkonstruktionFrei.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionFrei_ItemClick);

            // 
            // iPunktkonstruktionAbsolut
            // 
            iPunktkonstruktionAbsolut.Caption = "Absolut";
            iPunktkonstruktionAbsolut.Id = 233;
            iPunktkonstruktionAbsolut.Name = "iPunktkonstruktionAbsolut";
            this.iPunktkonstruktionAbsolut.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionAbsolut_ItemClick);

            // 
            // iPunktkonstruktionRelativ
            // 
            iPunktkonstruktionRelativ.Caption = "Relativ";
            iPunktkonstruktionRelativ.Id = 234;
            iPunktkonstruktionRelativ.Name = "iPunktkonstruktionRelativ";
            this.iPunktkonstruktionRelativ.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionRelativ_ItemClick);

            // 
            // iPunktkonstruktionPolar
            // 
            iPunktkonstruktionPolar.Caption = "Polar";
            iPunktkonstruktionPolar.Id = 235;
            iPunktkonstruktionPolar.Name = "iPunktkonstruktionPolar";
            this.iPunktkonstruktionPolar.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionPolar_ItemClick);

            // 
            // iPunktkonstruktionenKleinpunkt
            // 
            iPunktkonstruktionenKleinpunkt.Caption = "Kleinpunkt";
            iPunktkonstruktionenKleinpunkt.Id = 236;
            iPunktkonstruktionenKleinpunkt.Name = "iPunktkonstruktionenKleinpunkt";
            this.iPunktkonstruktionenKleinpunkt.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionenKleinpunkt_ItemClick);

            // 
            // iPunktkonstruktionenLotfusspunkt
            // 
            iPunktkonstruktionenLotfusspunkt.Caption = "Lotfusspunkt";
            iPunktkonstruktionenLotfusspunkt.Id = 237;
            iPunktkonstruktionenLotfusspunkt.Name = "iPunktkonstruktionenLotfusspunkt";
            this.iPunktkonstruktionenLotfusspunkt.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionenLotfusspunkt_ItemClick);

            // 
            // iPunktkonstruktionPolarNeigungHoehe
            // 
            iPunktkonstruktionPolarNeigungHoehe.Caption = "PolarNeigungHoehe";
            iPunktkonstruktionPolarNeigungHoehe.Id = 238;
            iPunktkonstruktionPolarNeigungHoehe.Name = "iPunktkonstruktionPolarNeigungHoehe";
            this.iPunktkonstruktionPolarNeigungHoehe.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionPolarNeigungHoehe_ItemClick);

            // 
            // iKonstruktionPunktgruppen
            // 
            iKonstruktionPunktgruppen.Caption = "Punktgruppen";
            iKonstruktionPunktgruppen.Id = 240;
            iKonstruktionPunktgruppen.Name = "iKonstruktionPunktgruppen";
            this.iKonstruktionPunktgruppen.ItemClick += new ItemClickEventHandler(this.iKonstruktionPunktgruppen_ItemClick);

            // 
            // iPunktkonstruktionBogenschnitt
            // 
            iPunktkonstruktionBogenschnitt.Caption = "Bogenschnitt";
            iPunktkonstruktionBogenschnitt.Id = 241;
            iPunktkonstruktionBogenschnitt.Name = "iPunktkonstruktionBogenschnitt";
            this.iPunktkonstruktionBogenschnitt.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionBogenschnitt_ItemClick);

            // 
            // iPunktkonstruktionSchnittpunkt
            // 
            iPunktkonstruktionSchnittpunkt.Caption = "Schnittpunkt";
            iPunktkonstruktionSchnittpunkt.Id = 239;
            iPunktkonstruktionSchnittpunkt.Name = "iPunktkonstruktionSchnittpunkt";
            this.iPunktkonstruktionSchnittpunkt.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionSchnittpunkt_ItemClick);

            // 
            // iPunktkonstruktionPunktInEbene
            // 
            iPunktkonstruktionPunktInEbene.Caption = "Punkt in Ebene";
            iPunktkonstruktionPunktInEbene.Id = 242;
            iPunktkonstruktionPunktInEbene.Name = "iPunktkonstruktionPunktInEbene";
            this.iPunktkonstruktionPunktInEbene.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionPunktInEbene_ItemClick);

            // 
            // iPunktkonstruktionFlaechenschwerpunkt
            // 
            iPunktkonstruktionFlaechenschwerpunkt.Caption = "Flächenschwerpunkt";
            iPunktkonstruktionFlaechenschwerpunkt.Id = 243;
            iPunktkonstruktionFlaechenschwerpunkt.Name = "iPunktkonstruktionFlaechenschwerpunkt";
            this.iPunktkonstruktionFlaechenschwerpunkt.ItemClick += new ItemClickEventHandler(this.iPunktkonstruktionFlaechenschwerpunkt_ItemClick);

            // 
            // barButtonItem_IMPORT_LANDXML
            // 
            barButtonItem_IMPORT_LANDXML.Caption = "LandXML";
            barButtonItem_IMPORT_LANDXML.Id = 177;
            barButtonItem_IMPORT_LANDXML.Name = "barButtonItem_IMPORT_LANDXML";
            barButtonItem_IMPORT_LANDXML.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItem_IMPORT_LANDXML.ItemClick += new ItemClickEventHandler(this.barButtonItem_IMPORT_LANDXML_ItemClick);

            // 
            // barButtonItem_3DBruchkante
            // 
            barButtonItem_3DBruchkante.Caption = "3DFace/Polyline importieren";
            barButtonItem_3DBruchkante.Id = 178;
            barButtonItem_3DBruchkante.Name = "barButtonItem_3DBruchkante";
            barButtonItem_3DBruchkante.RibbonStyle = RibbonItemStyles.SmallWithText;
            toolTipTitleItem50.Text = "CAD-Import";
            toolTipItem80.LeftIndent = 6;
            toolTipItem80.Text = "Importiert 3DFace/3DMesh/3DPolyline nach EasyDgm.";
            superToolTip50.Items.Add(toolTipTitleItem50);
            superToolTip50.Items.Add(toolTipItem80);
            barButtonItem_3DBruchkante.SuperTip = superToolTip50;
            this.barButtonItem_3DBruchkante.ItemClick += new ItemClickEventHandler(this.barButtonItem_3DBruchkante_ItemClick);

            // 
            // barButtonItem_VolumeNewCreate
            // 
            barButtonItem_VolumeNewCreate.Caption = "Löcher im REB schließen";
            barButtonItem_VolumeNewCreate.Id = 179;
            barButtonItem_VolumeNewCreate.Name = "barButtonItem_VolumeNewCreate";
            barButtonItem_VolumeNewCreate.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem51.Text = "Volumenberechnung CUT/FILL";
            toolTipItem81.LeftIndent = 6;
            toolTipItem81.Text = resources.GetString("toolTipItem81.Text");
            superToolTip51.Items.Add(toolTipTitleItem51);
            superToolTip51.Items.Add(toolTipItem81);
            barButtonItem_VolumeNewCreate.SuperTip = superToolTip51;
            this.barButtonItem_VolumeNewCreate.ItemClick += new ItemClickEventHandler(this.barButtonItem_VolumeNewCreate_ItemClick);

            // 
            // iNullpunkteEntfernen
            // 
            iNullpunkteEntfernen.Caption = "Nullpunkte entfernen";
            iNullpunkteEntfernen.Id = 180;
            iNullpunkteEntfernen.Name = "iNullpunkteEntfernen";
            iNullpunkteEntfernen.RibbonStyle = RibbonItemStyles.SmallWithText;
            toolTipTitleItem52.Text = "Nullpunkte entfernen";
            toolTipItem82.LeftIndent = 6;
            toolTipItem82.Text = "Punkte mit Nullkoordinaten werden entfernt.";
            superToolTip52.Items.Add(toolTipTitleItem52);
            superToolTip52.Items.Add(toolTipItem82);
            iNullpunkteEntfernen.SuperTip = superToolTip52;
            this.iNullpunkteEntfernen.ItemClick += new ItemClickEventHandler(this.iNullpunkteEntfernen_ItemClick);

            // 
            // barButtonItemUntersuchungsFeldBearbeiten
            // 
            barButtonItemUntersuchungsFeldBearbeiten.Caption = "Gewonnenfeld bearbeiten";
            barButtonItemUntersuchungsFeldBearbeiten.Id = 182;
            barButtonItemUntersuchungsFeldBearbeiten.Name = "barButtonItemUntersuchungsFeldBearbeiten";
            toolTipTitleItem53.Text = "Untersuchungsfeld bearbeiten";
            toolTipItem83.LeftIndent = 6;
            toolTipItem83.Text = "Untersuchungsfeld bearbeiten";
            superToolTip53.Items.Add(toolTipTitleItem53);
            superToolTip53.Items.Add(toolTipItem83);
            barButtonItemUntersuchungsFeldBearbeiten.SuperTip = superToolTip53;
            this.barButtonItemUntersuchungsFeldBearbeiten.ItemClick += new ItemClickEventHandler(this.barButtonItemUntersuchungsFeldBearbeiten_ItemClick);

            // 
            // barButtonItemHomogenbereicheErzeugen
            // 
            barButtonItemHomogenbereicheErzeugen.Caption = "Homogene Bereiche erzeugen";
            barButtonItemHomogenbereicheErzeugen.Id = 183;
            barButtonItemHomogenbereicheErzeugen.Name = "barButtonItemHomogenbereicheErzeugen";
            toolTipTitleItem54.Text = "Homogene Bereiche erzeugen";
            toolTipItem84.LeftIndent = 6;
            toolTipItem84.Text = "Homogene Bereiche aus den Untersuchungsfeldern erzeugen.";
            superToolTip54.Items.Add(toolTipTitleItem54);
            superToolTip54.Items.Add(toolTipItem84);
            barButtonItemHomogenbereicheErzeugen.SuperTip = superToolTip54;
        }
    }
}
