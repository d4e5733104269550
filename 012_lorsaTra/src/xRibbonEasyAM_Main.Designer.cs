using System;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra
{
    public sealed class xRibbonEasyAM_Main : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        private static xRibbonEasyAM_Main instance = null;

        public static xRibbonEasyAM_Main _Instance
        {
            get 
            {
                if (instance == null)
                    instance = new xRibbonEasyAM_Main();
                return instance;
            }
        }

        private System.ComponentModel.IContainer components = null;
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage AMribbonPageStart;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDaten;
        private DevExpress.XtraBars.BarButtonItem iImportAM;
        private DevExpress.XtraBars.BarButtonItem iExportAM;
        private DevExpress.XtraBars.BarButtonItem iSaveAM;
        private DevExpress.XtraBars.BarButtonItem iSaveAsAM;
        private DevExpress.XtraBars.BarButtonItem iHelpAM;
        private DevExpress.XtraBars.BarButtonItem iProgramOptionsAM;
        private DevExpress.XtraBars.BarButtonItem iAboutAM;
        private DevExpress.XtraBars.BarButtonItem iImport040AM;
        private DevExpress.XtraBars.BarButtonItem iImportD40AM;
        private DevExpress.XtraBars.BarButtonItem iImportS40AM;
        private DevExpress.XtraBars.BarButtonItem iExportD40AM;
        private DevExpress.XtraBars.BarButtonItem iExportLandXML;
        private DevExpress.XtraBars.BarButtonItem iExportLandXMLAM;
        public static bool IsIconsetLoaded = false;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportDA40;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportDA50;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLandXMLWithoutQP;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportLandXML;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLandXML;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategory1;

        private xRibbonEasyAM_Main()
        {
            InitializeComponent();
            veltaNia.zalvoVex.ToolTipManager.AssignToolTipControllerRibbon(this.ribbonControl);
        }

        public event RibbonCloneableEventHandler BarItemsEnabledChanged;
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonEasyAM_Main));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem7 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem8 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem9 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iImportAM = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemImportDA40 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportDA50 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportLandXML = new DevExpress.XtraBars.BarButtonItem();
            this.iExportAM = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveAM = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveAsAM = new DevExpress.XtraBars.BarButtonItem();
            this.iHelpAM = new DevExpress.XtraBars.BarButtonItem();
            this.iProgramOptionsAM = new DevExpress.XtraBars.BarButtonItem();
            this.iAboutAM = new DevExpress.XtraBars.BarButtonItem();
            this.iImport040AM = new DevExpress.XtraBars.BarButtonItem();
            this.iImportD40AM = new DevExpress.XtraBars.BarButtonItem();
            this.iImportS40AM = new DevExpress.XtraBars.BarButtonItem();
            this.iExportD40AM = new DevExpress.XtraBars.BarButtonItem();
            this.iExportLandXML = new DevExpress.XtraBars.BarButtonItem();
            this.iExportLandXMLAM = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemLandXMLWithoutQP = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageCategory1 = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.AMribbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDaten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupLandXML = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iImportAM,
            this.iExportAM,
            this.iSaveAM,
            this.iSaveAsAM,
            this.iHelpAM,
            this.iProgramOptionsAM,
            this.iAboutAM,
            this.iImport040AM,
            this.iImportD40AM,
            this.iImportS40AM,
            this.iExportD40AM,
            this.iExportLandXML,
            this.iExportLandXMLAM,
            this.barButtonItemImportDA40,
            this.barButtonItemImportDA50,
            this.barButtonItemLandXMLWithoutQP,
            this.barButtonItemImportLandXML});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 23;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.ribbonPageCategory1});
            this.ribbonControl.PageHeaderItemLinks.Add(this.iAboutAM);
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.AMribbonPageStart});
            this.ribbonControl.QuickToolbarItemLinks.Add(this.iSaveAM);
            this.ribbonControl.QuickToolbarItemLinks.Add(this.iSaveAsAM);
            this.ribbonControl.QuickToolbarItemLinks.Add(this.iHelpAM);
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl.Size = new System.Drawing.Size(714, 201);
            // 
            // iImportAM
            // 
            this.iImportAM.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iImportAM.Caption = "Datenimport";
            this.iImportAM.DropDownControl = this.popupMenu1;
            this.iImportAM.Id = 1;
            this.iImportAM.ImageOptions.LargeImageIndex = 135;
            this.iImportAM.LargeWidth = 50;
            this.iImportAM.Name = "iImportAM";
            this.iImportAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem3.Text = "Datenimport";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Achsdatei auswählen";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.iImportAM.SuperTip = superToolTip3;
            this.iImportAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImportLandXML_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.ItemLinks.Add(this.barButtonItemImportDA40);
            this.popupMenu1.ItemLinks.Add(this.barButtonItemImportDA50);
            this.popupMenu1.ItemLinks.Add(this.barButtonItemImportLandXML);
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbonControl;
            // 
            // barButtonItemImportDA40
            // 
            this.barButtonItemImportDA40.Caption = "XML-Daten (DA40)";
            this.barButtonItemImportDA40.Id = 18;
            this.barButtonItemImportDA40.Name = "barButtonItemImportDA40";
            this.barButtonItemImportDA40.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem4.Text = "XML-Daten (DA40)";
            toolTipItem4.Text = "Achs-Importdateien gemäß DA-/XML-Schnittstelle DA40. Geometrisch integer gespeicherte Plan- und Höhenelemente werden auf eine definierte Genauigkeit (1mm) gerundet. Ersetzt die Menüpunkte D40-Datei sowie S40-Datei.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemImportDA40.SuperTip = superToolTip4;
            this.barButtonItemImportDA40.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportDA40_ItemClick);
            // 
            // barButtonItemImportDA50
            // 
            this.barButtonItemImportDA50.Caption = "A_NEU-Datei (DA50)";
            this.barButtonItemImportDA50.Id = 19;
            this.barButtonItemImportDA50.Name = "barButtonItemImportDA50";
            this.barButtonItemImportDA50.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem5.Text = "A_NEU-Datei (DA50)";
            toolTipItem5.Text = "Achs-Importdateien gemäß DA-/A_NEU-Schnittstelle (DA50). Geometrisch im Dezimalformat gespeicherte Plan- und Höhenelemente werden auf eine definierte Genauigkeit (0,1mm) ohne Rundung eingelesen. Durch Verwendung des Dezimalformats wird die statistische Streuung der numerischen Programmgenauigkeit an Anbindungspunkten von Achselementen verhindert. Die Achs-Importdateien (A_NEU-Datei) enthalten die geometrischen Achsdaten operativ unabhängig von A_PROT- und A_ZUS-Situationen im genauen geometrischen Primärformat.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipSeparatorItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItemImportDA50.SuperTip = superToolTip5;
            this.barButtonItemImportDA50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportDA50_ItemClick);
            // 
            // barButtonItemImportLandXML
            // 
            this.barButtonItemImportLandXML.Caption = "LandXML-Datei";
            this.barButtonItemImportLandXML.Id = 22;
            this.barButtonItemImportLandXML.Name = "barButtonItemImportLandXML";
            this.barButtonItemImportLandXML.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemImportLandXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImportLandXML_ItemClick);
            // 
            // iExportAM
            // 
            this.iExportAM.Caption = "Datenexport";
            this.iExportAM.Id = 2;
            this.iExportAM.ImageOptions.LargeImageIndex = 119;
            this.iExportAM.LargeWidth = 50;
            this.iExportAM.Name = "iExportAM";
            this.iExportAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem6.Text = "Datenexport";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Exportdatei der Geometrie und Zeichenvorschrift im DA-/A_NEU-Format (DA40) erstellen";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.iExportAM.SuperTip = superToolTip6;
            this.iExportAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportAM_ItemClick);
            // 
            // iSaveAM
            // 
            this.iSaveAM.Caption = "Datei speichern";
            this.iSaveAM.Id = 3;
            this.iSaveAM.Name = "iSaveAM";
            // 
            // iSaveAsAM
            // 
            this.iSaveAsAM.Caption = "Speichern unter...";
            this.iSaveAsAM.Id = 4;
            this.iSaveAsAM.Name = "iSaveAsAM";
            // 
            // iHelpAM
            // 
            this.iHelpAM.Caption = "Hilfe";
            this.iHelpAM.Id = 5;
            this.iHelpAM.Name = "iHelpAM";
            // 
            // iProgramOptionsAM
            // 
            this.iProgramOptionsAM.Caption = "Programmoptionen";
            this.iProgramOptionsAM.Id = 6;
            this.iProgramOptionsAM.Name = "iProgramOptionsAM";
            // 
            // iAboutAM
            // 
            this.iAboutAM.Caption = "Info";
            this.iAboutAM.Id = 7;
            this.iAboutAM.Name = "iAboutAM";
            // 
            // iImport040AM
            // 
            this.iImport040AM.Caption = "Geo-Datei (DA40)";
            this.iImport040AM.Id = 8;
            this.iImport040AM.Name = "iImport040AM";
            this.iImport040AM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImport040AM_ItemClick);
            // 
            // iImportD40AM
            // 
            this.iImportD40AM.Caption = "Überhöhungs-Datei (DA40)";
            this.iImportD40AM.Id = 9;
            this.iImportD40AM.Name = "iImportD40AM";
            this.iImportD40AM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImportD40AM_ItemClick);
            // 
            // iImportS40AM
            // 
            this.iImportS40AM.Caption = "Symbol-Datei (DA40)";
            this.iImportS40AM.Id = 10;
            this.iImportS40AM.Name = "iImportS40AM";
            this.iImportS40AM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImportS40AM_ItemClick);
            // 
            // iExportD40AM
            // 
            this.iExportD40AM.Caption = "Datenexport-Datei (DA40)";
            this.iExportD40AM.Id = 11;
            this.iExportD40AM.Name = "iExportD40AM";
            this.iExportD40AM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem7.Text = "Datenexport-Datei (DA40)";
            toolTipItem7.Text = "Exportdatei der Geometrie und Zeichenvorschrift im DA40-Format erstellen";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipSeparatorItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.iExportD40AM.SuperTip = superToolTip7;
            this.iExportD40AM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportD40AM_ItemClick);
            // 
            // iExportLandXML
            // 
            this.iExportLandXML.Caption = "LandXML";
            this.iExportLandXML.Id = 16;
            this.iExportLandXML.Name = "iExportLandXML";
            this.iExportLandXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportLandXML_ItemClick);
            // 
            // iExportLandXMLAM
            // 
            this.iExportLandXMLAM.Caption = "LandXML-Datei";
            this.iExportLandXMLAM.DropDownControl = this.popupMenu2;
            this.iExportLandXMLAM.Id = 17;
            this.iExportLandXMLAM.Name = "iExportLandXMLAM";
            this.iExportLandXMLAM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem8.Text = "LandXML-Datei (Version 1.2)";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Exportdatei der Geometrie im LandXML-Format (Version 1.2) erstellen";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipSeparatorItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.iExportLandXMLAM.SuperTip = superToolTip8;
            this.iExportLandXMLAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportLandXML_ItemClick);
            // 
            // popupMenu2
            // 
            this.popupMenu2.ItemLinks.Add(this.barButtonItemLandXMLWithoutQP);
            this.popupMenu2.Name = "popupMenu2";
            this.popupMenu2.Ribbon = this.ribbonControl;
            // 
            // barButtonItemLandXMLWithoutQP
            // 
            this.barButtonItemLandXMLWithoutQP.Caption = "LandXML-Datei ohne Längsprofile";
            this.barButtonItemLandXMLWithoutQP.Id = 20;
            this.barButtonItemLandXMLWithoutQP.Name = "barButtonItemLandXMLWithoutQP";
            this.barButtonItemLandXMLWithoutQP.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem9.Text = "LandXML-Datei ohne Längsprofile(Version 1.2)";
            toolTipItem9.Text = resources.GetString("toolTipItem9.Text");
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipSeparatorItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonItemLandXMLWithoutQP.SuperTip = superToolTip9;
            this.barButtonItemLandXMLWithoutQP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // ribbonPageCategory1
            // 
            this.ribbonPageCategory1.Name = "ribbonPageCategory1";
            this.ribbonPageCategory1.Text = "ribbonPageCategory1";
            // 
            // AMribbonPageStart
            // 
            this.AMribbonPageStart.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.AMribbonPageStart.Appearance.Options.UseBackColor = true;
            this.AMribbonPageStart.Appearance.Options.UseTextOptions = true;
            this.AMribbonPageStart.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.AMribbonPageStart.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.AMribbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDaten,
            this.ribbonPageGroupLandXML});
            this.AMribbonPageStart.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.AMribbonPageStart.Name = "AMribbonPageStart";
            this.AMribbonPageStart.Text = "Datei";
            // 
            // ribbonPageGroupDaten
            // 
            this.ribbonPageGroupDaten.ItemLinks.Add(this.barButtonItemImportDA40);
            this.ribbonPageGroupDaten.ItemLinks.Add(this.barButtonItemImportDA50);
            this.ribbonPageGroupDaten.ItemLinks.Add(this.iExportD40AM);
            this.ribbonPageGroupDaten.Name = "ribbonPageGroupDaten";
            this.ribbonPageGroupDaten.Text = "Datei";
            // 
            // ribbonPageGroupLandXML
            // 
            this.ribbonPageGroupLandXML.ItemLinks.Add(this.barButtonItemImportLandXML);
            this.ribbonPageGroupLandXML.ItemLinks.Add(this.iExportLandXMLAM);
            this.ribbonPageGroupLandXML.ItemLinks.Add(this.barButtonItemLandXMLWithoutQP);
            this.ribbonPageGroupLandXML.Name = "ribbonPageGroupLandXML";
            this.ribbonPageGroupLandXML.Text = "LandXML";
            // 
            // xRibbonEasyAM_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 166);
            this.Controls.Add(this.ribbonControl);
            this.Name = "xRibbonEasyAM_Main";
            this.Text = "xRibbonEasyAM_Main";
            this.Load += new System.EventHandler(this.xRibbonEasyAM_Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void iImport040AM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var ret = callImportDA40("D40-Datei (*.d40) auswählen");
            AchsManager.amModuleInterface._Instance.RefreshModuleGraphic();
        }

        private void iImportD40AM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            callImportDA40("D40-Datei (*.d40) auswählen");
            AchsManager.amModuleInterface._Instance.RefreshModuleGraphic();
        }

        private void iImportS40AM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var ret = callImportDA40("S40 Symbolbestands-Datei auswählen");
            AchsManager.amModuleInterface._Instance.RefreshModuleGraphic();
        }

        private bool callImportLandXML(string titleString)
        {
            var open = new System.Windows.Forms.OpenFileDialog();
            open.Filter = "XML-Datei (*.xml) auswählen|*.xml";
            open.Title = titleString;
            open.ShowDialog();

            if (open.FileName != "")
            {
                if (System.IO.File.Exists(open.FileName))
                {
                    AchsManager.Fachkonzept._Instance.importXMLAxisData(open.FileName);

                    xctrlEasyAMAchsen._Instance.refreshTreeView();
                    xctrlEasyAMAchsen._Instance.initializeFocusedTreeListNodeObject();
                    return true;
                }
            }
            return false;
        }

        private bool callImportDA40(string titleString)
        {
            var open = new System.Windows.Forms.OpenFileDialog();
            open.Filter = "D40-Datei (*.d40) auswählen|*.d40";
            open.Title = titleString;
            var result = open.ShowDialog();

            if (open.FileName != "")
            {
                if (System.IO.File.Exists(open.FileName))
                {
                    AchsManager.Fachkonzept._Instance.importAxisData(open.FileName);

                    xctrlEasyAMAchsen._Instance.refreshTreeView();
                    xctrlEasyAMAchsen._Instance.initializeFocusedTreeListNodeObject();
                    return true;
                }
            }
            return false;
        }

        private bool callImportDA50(string titleString)
        {
            var open = new System.Windows.Forms.OpenFileDialog();
            open.Filter = "A_NEU-Datei (*.A_NEU) auswählen|*.A_NEU";
            open.Title = titleString;
            var result = open.ShowDialog();

            if (open.FileName != "")
            {
                if (System.IO.File.Exists(open.FileName))
                {
                    if (AchsManager.Fachkonzept._Instance.checkForValidD50ImportFile(open.FileName))
                    {
                        lorsaTra.easyAM.xFormAxisName formAxisName = 
                            new lorsaTra.easyAM.xFormAxisName();
                        formAxisName.ShowDialog();

                        if (!formAxisName.IsCancelled)
                        {
                            AchsManager.Data._Instance.importD50AxisData(
                                open.FileName,
                                formAxisName.AxisID,
                                formAxisName.AxisName
                                );

                            xctrlEasyAMAchsen._Instance.refreshTreeView();
                            xctrlEasyAMAchsen._Instance.initializeFocusedTreeListNodeObject();
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        public void setIcons()
        {
            try
            {
                this.iExportD40AM.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("dax", true, 48, 48);
                this.iExportLandXMLAM.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("LandXML", true, 48, 48);
                this.barButtonItemLandXMLWithoutQP.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("LandXML", true, 48, 48);
                this.barButtonItemImportDA40.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("dax", true, 48, 48);
                this.barButtonItemImportDA50.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("dan", true, 48, 48);
                this.barButtonItemImportLandXML.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("LandXML", true, 48, 48);
            }
            finally
            {
                IsIconsetLoaded = true;
            }
        }

        private void iExportD40AM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var formExportAxes = new xFormEasyAMExportAxes();
            var ret = formExportAxes.ShowDialog();
        }

        private void iExportLandXML_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (xctrlEasyAMAchsen._Instance.SelectedAxisObject != null)
            {
                var formExportLandXML = new xFormEasyAMExportLandXML(
                    xctrlEasyAMAchsen._Instance.SelectedAxisObject,
                    CallingType.LandXMLExport
                    );
                var ret = formExportLandXML.ShowDialog();
            }
            else
            {
                var msg = System.Windows.Forms.MessageBox.Show("Bitte im Trassen-Manager eine Achse selektieren!");
                return;
            }
        }

        private void iExportAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var formExportAxes = new xFormEasyAMExportAxes();
            var ret = formExportAxes.ShowDialog();
        }

        private void barButtonItemImportDA40_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var result = callImportDA40("XML-Datei (DA40) auswählen");
            if(result)
            {
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation(); //don't remove!!!
            }
        }

        private void barButtonItemImportDA50_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var result = callImportDA50("XML-Datei (DA50) auswählen");
            if(result)
            {
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation(); //don't remove!!!
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (AchsManager.Data._Instance.listOfAxes.Count > 0)
            {
                var formExportLandXML = new xFormEasyAMExportLandXML(
                    AchsManager.Data._Instance.listOfAxes.First(),
                    CallingType.LandXMLExportOhneQP
                    );
                var ret = formExportLandXML.ShowDialog();
            }
            else
            {
                DialogResult ret = garvotorMessageBox.ShowMessage("Mindestens eine Achse anlegen", "Achse fehlt",
                  new DialogResult[] { DialogResult.OK }, fenreNo.IconTypes.Warnung, null);
            }
        }

        private void iImportLandXML_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var result = callImportLandXML("LandXML-Datei (*.xml) auswählen");
            if(result)
            {
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation(); //don't remove!!!
            }
        }

        private void xRibbonEasyAM_Main_Load(object sender, EventArgs e)
        {

        }
    }
}
