namespace lorsaTra
{
    partial class xRibbonEasyAM_Achsen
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

        #region Windows-Formular-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem11 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem12 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem13 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem14 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem15 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem16 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem17 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem18 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem19 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem20 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem21 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem22 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem23 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem24 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem25 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem26 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem27 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem28 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem29 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem29 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem29 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem30 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem30 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem31 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem31 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem31 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem32 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem32 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem33 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem33 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem33 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem34 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem34 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem35 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem35 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem35 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem36 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem36 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem36 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem37 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem37 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem37 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem38 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem38 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem38 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem39 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem39 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem39 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem41 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem41 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem42 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem44 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iAchseAnlegenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iAchseBearbeitenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iAchsenLöschenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iAchsParalleleAM = new DevExpress.XtraBars.BarButtonItem();
            this.iAchseDruckenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iAlleAchsenDruckenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iBreitenEasyQPAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenAchsschnittAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenAchskleinpunkteAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenRegelquerschnittAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenStationsgruppierungAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenDynamischeAchseingabeAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenStationsgruppierungAnlegenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenRegelquerschnittAnlegenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenBerechnungsstationenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenKurvenbandAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenStationsgruppierungLöschenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenRegelquerschnittLöschenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenRegelquerschnittÖffnenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenGradienteAnlegenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenGradienteVerwaltenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenGradienteLöschenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenGradienteÖffnenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionen3DSpurbreitenAnlegenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionen3DSpurbreitenVerwaltenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionen3DSpurbreitenLoeschenAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenHilfeAM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportDGMToQP = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemQPToDGM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVorlageLaden = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAchsgruppeAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAchsgruppeUmbenennen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAchsgruppeLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iAchseAus3DLinie = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportOkstra = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeckenbuch = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonNewSlope = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonEditSlope = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeleteSlope = new DevExpress.XtraBars.BarButtonItem();
            this.But3DFlag = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemProlongation = new DevExpress.XtraBars.BarButtonItem();
            this.AMribbonPageAchsenStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupAchsgruppen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAchsenStartAchsen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAMDGMExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.AMribbonPageAchsen = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupAchsenAchsen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAchsenFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupStationsgruppierung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSpurbreiten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSlope = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.AMribbonPage3DFunctions = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupRegelquerschnitte = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupGradienten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.PavementGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ModelGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageBeta = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Red;
            // 
            // 
            // 
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(42, 46, 42, 46);
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iAchseAnlegenAM,
            this.iAchseBearbeitenAM,
            this.iAchsenLöschenAM,
            this.iAchsParalleleAM,
            this.iAchseDruckenAM,
            this.iAlleAchsenDruckenAM,
            this.iBreitenEasyQPAM,
            this.iFunktionenAchsschnittAM,
            this.iFunktionenAchskleinpunkteAM,
            this.iFunktionenRegelquerschnittAM,
            this.iFunktionenStationsgruppierungAM,
            this.iFunktionenDynamischeAchseingabeAM,
            this.iFunktionenStationsgruppierungAnlegenAM,
            this.iFunktionenRegelquerschnittAnlegenAM,
            this.iFunktionenBerechnungsstationenAM,
            this.iFunktionenKurvenbandAM,
            this.iFunktionenStationsgruppierungLöschenAM,
            this.iFunktionenRegelquerschnittLöschenAM,
            this.iFunktionenRegelquerschnittÖffnenAM,
            this.iFunktionenGradienteAnlegenAM,
            this.iFunktionenGradienteVerwaltenAM,
            this.iFunktionenGradienteLöschenAM,
            this.iFunktionenGradienteÖffnenAM,
            this.iFunktionen3DSpurbreitenAnlegenAM,
            this.iFunktionen3DSpurbreitenVerwaltenAM,
            this.iFunktionen3DSpurbreitenLoeschenAM,
            this.iFunktionenHilfeAM,
            this.barButtonItemExportDGMToQP,
            this.barButtonItemQPToDGM,
            this.barButtonItemVorlageLaden,
            this.barButtonItemAchsgruppeAnlegen,
            this.barButtonItemAchsgruppeUmbenennen,
            this.barButtonItemAchsgruppeLoeschen,
            this.iAchseAus3DLinie,
            this.barButtonItemExportOkstra,
            this.barButtonItemDeckenbuch,
            this.barButtonNewSlope,
            this.barButtonEditSlope,
            this.barButtonDeleteSlope,
            this.But3DFlag,
            this.barButtonItemProlongation});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ribbonControl.MaxItemId = 47;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsMenuMinWidth = 465;
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.AMribbonPageAchsenStart,
            this.AMribbonPageAchsen,
            this.AMribbonPage3DFunctions,
            this.ribbonPageBeta});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office365;
            this.ribbonControl.Size = new System.Drawing.Size(1938, 150);
            this.ribbonControl.Click += new System.EventHandler(this.ribbonControl_Click);
            // 
            // iAchseAnlegenAM
            // 
            this.iAchseAnlegenAM.Caption = "Hinzufügen";
            this.iAchseAnlegenAM.Id = 1;
            this.iAchseAnlegenAM.ImageOptions.LargeImageIndex = 17;
            this.iAchseAnlegenAM.Name = "iAchseAnlegenAM";
            this.iAchseAnlegenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem11.Text = "Hinzufügen-Hilfe";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Anlegen einer neuen Achse";
            superToolTip3.Items.Add(toolTipTitleItem11);
            superToolTip3.Items.Add(toolTipSeparatorItem11);
            superToolTip3.Items.Add(toolTipItem11);
            this.iAchseAnlegenAM.SuperTip = superToolTip3;
            this.iAchseAnlegenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAchseAnlegenAM_ItemClick);
            // 
            // iAchseBearbeitenAM
            // 
            this.iAchseBearbeitenAM.Caption = "Bearbeiten";
            this.iAchseBearbeitenAM.Enabled = false;
            this.iAchseBearbeitenAM.Id = 2;
            this.iAchseBearbeitenAM.ImageOptions.LargeImageIndex = 16;
            this.iAchseBearbeitenAM.Name = "iAchseBearbeitenAM";
            this.iAchseBearbeitenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem12.Text = "Bearbeiten-Hilfe";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Bearbeiten der selektierten Achse";
            superToolTip4.Items.Add(toolTipTitleItem12);
            superToolTip4.Items.Add(toolTipSeparatorItem12);
            superToolTip4.Items.Add(toolTipItem12);
            this.iAchseBearbeitenAM.SuperTip = superToolTip4;
            this.iAchseBearbeitenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAchseBearbeitenAM_ItemClick);
            // 
            // iAchsenLöschenAM
            // 
            this.iAchsenLöschenAM.Caption = "Löschen";
            this.iAchsenLöschenAM.Enabled = false;
            this.iAchsenLöschenAM.Id = 3;
            this.iAchsenLöschenAM.ImageOptions.LargeImageIndex = 20;
            this.iAchsenLöschenAM.Name = "iAchsenLöschenAM";
            this.iAchsenLöschenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem13.Text = "Löschen-Hilfe";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Löschen der selektierten Achsen";
            superToolTip5.Items.Add(toolTipTitleItem13);
            superToolTip5.Items.Add(toolTipSeparatorItem13);
            superToolTip5.Items.Add(toolTipItem13);
            this.iAchsenLöschenAM.SuperTip = superToolTip5;
            this.iAchsenLöschenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAchsenLöschenAM_ItemClick);
            // 
            // iAchsParalleleAM
            // 
            this.iAchsParalleleAM.Caption = "Achse parallele";
            this.iAchsParalleleAM.Enabled = false;
            this.iAchsParalleleAM.Id = 4;
            this.iAchsParalleleAM.Name = "iAchsParalleleAM";
            toolTipTitleItem14.Text = "Achse parallele";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Anlegen einer parallelen Achse der selektierten Achse";
            superToolTip6.Items.Add(toolTipTitleItem14);
            superToolTip6.Items.Add(toolTipSeparatorItem14);
            superToolTip6.Items.Add(toolTipItem14);
            this.iAchsParalleleAM.SuperTip = superToolTip6;
            this.iAchsParalleleAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAchsParalleleAM_ItemClick);
            // 
            // iAchseDruckenAM
            // 
            this.iAchseDruckenAM.Caption = "Achse drucken";
            this.iAchseDruckenAM.Enabled = false;
            this.iAchseDruckenAM.Id = 5;
            this.iAchseDruckenAM.Name = "iAchseDruckenAM";
            this.iAchseDruckenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem15.Text = "Achse drucken";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Druck eines Achsprotokolls der selektierten Achse";
            superToolTip7.Items.Add(toolTipTitleItem15);
            superToolTip7.Items.Add(toolTipSeparatorItem15);
            superToolTip7.Items.Add(toolTipItem15);
            this.iAchseDruckenAM.SuperTip = superToolTip7;
            this.iAchseDruckenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAchseDruckenAM_ItemClick);
            // 
            // iAlleAchsenDruckenAM
            // 
            this.iAlleAchsenDruckenAM.Caption = "Alle Achsen drucken";
            this.iAlleAchsenDruckenAM.Enabled = false;
            this.iAlleAchsenDruckenAM.Id = 6;
            this.iAlleAchsenDruckenAM.Name = "iAlleAchsenDruckenAM";
            this.iAlleAchsenDruckenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem16.Text = "Alle Achsen drucken";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Druck eines Achsprotokoll zu allen Achsen des Projekts";
            superToolTip8.Items.Add(toolTipTitleItem16);
            superToolTip8.Items.Add(toolTipSeparatorItem16);
            superToolTip8.Items.Add(toolTipItem16);
            this.iAlleAchsenDruckenAM.SuperTip = superToolTip8;
            this.iAlleAchsenDruckenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAlleAchsenDruckenAM_ItemClick);
            // 
            // iBreitenEasyQPAM
            // 
            this.iBreitenEasyQPAM.Caption = "Einbau auf Achse";
            this.iBreitenEasyQPAM.Enabled = false;
            this.iBreitenEasyQPAM.Id = 7;
            this.iBreitenEasyQPAM.Name = "iBreitenEasyQPAM";
            toolTipTitleItem17.Text = "Breiten im QP";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Einzeichnen in den QP der selektierten Achse";
            superToolTip9.Items.Add(toolTipTitleItem17);
            superToolTip9.Items.Add(toolTipSeparatorItem17);
            superToolTip9.Items.Add(toolTipItem17);
            this.iBreitenEasyQPAM.SuperTip = superToolTip9;
            this.iBreitenEasyQPAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBreitenEasyQPAM_ItemClick);
            // 
            // iFunktionenAchsschnittAM
            // 
            this.iFunktionenAchsschnittAM.Caption = "Achsenschnitt";
            this.iFunktionenAchsschnittAM.Enabled = false;
            this.iFunktionenAchsschnittAM.Id = 8;
            this.iFunktionenAchsschnittAM.Name = "iFunktionenAchsschnittAM";
            this.iFunktionenAchsschnittAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem18.Text = "Achsenschnitt";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = "Erstellen einer neuen Achse aus einer Schnittstelle der bestehenden Achsen";
            superToolTip10.Items.Add(toolTipTitleItem18);
            superToolTip10.Items.Add(toolTipSeparatorItem18);
            superToolTip10.Items.Add(toolTipItem18);
            this.iFunktionenAchsschnittAM.SuperTip = superToolTip10;
            this.iFunktionenAchsschnittAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenAchsschnittAM_ItemClick);
            // 
            // iFunktionenAchskleinpunkteAM
            // 
            this.iFunktionenAchskleinpunkteAM.Caption = "Kleinpunkte";
            this.iFunktionenAchskleinpunkteAM.Enabled = false;
            this.iFunktionenAchskleinpunkteAM.Id = 9;
            this.iFunktionenAchskleinpunkteAM.Name = "iFunktionenAchskleinpunkteAM";
            this.iFunktionenAchskleinpunkteAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem19.Text = "Kleinpunkte";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Erstellen Kleinpunkte der selektierten Achse";
            superToolTip11.Items.Add(toolTipTitleItem19);
            superToolTip11.Items.Add(toolTipSeparatorItem19);
            superToolTip11.Items.Add(toolTipItem19);
            this.iFunktionenAchskleinpunkteAM.SuperTip = superToolTip11;
            this.iFunktionenAchskleinpunkteAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenAchskleinpunkteAM_ItemClick);
            // 
            // iFunktionenRegelquerschnittAM
            // 
            this.iFunktionenRegelquerschnittAM.Caption = "Profilkörper verwalten";
            this.iFunktionenRegelquerschnittAM.Enabled = false;
            this.iFunktionenRegelquerschnittAM.Id = 10;
            this.iFunktionenRegelquerschnittAM.Name = "iFunktionenRegelquerschnittAM";
            this.iFunktionenRegelquerschnittAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem20.Text = "Regelquerschnitt";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "Verwalten von Profilen";
            superToolTip12.Items.Add(toolTipTitleItem20);
            superToolTip12.Items.Add(toolTipSeparatorItem20);
            superToolTip12.Items.Add(toolTipItem20);
            this.iFunktionenRegelquerschnittAM.SuperTip = superToolTip12;
            this.iFunktionenRegelquerschnittAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenRegelquerschnittAM_ItemClick);
            // 
            // iFunktionenStationsgruppierungAM
            // 
            this.iFunktionenStationsgruppierungAM.Caption = "Stationsgruppierung verwalten";
            this.iFunktionenStationsgruppierungAM.Enabled = false;
            this.iFunktionenStationsgruppierungAM.Id = 11;
            this.iFunktionenStationsgruppierungAM.Name = "iFunktionenStationsgruppierungAM";
            this.iFunktionenStationsgruppierungAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenStationsgruppierungAM_ItemClick);
            // 
            // iFunktionenDynamischeAchseingabeAM
            // 
            this.iFunktionenDynamischeAchseingabeAM.Caption = "Achse erstellen";
            this.iFunktionenDynamischeAchseingabeAM.Id = 12;
            this.iFunktionenDynamischeAchseingabeAM.ImageOptions.LargeImageIndex = 19;
            this.iFunktionenDynamischeAchseingabeAM.Name = "iFunktionenDynamischeAchseingabeAM";
            this.iFunktionenDynamischeAchseingabeAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem21.Text = "Achse erstellen";
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = "Erstellen einer Achse (mit dynamischer Eingabe)";
            superToolTip13.Items.Add(toolTipTitleItem21);
            superToolTip13.Items.Add(toolTipSeparatorItem21);
            superToolTip13.Items.Add(toolTipItem21);
            this.iFunktionenDynamischeAchseingabeAM.SuperTip = superToolTip13;
            this.iFunktionenDynamischeAchseingabeAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenDynamischeAchseingabeAM_ItemClick);
            // 
            // iFunktionenStationsgruppierungAnlegenAM
            // 
            this.iFunktionenStationsgruppierungAnlegenAM.Caption = "Anlegen";
            this.iFunktionenStationsgruppierungAnlegenAM.Enabled = false;
            this.iFunktionenStationsgruppierungAnlegenAM.Id = 13;
            this.iFunktionenStationsgruppierungAnlegenAM.Name = "iFunktionenStationsgruppierungAnlegenAM";
            this.iFunktionenStationsgruppierungAnlegenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenStationsgruppierungAnlegenAM_ItemClick);
            // 
            // iFunktionenRegelquerschnittAnlegenAM
            // 
            this.iFunktionenRegelquerschnittAnlegenAM.Caption = "Hinzufügen";
            this.iFunktionenRegelquerschnittAnlegenAM.Enabled = false;
            this.iFunktionenRegelquerschnittAnlegenAM.Id = 14;
            this.iFunktionenRegelquerschnittAnlegenAM.Name = "iFunktionenRegelquerschnittAnlegenAM";
            this.iFunktionenRegelquerschnittAnlegenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem22.Text = "Hinzufügen";
            toolTipItem22.LeftIndent = 6;
            toolTipItem22.Text = "Verwalten eines neuen Profilkörpers";
            superToolTip14.Items.Add(toolTipTitleItem22);
            superToolTip14.Items.Add(toolTipSeparatorItem22);
            superToolTip14.Items.Add(toolTipItem22);
            this.iFunktionenRegelquerschnittAnlegenAM.SuperTip = superToolTip14;
            this.iFunktionenRegelquerschnittAnlegenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenRegelquerschnittAnlegenAM_ItemClick);
            // 
            // iFunktionenBerechnungsstationenAM
            // 
            this.iFunktionenBerechnungsstationenAM.Caption = "3D Daten";
            this.iFunktionenBerechnungsstationenAM.Enabled = false;
            this.iFunktionenBerechnungsstationenAM.Id = 16;
            this.iFunktionenBerechnungsstationenAM.Name = "iFunktionenBerechnungsstationenAM";
            toolTipTitleItem23.Text = "3D Daten";
            toolTipItem23.LeftIndent = 6;
            toolTipItem23.Text = "Manuelles Eintragen von Stationen für eine selektierte Achse";
            superToolTip15.Items.Add(toolTipTitleItem23);
            superToolTip15.Items.Add(toolTipSeparatorItem23);
            superToolTip15.Items.Add(toolTipItem23);
            this.iFunktionenBerechnungsstationenAM.SuperTip = superToolTip15;
            this.iFunktionenBerechnungsstationenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenBerechnungsstationenAM_ItemClick);
            // 
            // iFunktionenKurvenbandAM
            // 
            this.iFunktionenKurvenbandAM.Caption = "Kurvenband";
            this.iFunktionenKurvenbandAM.Enabled = false;
            this.iFunktionenKurvenbandAM.Id = 17;
            this.iFunktionenKurvenbandAM.Name = "iFunktionenKurvenbandAM";
            toolTipTitleItem24.Text = "Kurvenband";
            toolTipItem24.LeftIndent = 6;
            toolTipItem24.Text = "Erstellen von Kurvenänderungen der selektierten Achse";
            superToolTip16.Items.Add(toolTipTitleItem24);
            superToolTip16.Items.Add(toolTipSeparatorItem24);
            superToolTip16.Items.Add(toolTipItem24);
            this.iFunktionenKurvenbandAM.SuperTip = superToolTip16;
            this.iFunktionenKurvenbandAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenKurvenbandAM_ItemClick);
            // 
            // iFunktionenStationsgruppierungLöschenAM
            // 
            this.iFunktionenStationsgruppierungLöschenAM.Caption = "Löschen";
            this.iFunktionenStationsgruppierungLöschenAM.Enabled = false;
            this.iFunktionenStationsgruppierungLöschenAM.Id = 18;
            this.iFunktionenStationsgruppierungLöschenAM.Name = "iFunktionenStationsgruppierungLöschenAM";
            this.iFunktionenStationsgruppierungLöschenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenStationsgruppierungLöschenAM_ItemClick);
            // 
            // iFunktionenRegelquerschnittLöschenAM
            // 
            this.iFunktionenRegelquerschnittLöschenAM.Caption = "Löschen";
            this.iFunktionenRegelquerschnittLöschenAM.Enabled = false;
            this.iFunktionenRegelquerschnittLöschenAM.Id = 19;
            this.iFunktionenRegelquerschnittLöschenAM.Name = "iFunktionenRegelquerschnittLöschenAM";
            this.iFunktionenRegelquerschnittLöschenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem25.Text = "Löschen";
            toolTipItem25.LeftIndent = 6;
            toolTipItem25.Text = "Löschen eines Profilkörpers";
            superToolTip17.Items.Add(toolTipTitleItem25);
            superToolTip17.Items.Add(toolTipSeparatorItem25);
            superToolTip17.Items.Add(toolTipItem25);
            this.iFunktionenRegelquerschnittLöschenAM.SuperTip = superToolTip17;
            this.iFunktionenRegelquerschnittLöschenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenRegelquerschnittLöschenAM_ItemClick);
            // 
            // iFunktionenRegelquerschnittÖffnenAM
            // 
            this.iFunktionenRegelquerschnittÖffnenAM.Caption = "Bearbeiten";
            this.iFunktionenRegelquerschnittÖffnenAM.Enabled = false;
            this.iFunktionenRegelquerschnittÖffnenAM.Id = 20;
            this.iFunktionenRegelquerschnittÖffnenAM.Name = "iFunktionenRegelquerschnittÖffnenAM";
            this.iFunktionenRegelquerschnittÖffnenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem26.Text = "Bearbeiten";
            toolTipItem26.LeftIndent = 6;
            toolTipItem26.Text = "Bearbeiten eines Profilkörpers";
            superToolTip18.Items.Add(toolTipTitleItem26);
            superToolTip18.Items.Add(toolTipSeparatorItem26);
            superToolTip18.Items.Add(toolTipItem26);
            this.iFunktionenRegelquerschnittÖffnenAM.SuperTip = superToolTip18;
            this.iFunktionenRegelquerschnittÖffnenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenRegelquerschnittÖffnenAM_ItemClick);
            // 
            // iFunktionenGradienteAnlegenAM
            // 
            this.iFunktionenGradienteAnlegenAM.Caption = "Hinzufügen";
            this.iFunktionenGradienteAnlegenAM.Enabled = false;
            this.iFunktionenGradienteAnlegenAM.Id = 22;
            this.iFunktionenGradienteAnlegenAM.Name = "iFunktionenGradienteAnlegenAM";
            this.iFunktionenGradienteAnlegenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem27.Text = "Hinzufügen-Hilfe";
            toolTipItem27.LeftIndent = 6;
            toolTipItem27.Text = "Anlegen und bearbeiten einer neuen Geländequerneigung";
            superToolTip19.Items.Add(toolTipTitleItem27);
            superToolTip19.Items.Add(toolTipSeparatorItem27);
            superToolTip19.Items.Add(toolTipItem27);
            this.iFunktionenGradienteAnlegenAM.SuperTip = superToolTip19;
            this.iFunktionenGradienteAnlegenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenGradienteAnlegenAM_ItemClick);
            // 
            // iFunktionenGradienteVerwaltenAM
            // 
            this.iFunktionenGradienteVerwaltenAM.Caption = "Bearbeiten";
            this.iFunktionenGradienteVerwaltenAM.Enabled = false;
            this.iFunktionenGradienteVerwaltenAM.Id = 23;
            this.iFunktionenGradienteVerwaltenAM.Name = "iFunktionenGradienteVerwaltenAM";
            this.iFunktionenGradienteVerwaltenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem28.Text = "Bearbeiten-Hilfe";
            toolTipItem28.LeftIndent = 6;
            toolTipItem28.Text = "Bearbeiten einer bestehenden Geländequerneigung";
            superToolTip20.Items.Add(toolTipTitleItem28);
            superToolTip20.Items.Add(toolTipSeparatorItem28);
            superToolTip20.Items.Add(toolTipItem28);
            this.iFunktionenGradienteVerwaltenAM.SuperTip = superToolTip20;
            this.iFunktionenGradienteVerwaltenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenGradienteVerwaltenAM_ItemClick);
            // 
            // iFunktionenGradienteLöschenAM
            // 
            this.iFunktionenGradienteLöschenAM.Caption = "Löschen";
            this.iFunktionenGradienteLöschenAM.Enabled = false;
            this.iFunktionenGradienteLöschenAM.Id = 24;
            this.iFunktionenGradienteLöschenAM.Name = "iFunktionenGradienteLöschenAM";
            this.iFunktionenGradienteLöschenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem29.Text = "Löschen-Hilfe";
            toolTipItem29.LeftIndent = 6;
            toolTipItem29.Text = "Löschen einer vorhandenen Geländequerneigung";
            superToolTip21.Items.Add(toolTipTitleItem29);
            superToolTip21.Items.Add(toolTipSeparatorItem29);
            superToolTip21.Items.Add(toolTipItem29);
            this.iFunktionenGradienteLöschenAM.SuperTip = superToolTip21;
            this.iFunktionenGradienteLöschenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenGradienteLöschenAM_ItemClick);
            // 
            // iFunktionenGradienteÖffnenAM
            // 
            this.iFunktionenGradienteÖffnenAM.Caption = "Öffnen";
            this.iFunktionenGradienteÖffnenAM.Enabled = false;
            this.iFunktionenGradienteÖffnenAM.Id = 25;
            this.iFunktionenGradienteÖffnenAM.Name = "iFunktionenGradienteÖffnenAM";
            this.iFunktionenGradienteÖffnenAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iFunktionenGradienteÖffnenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenGradienteÖffnenAM_ItemClick);
            // 
            // iFunktionen3DSpurbreitenAnlegenAM
            // 
            this.iFunktionen3DSpurbreitenAnlegenAM.Caption = "Spurbreitenübergang anlegen";
            this.iFunktionen3DSpurbreitenAnlegenAM.Enabled = false;
            this.iFunktionen3DSpurbreitenAnlegenAM.Id = 26;
            this.iFunktionen3DSpurbreitenAnlegenAM.Name = "iFunktionen3DSpurbreitenAnlegenAM";
            toolTipTitleItem30.Text = "Spurbreitenübergang";
            toolTipItem30.LeftIndent = 6;
            toolTipItem30.Text = "Spurbreitenübergang anlegen";
            superToolTip22.Items.Add(toolTipTitleItem30);
            superToolTip22.Items.Add(toolTipSeparatorItem30);
            superToolTip22.Items.Add(toolTipItem30);
            this.iFunktionen3DSpurbreitenAnlegenAM.SuperTip = superToolTip22;
            this.iFunktionen3DSpurbreitenAnlegenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionen3DSpurbreitenAnlegenAM_ItemClick);
            // 
            // iFunktionen3DSpurbreitenVerwaltenAM
            // 
            this.iFunktionen3DSpurbreitenVerwaltenAM.Caption = "Spurbreitenübergang verwalten";
            this.iFunktionen3DSpurbreitenVerwaltenAM.Enabled = false;
            this.iFunktionen3DSpurbreitenVerwaltenAM.Id = 27;
            this.iFunktionen3DSpurbreitenVerwaltenAM.Name = "iFunktionen3DSpurbreitenVerwaltenAM";
            toolTipTitleItem31.Text = "Spurbreiten Verwalten";
            toolTipItem31.LeftIndent = 6;
            toolTipItem31.Text = "Verwalten Spurbreitenübergang";
            superToolTip23.Items.Add(toolTipTitleItem31);
            superToolTip23.Items.Add(toolTipSeparatorItem31);
            superToolTip23.Items.Add(toolTipItem31);
            this.iFunktionen3DSpurbreitenVerwaltenAM.SuperTip = superToolTip23;
            this.iFunktionen3DSpurbreitenVerwaltenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionen3DSpurbreitenVerwaltenAM_ItemClick);
            // 
            // iFunktionen3DSpurbreitenLoeschenAM
            // 
            this.iFunktionen3DSpurbreitenLoeschenAM.Caption = "Spurbreitenübergang Löschen";
            this.iFunktionen3DSpurbreitenLoeschenAM.Enabled = false;
            this.iFunktionen3DSpurbreitenLoeschenAM.Id = 28;
            this.iFunktionen3DSpurbreitenLoeschenAM.Name = "iFunktionen3DSpurbreitenLoeschenAM";
            toolTipTitleItem32.Text = "Spurbreitenübergang Löschen";
            toolTipItem32.LeftIndent = 6;
            toolTipItem32.Text = "Löschen einer \"Spurbreitenübergang\"";
            superToolTip24.Items.Add(toolTipTitleItem32);
            superToolTip24.Items.Add(toolTipSeparatorItem32);
            superToolTip24.Items.Add(toolTipItem32);
            this.iFunktionen3DSpurbreitenLoeschenAM.SuperTip = superToolTip24;
            this.iFunktionen3DSpurbreitenLoeschenAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionen3DSpurbreitenLoeschenAM_ItemClick);
            // 
            // iFunktionenHilfeAM
            // 
            this.iFunktionenHilfeAM.Id = 40;
            this.iFunktionenHilfeAM.Name = "iFunktionenHilfeAM";
            // 
            // barButtonItemExportDGMToQP
            // 
            this.barButtonItemExportDGMToQP.Caption = "DGM-Export";
            this.barButtonItemExportDGMToQP.Enabled = false;
            this.barButtonItemExportDGMToQP.Id = 30;
            this.barButtonItemExportDGMToQP.Name = "barButtonItemExportDGMToQP";
            this.barButtonItemExportDGMToQP.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem33.Text = "DGM-Export";
            toolTipItem33.LeftIndent = 6;
            toolTipItem33.Text = "Export der Horizonte des QP\'s in ein 3D-DGM";
            superToolTip25.Items.Add(toolTipTitleItem33);
            superToolTip25.Items.Add(toolTipSeparatorItem33);
            superToolTip25.Items.Add(toolTipItem33);
            this.barButtonItemExportDGMToQP.SuperTip = superToolTip25;
            this.barButtonItemExportDGMToQP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportDGMToQP_ItemClick);
            // 
            // barButtonItemQPToDGM
            // 
            this.barButtonItemQPToDGM.Caption = "DGM nach EasyQP";
            this.barButtonItemQPToDGM.Enabled = false;
            this.barButtonItemQPToDGM.Id = 31;
            this.barButtonItemQPToDGM.Name = "barButtonItemQPToDGM";
            this.barButtonItemQPToDGM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem34.Text = "DGM nach EasyQP";
            toolTipItem34.LeftIndent = 6;
            toolTipItem34.Text = "Darstellung der QP Horizonte in EasyQP";
            superToolTip26.Items.Add(toolTipTitleItem34);
            superToolTip26.Items.Add(toolTipSeparatorItem34);
            superToolTip26.Items.Add(toolTipItem34);
            this.barButtonItemQPToDGM.SuperTip = superToolTip26;
            this.barButtonItemQPToDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemQPToDGM_ItemClick);
            // 
            // barButtonItemVorlageLaden
            // 
            this.barButtonItemVorlageLaden.Caption = "Vorlage laden";
            this.barButtonItemVorlageLaden.Enabled = false;
            this.barButtonItemVorlageLaden.Id = 32;
            this.barButtonItemVorlageLaden.Name = "barButtonItemVorlageLaden";
            this.barButtonItemVorlageLaden.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem35.Text = "DGM";
            toolTipItem35.LeftIndent = 6;
            toolTipItem35.Text = "Vorlage aus externem Projekt übernehmen";
            superToolTip27.Items.Add(toolTipTitleItem35);
            superToolTip27.Items.Add(toolTipSeparatorItem35);
            superToolTip27.Items.Add(toolTipItem35);
            this.barButtonItemVorlageLaden.SuperTip = superToolTip27;
            this.barButtonItemVorlageLaden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVorlageLaden_ItemClick);
            // 
            // barButtonItemAchsgruppeAnlegen
            // 
            this.barButtonItemAchsgruppeAnlegen.Caption = "Hinzufügen";
            this.barButtonItemAchsgruppeAnlegen.Id = 35;
            this.barButtonItemAchsgruppeAnlegen.Name = "barButtonItemAchsgruppeAnlegen";
            this.barButtonItemAchsgruppeAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem36.Text = "Hinzufügen";
            toolTipItem36.LeftIndent = 6;
            toolTipItem36.Text = "Anlegen einer neuen Achsgruppe";
            superToolTip28.Items.Add(toolTipTitleItem36);
            superToolTip28.Items.Add(toolTipSeparatorItem36);
            superToolTip28.Items.Add(toolTipItem36);
            this.barButtonItemAchsgruppeAnlegen.SuperTip = superToolTip28;
            this.barButtonItemAchsgruppeAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAchsgruppeAnlegen_ItemClick);
            // 
            // barButtonItemAchsgruppeUmbenennen
            // 
            this.barButtonItemAchsgruppeUmbenennen.Caption = "Umbenennen";
            this.barButtonItemAchsgruppeUmbenennen.Enabled = false;
            this.barButtonItemAchsgruppeUmbenennen.Id = 36;
            this.barButtonItemAchsgruppeUmbenennen.Name = "barButtonItemAchsgruppeUmbenennen";
            this.barButtonItemAchsgruppeUmbenennen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem37.Text = "Umbenennen";
            toolTipItem37.LeftIndent = 6;
            toolTipItem37.Text = "Umbenennen einer selektierten Achsgruppe";
            superToolTip29.Items.Add(toolTipTitleItem37);
            superToolTip29.Items.Add(toolTipSeparatorItem37);
            superToolTip29.Items.Add(toolTipItem37);
            this.barButtonItemAchsgruppeUmbenennen.SuperTip = superToolTip29;
            this.barButtonItemAchsgruppeUmbenennen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAchsgruppeUmbenennen_ItemClick);
            // 
            // barButtonItemAchsgruppeLoeschen
            // 
            this.barButtonItemAchsgruppeLoeschen.Caption = "Löschen";
            this.barButtonItemAchsgruppeLoeschen.Enabled = false;
            this.barButtonItemAchsgruppeLoeschen.Id = 37;
            this.barButtonItemAchsgruppeLoeschen.Name = "barButtonItemAchsgruppeLoeschen";
            this.barButtonItemAchsgruppeLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            superToolTip30.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem38.Text = "Löschen";
            toolTipItem38.LeftIndent = 6;
            toolTipItem38.Text = "Löschen einer selektierten Achsgruppe";
            superToolTip30.Items.Add(toolTipTitleItem38);
            superToolTip30.Items.Add(toolTipSeparatorItem38);
            superToolTip30.Items.Add(toolTipItem38);
            this.barButtonItemAchsgruppeLoeschen.SuperTip = superToolTip30;
            this.barButtonItemAchsgruppeLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAchsgruppeLoeschen_ItemClick);
            // 
            // iAchseAus3DLinie
            // 
            this.iAchseAus3DLinie.Caption = "Achse aus 3D";
            this.iAchseAus3DLinie.Id = 38;
            this.iAchseAus3DLinie.Name = "iAchseAus3DLinie";
            this.iAchseAus3DLinie.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem39.Text = "Achse aus 3D";
            toolTipItem39.LeftIndent = 6;
            toolTipItem39.Text = "Achse aus 3D-Linie erstellen";
            superToolTip31.Items.Add(toolTipTitleItem39);
            superToolTip31.Items.Add(toolTipSeparatorItem39);
            superToolTip31.Items.Add(toolTipItem39);
            this.iAchseAus3DLinie.SuperTip = superToolTip31;
            this.iAchseAus3DLinie.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAchseAus3DLinie_ItemClick);
            // 
            // barButtonItemExportOkstra
            // 
            this.barButtonItemExportOkstra.Caption = "Okstra-Export";
            this.barButtonItemExportOkstra.Id = 39;
            this.barButtonItemExportOkstra.Name = "barButtonItemExportOkstra";
            this.barButtonItemExportOkstra.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemExportOkstra.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportOkstra_ItemClick);
            // 
            // barButtonItemDeckenbuch
            // 
            this.barButtonItemDeckenbuch.Caption = "Deckenbuch";
            this.barButtonItemDeckenbuch.Id = 41;
            this.barButtonItemDeckenbuch.Name = "barButtonItemDeckenbuch";
            this.barButtonItemDeckenbuch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemDeckenbuch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeckenbuch_ItemClick);
            // 
            // barButtonNewSlope
            // 
            this.barButtonNewSlope.Caption = "Neu";
            this.barButtonNewSlope.Id = 42;
            this.barButtonNewSlope.Name = "barButtonNewSlope";
            this.barButtonNewSlope.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddSlope_ItemClick);
            // 
            // barButtonEditSlope
            // 
            this.barButtonEditSlope.Caption = "Bearbeiten";
            this.barButtonEditSlope.Id = 43;
            this.barButtonEditSlope.Name = "barButtonEditSlope";
            this.barButtonEditSlope.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEditSlope_ItemClick);
            // 
            // barButtonDeleteSlope
            // 
            this.barButtonDeleteSlope.Caption = "Löschen";
            this.barButtonDeleteSlope.Id = 44;
            this.barButtonDeleteSlope.Name = "barButtonDeleteSlope";
            this.barButtonDeleteSlope.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDelSlope_ItemClick);
            // 
            // But3DFlag
            // 
            this.But3DFlag.Caption = "Flagge speichern";
            this.But3DFlag.Id = 45;
            this.But3DFlag.Name = "But3DFlag";
            this.But3DFlag.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem41.Text = "3D Flagge speichern";
            toolTipItem44.Text = "Die 3D Flagge in der Karte zusätzlich zur Achse in der Datenbank speichern";
            superToolTip36.Items.Add(toolTipTitleItem41);
            superToolTip36.Items.Add(toolTipSeparatorItem41);
            superToolTip36.Items.Add(toolTipItem44);
            this.But3DFlag.SuperTip = superToolTip36;
            this.But3DFlag.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.But3DFlag_ItemClick);
            // 
            // barButtonItemProlongation
            // 
            this.barButtonItemProlongation.Caption = "Achse verlängern";
            this.barButtonItemProlongation.Id = 46;
            this.barButtonItemProlongation.Name = "barButtonItemProlongation";
            this.barButtonItemProlongation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem42.Text = "Hier kann die aktuelle Achse oder Achsgruppe verlängert bzw. in eine Linie umgewandelt werden";
            superToolTip34.Items.Add(toolTipItem42);
            this.barButtonItemProlongation.SuperTip = superToolTip34;
            this.barButtonItemProlongation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemProlongation_ItemClick);
            // 
            // AMribbonPageAchsenStart
            // 
            this.AMribbonPageAchsenStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupAchsgruppen,
            this.ribbonPageGroupAchsenStartAchsen,
            this.ribbonPageGroupAMDGMExport});
            this.AMribbonPageAchsenStart.Name = "AMribbonPageAchsenStart";
            this.AMribbonPageAchsenStart.Text = "Start";
            // 
            // ribbonPageGroupAchsgruppen
            // 
            this.ribbonPageGroupAchsgruppen.ItemLinks.Add(this.barButtonItemAchsgruppeAnlegen);
            this.ribbonPageGroupAchsgruppen.ItemLinks.Add(this.barButtonItemAchsgruppeUmbenennen);
            this.ribbonPageGroupAchsgruppen.ItemLinks.Add(this.barButtonItemAchsgruppeLoeschen);
            this.ribbonPageGroupAchsgruppen.Name = "ribbonPageGroupAchsgruppen";
            this.ribbonPageGroupAchsgruppen.Text = "Achsgruppen";
            // 
            // ribbonPageGroupAchsenStartAchsen
            // 
            this.ribbonPageGroupAchsenStartAchsen.ItemLinks.Add(this.iAchseAnlegenAM);
            this.ribbonPageGroupAchsenStartAchsen.ItemLinks.Add(this.iFunktionenDynamischeAchseingabeAM);
            this.ribbonPageGroupAchsenStartAchsen.ItemLinks.Add(this.iAchseAus3DLinie);
            this.ribbonPageGroupAchsenStartAchsen.ItemLinks.Add(this.iAchsenLöschenAM);
            this.ribbonPageGroupAchsenStartAchsen.ItemLinks.Add(this.iFunktionenAchsschnittAM);
            this.ribbonPageGroupAchsenStartAchsen.ItemLinks.Add(this.iAlleAchsenDruckenAM);
            this.ribbonPageGroupAchsenStartAchsen.Name = "ribbonPageGroupAchsenStartAchsen";
            this.ribbonPageGroupAchsenStartAchsen.Text = "Achsen";
            // 
            // ribbonPageGroupAMDGMExport
            // 
            this.ribbonPageGroupAMDGMExport.ItemLinks.Add(this.barButtonItemExportDGMToQP);
            this.ribbonPageGroupAMDGMExport.ItemLinks.Add(this.barButtonItemQPToDGM);
            this.ribbonPageGroupAMDGMExport.Name = "ribbonPageGroupAMDGMExport";
            this.ribbonPageGroupAMDGMExport.Text = "DGM Export/Import";
            // 
            // AMribbonPageAchsen
            // 
            this.AMribbonPageAchsen.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupAchsenAchsen,
            this.ribbonPageGroupAchsenFunktionen,
            this.ribbonPageGroupStationsgruppierung,
            this.ribbonPageGroupSpurbreiten,
            this.ribbonPageGroupSlope});
            this.AMribbonPageAchsen.Name = "AMribbonPageAchsen";
            this.AMribbonPageAchsen.Text = "Achsen";
            // 
            // ribbonPageGroupAchsenAchsen
            // 
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.iAchseAnlegenAM);
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.iFunktionenDynamischeAchseingabeAM);
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.iAchseAus3DLinie);
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.iAchseBearbeitenAM);
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.iAchsenLöschenAM);
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.barButtonItemProlongation);
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.iAchseDruckenAM, true);
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.iAlleAchsenDruckenAM);
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.iAchsParalleleAM, true);
            this.ribbonPageGroupAchsenAchsen.ItemLinks.Add(this.iBreitenEasyQPAM);
            this.ribbonPageGroupAchsenAchsen.Name = "ribbonPageGroupAchsenAchsen";
            this.ribbonPageGroupAchsenAchsen.Text = "Achsen";
            // 
            // ribbonPageGroupAchsenFunktionen
            // 
            this.ribbonPageGroupAchsenFunktionen.ItemLinks.Add(this.iFunktionenAchskleinpunkteAM);
            this.ribbonPageGroupAchsenFunktionen.ItemLinks.Add(this.iFunktionenAchsschnittAM);
            this.ribbonPageGroupAchsenFunktionen.ItemLinks.Add(this.iFunktionenBerechnungsstationenAM, true);
            this.ribbonPageGroupAchsenFunktionen.ItemLinks.Add(this.iFunktionenKurvenbandAM);
            this.ribbonPageGroupAchsenFunktionen.Name = "ribbonPageGroupAchsenFunktionen";
            this.ribbonPageGroupAchsenFunktionen.Text = "Funktionen";
            // 
            // ribbonPageGroupStationsgruppierung
            // 
            this.ribbonPageGroupStationsgruppierung.AllowTextClipping = false;
            this.ribbonPageGroupStationsgruppierung.ItemLinks.Add(this.iFunktionenStationsgruppierungAnlegenAM);
            this.ribbonPageGroupStationsgruppierung.ItemLinks.Add(this.iFunktionenStationsgruppierungLöschenAM);
            this.ribbonPageGroupStationsgruppierung.Name = "ribbonPageGroupStationsgruppierung";
            this.ribbonPageGroupStationsgruppierung.Text = "Stationen";
            // 
            // ribbonPageGroupSpurbreiten
            // 
            this.ribbonPageGroupSpurbreiten.ItemLinks.Add(this.iFunktionen3DSpurbreitenAnlegenAM);
            this.ribbonPageGroupSpurbreiten.ItemLinks.Add(this.iFunktionen3DSpurbreitenVerwaltenAM);
            this.ribbonPageGroupSpurbreiten.ItemLinks.Add(this.iFunktionen3DSpurbreitenLoeschenAM);
            this.ribbonPageGroupSpurbreiten.Name = "ribbonPageGroupSpurbreiten";
            this.ribbonPageGroupSpurbreiten.Text = "Spurabweichung";
            // 
            // ribbonPageGroupSlope
            // 
            this.ribbonPageGroupSlope.AllowTextClipping = false;
            this.ribbonPageGroupSlope.ItemLinks.Add(this.barButtonNewSlope);
            this.ribbonPageGroupSlope.ItemLinks.Add(this.barButtonEditSlope);
            this.ribbonPageGroupSlope.ItemLinks.Add(this.barButtonDeleteSlope);
            this.ribbonPageGroupSlope.Name = "ribbonPageGroupSlope";
            this.ribbonPageGroupSlope.Text = "Kurvenverwindung";
            // 
            // AMribbonPage3DFunctions
            //  
            this.AMribbonPage3DFunctions.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupRegelquerschnitte,
            this.ribbonPageGroupGradienten,
            this.PavementGroup,
            this.ModelGroup});
            this.AMribbonPage3DFunctions.Name = "Oberbau Proj.";
            this.AMribbonPage3DFunctions.Text = "Oberbau Proj. / 3D";
            // 
            // ribbonPageGroupRegelquerschnitte
            //  
            this.ribbonPageGroupRegelquerschnitte.ItemLinks.Add(this.iFunktionenRegelquerschnittAnlegenAM);
            this.ribbonPageGroupRegelquerschnitte.ItemLinks.Add(this.iFunktionenRegelquerschnittAM);
            this.ribbonPageGroupRegelquerschnitte.ItemLinks.Add(this.iFunktionenRegelquerschnittLöschenAM, true);
            this.ribbonPageGroupRegelquerschnitte.ItemLinks.Add(this.iFunktionenRegelquerschnittÖffnenAM);
            this.ribbonPageGroupRegelquerschnitte.ItemLinks.Add(this.barButtonItemVorlageLaden);
            this.ribbonPageGroupRegelquerschnitte.Name = "ribbonPageGroupRegelquerschnitte";
            this.ribbonPageGroupRegelquerschnitte.Text = "Profilkörper";
            // 
            // ribbonPageGroupGradienten
            //  
            this.ribbonPageGroupGradienten.ItemLinks.Add(this.iFunktionenGradienteAnlegenAM);
            this.ribbonPageGroupGradienten.ItemLinks.Add(this.iFunktionenGradienteVerwaltenAM);
            this.ribbonPageGroupGradienten.ItemLinks.Add(this.iFunktionenGradienteLöschenAM, true);
            this.ribbonPageGroupGradienten.ItemLinks.Add(this.iFunktionenGradienteÖffnenAM);
            this.ribbonPageGroupGradienten.Name = "ribbonPageGroupGradienten";
            this.ribbonPageGroupGradienten.Text = "Geländequerneigung";
            // 
            // Pavement Group
            // 
            this.PavementGroup.AllowTextClipping = false;
            this.PavementGroup.ItemLinks.Add(this.barButtonItemDeckenbuch);
            this.PavementGroup.Name = "PavementGroup";
            this.PavementGroup.Text = "Deckenbuch";
            // 
            // Model Group
            // 
            this.ModelGroup.ItemLinks.Add(this.But3DFlag);
            this.ModelGroup.Name = "ModelGroup";
            this.ModelGroup.Text = "3D-Modell";
            // 
            // ribbonPageBeta
            // 
            this.ribbonPageBeta.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPageBeta.Name = "ribbonPageBeta";
            this.ribbonPageBeta.Text = "Beta-Functions";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemExportOkstra);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // xRibbonEasyAM_Achsen
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1938, 440);
            this.Controls.Add(this.ribbonControl);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "xRibbonEasyAM_Achsen";
            this.Text = "xRibbonEasyAM_Achsen";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage AMribbonPageAchsen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAchsenAchsen;
        private DevExpress.XtraBars.BarButtonItem iAchseAnlegenAM;
        private DevExpress.XtraBars.BarButtonItem iAchseBearbeitenAM;
        private DevExpress.XtraBars.BarButtonItem iAchsenLöschenAM;
        private DevExpress.XtraBars.BarButtonItem iAchsParalleleAM;
        private DevExpress.XtraBars.BarButtonItem iAchseDruckenAM;
        private DevExpress.XtraBars.BarButtonItem iAlleAchsenDruckenAM;
        private DevExpress.XtraBars.BarButtonItem iBreitenEasyQPAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenAchsschnittAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenAchskleinpunkteAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenRegelquerschnittAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenStationsgruppierungAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenDynamischeAchseingabeAM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAchsenFunktionen;
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage AMribbonPageAchsenStart;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAchsenStartAchsen;
        private DevExpress.XtraBars.BarButtonItem iFunktionenStationsgruppierungAnlegenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenRegelquerschnittAnlegenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenBerechnungsstationenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenKurvenbandAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenStationsgruppierungLöschenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenRegelquerschnittLöschenAM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupStationsgruppierung;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupRegelquerschnitte;
        private DevExpress.XtraBars.BarButtonItem iFunktionenRegelquerschnittÖffnenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenGradienteAnlegenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenGradienteVerwaltenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenGradienteLöschenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenGradienteÖffnenAM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGradienten;
        private DevExpress.XtraBars.BarButtonItem iFunktionen3DSpurbreitenAnlegenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionen3DSpurbreitenVerwaltenAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionen3DSpurbreitenLoeschenAM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSpurbreiten;
        private DevExpress.XtraBars.Ribbon.RibbonPage AMribbonPage3DFunctions;

        private DevExpress.XtraBars.BarButtonItem iFunktionenHilfeAM;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportDGMToQP;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAMDGMExport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemQPToDGM;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVorlageLaden;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAchsgruppeAnlegen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAchsgruppeUmbenennen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAchsgruppeLoeschen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAchsgruppen;
        private DevExpress.XtraBars.BarButtonItem iAchseAus3DLinie;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportOkstra;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeckenbuch;

        private DevExpress.XtraBars.BarButtonItem barButtonNewSlope;
        private DevExpress.XtraBars.BarButtonItem barButtonEditSlope;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteSlope;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSlope;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup PavementGroup;
        private DevExpress.XtraBars.BarButtonItem But3DFlag;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ModelGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageBeta;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemProlongation;
    }
}
