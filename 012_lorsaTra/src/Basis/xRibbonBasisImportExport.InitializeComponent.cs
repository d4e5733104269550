/*
 * Builds one ribbon page of import/export buttons grouped by format, routing clicks to this form's
 * handlers.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace lorsaTra.Basis
{
    public sealed partial class xRibbonBasisImportExport : XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Ribbon setup sits between BeginInit and EndInit, so its settings apply together.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonControlBasisImex = new RibbonControl();
            this.barButtonItem_ImportPointCloudData = new BarButtonItem();
            this.barButtonItem_PointCloudStart = new BarButtonItem();
            this.BasisImexImportPDF = new BarButtonItem();
            this.BasisImexPDFToDWG = new BarButtonItem();
            this.BasisImexImportBitmap = new BarButtonItem();
            this.BasisImexImportOBJ = new BarButtonItem();
            this.barButtonItemOBJExport = new BarButtonItem();
            this.barButtonItemIFCExport = new BarButtonItem();
            this.barButtonItem3DPDF = new BarButtonItem();
            this.iLayerExportNAVIDATA = new BarButtonItem();
            this.barButtonItemIFC_Import = new BarButtonItem();
            this.BasisImexHomogenBereiche = new BarButtonItem();
            this.BasisImexVerdichtungsprotokolle = new BarButtonItem();
            this.barButtonItemImportHintergrundplan = new BarButtonItem();
            this.barButtonItemWMSKarte = new BarButtonItem();
            this.barButtonItemOSMKarte = new BarButtonItem();
            this.barButtonItem_PointCloudPathChange = new BarButtonItem();
            this.barButtonItem_PointCloudPathDelete = new BarButtonItem();
            this.BasisImexItemMTSPAL = new BarButtonItem();
            this.barButtonItemCPIXMLImport1 = new BarButtonItem();
            this.BasisImexCPIXMLExport = new BarButtonItem();
            this.barButtonItemDownloadGaeb365Lv = new BarButtonItem();
            this.BasisImexImport3DModelle = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.barButtonItem3 = new BarButtonItem();
            this.BasisImexExportDWG = new BarButtonItem();
            this.BasisImexSymbolImportBitmap = new BarButtonItem();
            this.BasisImexSymbolImportDWG = new BarButtonItem();
            this.BasisImexImportDWG1 = new BarButtonItem();
            this.barButtonItemMMCImport = new BarButtonItem();
            this.barButtonItemMMCExport = new BarButtonItem();
            this.barButtonItemLandXmlImport = new BarButtonItem();
            this.barButtonItemLandXmlExport = new BarButtonItem();
            this.barButtonCity = new BarButtonItem();
            this.butImportGeoJson = new BarButtonItem();
            this.ribbonPage1 = new RibbonPage();
            this.ribbonPageGroupDWGDXF = new RibbonPageGroup();
            this.ribbonPageGroupCPIXML = new RibbonPageGroup();
            this.ribbonPageGroup3DModelle = new RibbonPageGroup();
            this.ribbonPageGroupHintergrundebenen = new RibbonPageGroup();
            this.ribbonPageGroup3DPDF = new RibbonPageGroup();
            this.ribbonPageGroupSymbole = new RibbonPageGroup();
            this.ImportExportPunktwolkeGroup = new RibbonPageGroup();
            this.ribbonPageGroupOBMENO = new RibbonPageGroup();
            this.ribbonPageGroupMMC = new RibbonPageGroup();
            this.ribbonPageGroupLandXML = new RibbonPageGroup();
            this.ribbonPageGroupGeoJson = new RibbonPageGroup();
            this.BasisImexImportDWG = new BarButtonItem();
            this.barButtonItemCPIXMLImport = new BarButtonItem();
            this.iLayerExportCPIXML = new BarButtonItem();
            this.ribbonPage2 = new RibbonPage();
            this.ribbonPageGroup2 = new RibbonPageGroup();
            this.barButtonItem1 = new BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlBasisImex)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlBasisImex
            // 
            this.ribbonControlBasisImex.ColorScheme = RibbonControlColorScheme.Green;
            this.ribbonControlBasisImex.ExpandCollapseItem.Id = 0;
            this.ribbonControlBasisImex.Items.AddRange(new BarItem[] {
            this.ribbonControlBasisImex.ExpandCollapseItem,
            this.barButtonItem_ImportPointCloudData,
            this.barButtonItem_PointCloudStart,
            this.BasisImexImportPDF,
            this.BasisImexPDFToDWG,
            this.BasisImexImportBitmap,
            this.BasisImexImportOBJ,
            this.barButtonItemOBJExport,
            this.barButtonItemIFCExport,
            this.barButtonItem3DPDF,
            this.iLayerExportNAVIDATA,
            this.barButtonItemIFC_Import,
            this.BasisImexHomogenBereiche,
            this.BasisImexVerdichtungsprotokolle,
            this.barButtonItemImportHintergrundplan,
            this.barButtonItemWMSKarte,
            this.barButtonItemOSMKarte,
            this.barButtonItem_PointCloudPathChange,
            this.barButtonItem_PointCloudPathDelete,
            this.BasisImexItemMTSPAL,
            this.barButtonItemCPIXMLImport1,
            this.BasisImexCPIXMLExport,
            this.barButtonItemDownloadGaeb365Lv,
            this.BasisImexImport3DModelle,
            this.barButtonItem2,
            this.barButtonItem3,
            this.BasisImexExportDWG,
            this.BasisImexSymbolImportBitmap,
            this.BasisImexSymbolImportDWG,
            this.BasisImexImportDWG1,
            this.barButtonItemMMCImport,
            this.barButtonItemMMCExport,
            this.barButtonItemLandXmlImport,
            this.barButtonItemLandXmlExport,
            this.barButtonCity,
            this.butImportGeoJson});
            this.ribbonControlBasisImex.Location = new System.Drawing.Point(0, 0);
            this.ribbonControlBasisImex.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ribbonControlBasisImex.MaxItemId = 35;
            this.ribbonControlBasisImex.Name = "ribbonControlBasisImex";
            this.ribbonControlBasisImex.OptionsMenuMinWidth = 283;
            this.ribbonControlBasisImex.Pages.AddRange(new RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControlBasisImex.RibbonStyle = RibbonControlStyle.Office365;
            this.ribbonControlBasisImex.Size = new System.Drawing.Size(1661, 150);
            // 
            // barButtonItem_ImportPointCloudData
            // 
            this.barButtonItem_ImportPointCloudData.Caption = "Importieren";
            this.barButtonItem_ImportPointCloudData.Id = 14;
            this.barButtonItem_ImportPointCloudData.Name = "barButtonItem_ImportPointCloudData";
            this.barButtonItem_ImportPointCloudData.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.barButtonItem_ImportPointCloudData.ItemClick += new ItemClickEventHandler(this.barButtonItem_ImportPointCloudData_ItemClick);
            // 
            // barButtonItem_PointCloudStart
            // 
            this.barButtonItem_PointCloudStart.Caption = "Start";
            this.barButtonItem_PointCloudStart.Id = 15;
            this.barButtonItem_PointCloudStart.Name = "barButtonItem_PointCloudStart";
            this.barButtonItem_PointCloudStart.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItem_PointCloudStart.ItemClick += new ItemClickEventHandler(this.barButtonItem_PointCloudStart_ItemClick);
            // 
            // BasisImexImportPDF
            // 
            this.BasisImexImportPDF.Caption = "PDF";
            this.BasisImexImportPDF.Id = 3;
            this.BasisImexImportPDF.Name = "BasisImexImportPDF";
            this.BasisImexImportPDF.RibbonStyle = RibbonItemStyles.Large;
            this.BasisImexImportPDF.ItemClick += new ItemClickEventHandler(this.iLayerImportPDF_ItemClick);
            // 
            // BasisImexPDFToDWG
            // 
            this.BasisImexPDFToDWG.Caption = "PDF -> DWG";
            this.BasisImexPDFToDWG.Id = 16;
            this.BasisImexPDFToDWG.Name = "BasisImexPDFToDWG";
            this.BasisImexPDFToDWG.RibbonStyle = RibbonItemStyles.Large;
            this.BasisImexPDFToDWG.ItemClick += new ItemClickEventHandler(this.barButtonPDF_DWG_ItemClick);
            // 
            // BasisImexImportBitmap
            // 
            this.BasisImexImportBitmap.Caption = "Bitmap";
            this.BasisImexImportBitmap.Id = 1;
            this.BasisImexImportBitmap.Name = "BasisImexImportBitmap";
            this.BasisImexImportBitmap.RibbonStyle = RibbonItemStyles.Large;
            this.BasisImexImportBitmap.ItemClick += new ItemClickEventHandler(this.iLayerImportBITMAP_ItemClick);
            // 
            // BasisImexImportOBJ
            // 
            this.BasisImexImportOBJ.Caption = "Importieren";
            this.BasisImexImportOBJ.Id = 8;
            this.BasisImexImportOBJ.Name = "BasisImexImportOBJ";
            this.BasisImexImportOBJ.RibbonStyle = RibbonItemStyles.Large;
            this.BasisImexImportOBJ.ItemClick += new ItemClickEventHandler(this.barButtonItemImportOBJ_ItemClick);
            // 
            // barButtonItemOBJExport
            // 
            this.barButtonItemOBJExport.Caption = "Exportieren";
            this.barButtonItemOBJExport.Id = 13;
            this.barButtonItemOBJExport.Name = "barButtonItemOBJExport";
            this.barButtonItemOBJExport.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemOBJExport.ItemClick += new ItemClickEventHandler(this.barButtonItemOBJExport_ItemClick);
            // 
            // barButtonItemIFCExport
            // 
            this.barButtonItemIFCExport.Caption = "Exportieren";
            this.barButtonItemIFCExport.Id = 12;
            this.barButtonItemIFCExport.Name = "barButtonItemIFCExport";
            this.barButtonItemIFCExport.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemIFCExport.ItemClick += new ItemClickEventHandler(this.barButtonItemIFCExport_ItemClick);
            // 
            // barButtonItem3DPDF
            // 
            this.barButtonItem3DPDF.Caption = "Laden";
            this.barButtonItem3DPDF.Id = 2;
            this.barButtonItem3DPDF.Name = "barButtonItem3DPDF";
            this.barButtonItem3DPDF.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItem3DPDF.ItemClick += new ItemClickEventHandler(this.barButtonItem3DPDF_ItemClick);
            // 
            // iLayerExportNAVIDATA
            // 
            this.iLayerExportNAVIDATA.Caption = "iLayer\r\nExport\r\nNAVIDATA";
            this.iLayerExportNAVIDATA.Id = 11;
            this.iLayerExportNAVIDATA.Name = "iLayerExportNAVIDATA";
            // 
            // barButtonItemIFC_Import
            // 
            this.barButtonItemIFC_Import.Caption = "Importieren";
            this.barButtonItemIFC_Import.Id = 17;
            this.barButtonItemIFC_Import.Name = "barButtonItemIFC_Import";
            this.barButtonItemIFC_Import.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemIFC_Import.ItemClick += new ItemClickEventHandler(this.barButtonIFCImport_ItemClick);
            // 
            // BasisImexHomogenBereiche
            // 
            this.BasisImexHomogenBereiche.Caption = "Homogene Bereiche";
            this.BasisImexHomogenBereiche.Id = 18;
            this.BasisImexHomogenBereiche.Name = "BasisImexHomogenBereiche";
            this.BasisImexHomogenBereiche.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.BasisImexHomogenBereiche.ItemClick += new ItemClickEventHandler(this.butHomogen_ItemClick);
            // 
            // BasisImexVerdichtungsprotokolle
            // 
            this.BasisImexVerdichtungsprotokolle.Caption = "Verdichtungsprotokolle";
            this.BasisImexVerdichtungsprotokolle.Id = 19;
            this.BasisImexVerdichtungsprotokolle.Name = "BasisImexVerdichtungsprotokolle";
            this.BasisImexVerdichtungsprotokolle.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.BasisImexVerdichtungsprotokolle.ItemClick += new ItemClickEventHandler(this.butObmenoCompaction_ItemClick);
            // 
            // barButtonItemImportHintergrundplan
            // 
            this.barButtonItemImportHintergrundplan.Caption = "Hintergrundplan importieren";
            this.barButtonItemImportHintergrundplan.Id = 18;
            this.barButtonItemImportHintergrundplan.Name = "barButtonItemImportHintergrundplan";
            this.barButtonItemImportHintergrundplan.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemImportHintergrundplan.ItemClick += new ItemClickEventHandler(this.barButtonItemImportHintergrundplan_ItemClick);
            // 
            // barButtonItemWMSKarte
            // 
            this.barButtonItemWMSKarte.Caption = "WMS";
            this.barButtonItemWMSKarte.Id = 19;
            this.barButtonItemWMSKarte.Name = "barButtonItemWMSKarte";
            this.barButtonItemWMSKarte.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.barButtonItemWMSKarte.ItemClick += new ItemClickEventHandler(this.barButtonItemWMSKarte_ItemClick);
            // 
            // barButtonItemOSMKarte
            // 
            this.barButtonItemOSMKarte.Caption = "OSM";
            this.barButtonItemOSMKarte.Id = 20;
            this.barButtonItemOSMKarte.Name = "barButtonItemOSMKarte";
            this.barButtonItemOSMKarte.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.barButtonItemOSMKarte.ItemClick += new ItemClickEventHandler(this.barButtonItemOSMKarte_ItemClick);
            // 
            // barButtonItem_PointCloudPathChange
            // 
            this.barButtonItem_PointCloudPathChange.Caption = "Pfad ändern";
            this.barButtonItem_PointCloudPathChange.Id = 21;
            this.barButtonItem_PointCloudPathChange.Name = "barButtonItem_PointCloudPathChange";
            this.barButtonItem_PointCloudPathChange.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.barButtonItem_PointCloudPathChange.ItemClick += new ItemClickEventHandler(this.barButtonItem_PointCloudPathChange_ItemClick);
            // 
            // barButtonItem_PointCloudPathDelete
            // 
            this.barButtonItem_PointCloudPathDelete.Caption = "Punktewolke löschen";
            this.barButtonItem_PointCloudPathDelete.Id = 22;
            this.barButtonItem_PointCloudPathDelete.Name = "barButtonItem_PointCloudPathDelete";
            this.barButtonItem_PointCloudPathDelete.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.barButtonItem_PointCloudPathDelete.ItemClick += new ItemClickEventHandler(this.barButtonItem_PointCloudPathDelete_ItemClick_1);
            // 
            // BasisImexItemMTSPAL
            // 
            this.BasisImexItemMTSPAL.Caption = "OBMENO-PAL";
            this.BasisImexItemMTSPAL.Id = 23;
            this.BasisImexItemMTSPAL.Name = "BasisImexItemMTSPAL";
            this.BasisImexItemMTSPAL.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.BasisImexItemMTSPAL.ItemClick += new ItemClickEventHandler(this.barButtonItemMTSPAL_ItemClick);
            // 
            // barButtonItemCPIXMLImport1
            // 
            this.barButtonItemCPIXMLImport1.Caption = "Importieren";
            this.barButtonItemCPIXMLImport1.Id = 24;
            this.barButtonItemCPIXMLImport1.Name = "barButtonItemCPIXMLImport1";
            this.barButtonItemCPIXMLImport1.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemCPIXMLImport1.ItemClick += new ItemClickEventHandler(this.barButtonItemCPIXMLImport_ItemClick);
            // 
            // BasisImexCPIXMLExport
            // 
            this.BasisImexCPIXMLExport.Caption = "Exportieren";
            this.BasisImexCPIXMLExport.Id = 25;
            this.BasisImexCPIXMLExport.Name = "BasisImexCPIXMLExport";
            this.BasisImexCPIXMLExport.RibbonStyle = RibbonItemStyles.Large;
            this.BasisImexCPIXMLExport.ItemClick += new ItemClickEventHandler(this.iLayerExportCPIXML_ItemClick);
            // 
            // barButtonItemDownloadGaeb365Lv
            // 
            this.barButtonItemDownloadGaeb365Lv.Caption = "Aus ORCA AVA herunterladen";
            this.barButtonItemDownloadGaeb365Lv.Id = 26;
            this.barButtonItemDownloadGaeb365Lv.Name = "barButtonItemDownloadGaeb365Lv";
            this.barButtonItemDownloadGaeb365Lv.ItemClick += new ItemClickEventHandler(this.barButtonItemDownloadGaeb365Lv_ItemClick);
            // 
            // BasisImexImport3DModelle
            // 
            this.BasisImexImport3DModelle.Caption = "Importieren";
            this.BasisImexImport3DModelle.Id = 27;
            this.BasisImexImport3DModelle.Name = "BasisImexImport3DModelle";
            this.BasisImexImport3DModelle.RibbonStyle = RibbonItemStyles.Large;
            this.BasisImexImport3DModelle.ItemClick += new ItemClickEventHandler(this.barButtonItemImportIfcAssimp_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 28;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Id = 29;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // BasisImexExportDWG
            // 
            this.BasisImexExportDWG.Caption = "Exportieren";
            this.BasisImexExportDWG.Id = 6;
            this.BasisImexExportDWG.Name = "BasisImexExportDWG";
            this.BasisImexExportDWG.RibbonStyle = RibbonItemStyles.Large;
            this.BasisImexExportDWG.ItemClick += new ItemClickEventHandler(this.iLayerExportDWG_ItemClick);
            // 
            // BasisImexSymbolImportBitmap
            // 
            this.BasisImexSymbolImportBitmap.Caption = "Bitmap";
            this.BasisImexSymbolImportBitmap.Id = 10;
            this.BasisImexSymbolImportBitmap.Name = "BasisImexSymbolImportBitmap";
            this.BasisImexSymbolImportBitmap.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.BasisImexSymbolImportBitmap.ItemClick += new ItemClickEventHandler(this.barButtonItem_SymbolImport_Bitmaps_ItemClick);
            // 
            // BasisImexSymbolImportDWG
            // 
            this.BasisImexSymbolImportDWG.Caption = "DWG";
            this.BasisImexSymbolImportDWG.Id = 9;
            this.BasisImexSymbolImportDWG.Name = "BasisImexSymbolImportDWG";
            this.BasisImexSymbolImportDWG.RibbonStyle = RibbonItemStyles.SmallWithText;
            this.BasisImexSymbolImportDWG.ItemClick += new ItemClickEventHandler(this.barButtonItem_SymbolImport_DWG_ItemClick);
            // 
            // BasisImexImportDWG1
            // 
            this.BasisImexImportDWG1.Caption = "Importieren";
            this.BasisImexImportDWG1.Id = 30;
            this.BasisImexImportDWG1.Name = "BasisImexImportDWG1";
            this.BasisImexImportDWG1.RibbonStyle = RibbonItemStyles.Large;
            this.BasisImexImportDWG1.ItemClick += new ItemClickEventHandler(this.iLayerImportDWG_ItemClick);
            // 
            // barButtonItemMMCImport
            // 
            this.barButtonItemMMCImport.Caption = "Importieren";
            this.barButtonItemMMCImport.Id = 31;
            this.barButtonItemMMCImport.Name = "barButtonItemMMCImport";
            this.barButtonItemMMCImport.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemMMCImport.ItemClick += new ItemClickEventHandler(this.barButtonItemImportMultiModel_ItemClick);
            // 
            // barButtonItemMMCExport
            // 
            this.barButtonItemMMCExport.Caption = "Exportieren";
            this.barButtonItemMMCExport.Id = 32;
            this.barButtonItemMMCExport.Name = "barButtonItemMMCExport";
            this.barButtonItemMMCExport.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemMMCExport.ItemClick += new ItemClickEventHandler(this.barButtonItemExportMMC_ItemClick);
            // 
            // barButtonItemLandXmlImport
            // 
            this.barButtonItemLandXmlImport.Caption = "Importieren";
            this.barButtonItemLandXmlImport.Id = 33;
            this.barButtonItemLandXmlImport.Name = "barButtonItemLandXmlImport";
            this.barButtonItemLandXmlImport.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemLandXmlImport.ItemClick += new ItemClickEventHandler(this.barButtonItemLandXmlImport_ItemClick);
            // 
            // barButtonItemLandXmlExport
            // 
            this.barButtonItemLandXmlExport.Caption = "Exportieren";
            this.barButtonItemLandXmlExport.Id = 34;
            this.barButtonItemLandXmlExport.Name = "barButtonItemLandXmlExport";
            this.barButtonItemLandXmlExport.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemLandXmlExport.ItemClick += new ItemClickEventHandler(this.barButtonItemLandXmlExport_ItemClick);
            // 
            // barButtonCity
            // 
            this.barButtonCity.Caption = "CityJson";
            this.barButtonCity.Id = 33;
            this.barButtonCity.Name = "barButtonCity";
            this.barButtonCity.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonCity.ItemClick += new ItemClickEventHandler(this.barButtonCity_ItemClick);
            // 
            // butImportGeoJson
            // 
            this.butImportGeoJson.Caption = "Importieren";
            this.butImportGeoJson.Id = 34;
            this.butImportGeoJson.Name = "butImportGeoJson";
            this.butImportGeoJson.RibbonStyle = RibbonItemStyles.Large;
            this.butImportGeoJson.ItemClick += new ItemClickEventHandler(this.butImportGeoJson_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] {
            this.ribbonPageGroupDWGDXF,
            this.ribbonPageGroupCPIXML,
            this.ribbonPageGroup3DModelle,
            this.ribbonPageGroupHintergrundebenen,
            this.ribbonPageGroup3DPDF,
            this.ribbonPageGroupSymbole,
            this.ImportExportPunktwolkeGroup,
            this.ribbonPageGroupOBMENO,
            this.ribbonPageGroupMMC,
            this.ribbonPageGroupLandXML,
            this.ribbonPageGroupGeoJson});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Import/Export";
            // 
            // ribbonPageGroupDWGDXF
            // 
            this.ribbonPageGroupDWGDXF.AllowTextClipping = false;
            this.ribbonPageGroupDWGDXF.ItemLinks.Add(this.BasisImexImportDWG1);
            this.ribbonPageGroupDWGDXF.ItemLinks.Add(this.BasisImexExportDWG);
            this.ribbonPageGroupDWGDXF.Name = "ribbonPageGroupDWGDXF";
            this.ribbonPageGroupDWGDXF.Text = "AutoCAD (*.dwg, *.dxf)";
            // 
            // ribbonPageGroupCPIXML
            // 
            this.ribbonPageGroupCPIXML.AllowTextClipping = false;
            this.ribbonPageGroupCPIXML.ItemLinks.Add(this.barButtonItemCPIXMLImport1);
            this.ribbonPageGroupCPIXML.ItemLinks.Add(this.BasisImexCPIXMLExport);
            this.ribbonPageGroupCPIXML.ItemLinks.Add(this.barButtonItemIFC_Import, true);
            this.ribbonPageGroupCPIXML.ItemLinks.Add(this.barButtonItemIFCExport);
            this.ribbonPageGroupCPIXML.ItemLinks.Add(this.BasisImexImportOBJ, true);
            this.ribbonPageGroupCPIXML.ItemLinks.Add(this.barButtonItemOBJExport);
            this.ribbonPageGroupCPIXML.Name = "ribbonPageGroupCPIXML";
            this.ribbonPageGroupCPIXML.Text = "3D-Modelle";
            // 
            // ribbonPageGroup3DModelle
            // 
            this.ribbonPageGroup3DModelle.ItemLinks.Add(this.BasisImexImport3DModelle);
            this.ribbonPageGroup3DModelle.ItemLinks.Add(this.barButtonCity);
            this.ribbonPageGroup3DModelle.Name = "ribbonPageGroup3DModelle";
            this.ribbonPageGroup3DModelle.Text = "3D-Modelle (Assimp *.ifc, *.gltf, *.glb, *.obj, *./fbx)";
            // 
            // ribbonPageGroupHintergrundebenen
            // 
            this.ribbonPageGroupHintergrundebenen.AllowTextClipping = false;
            this.ribbonPageGroupHintergrundebenen.ItemLinks.Add(this.BasisImexImportPDF);
            this.ribbonPageGroupHintergrundebenen.ItemLinks.Add(this.BasisImexPDFToDWG);
            this.ribbonPageGroupHintergrundebenen.ItemLinks.Add(this.BasisImexImportBitmap);
            this.ribbonPageGroupHintergrundebenen.ItemLinks.Add(this.barButtonItemWMSKarte, true);
            this.ribbonPageGroupHintergrundebenen.ItemLinks.Add(this.barButtonItemOSMKarte);
            this.ribbonPageGroupHintergrundebenen.Name = "ribbonPageGroupHintergrundebenen";
            this.ribbonPageGroupHintergrundebenen.Text = "Hintergrundebenen";
            // 
            // ribbonPageGroup3DPDF
            // 
            this.ribbonPageGroup3DPDF.ItemLinks.Add(this.barButtonItem3DPDF);
            this.ribbonPageGroup3DPDF.Name = "ribbonPageGroup3DPDF";
            this.ribbonPageGroup3DPDF.Text = "3D-PDF";
            // 
            // ribbonPageGroupSymbole
            // 
            this.ribbonPageGroupSymbole.AllowTextClipping = false;
            this.ribbonPageGroupSymbole.ItemLinks.Add(this.BasisImexSymbolImportBitmap);
            this.ribbonPageGroupSymbole.ItemLinks.Add(this.BasisImexSymbolImportDWG);
            this.ribbonPageGroupSymbole.Name = "ribbonPageGroupSymbole";
            this.ribbonPageGroupSymbole.Text = "Symbole";
            // 
            // ImportExportPunktwolkeGroup
            // 
            this.ImportExportPunktwolkeGroup.ItemLinks.Add(this.barButtonItem_PointCloudStart);
            this.ImportExportPunktwolkeGroup.ItemLinks.Add(this.barButtonItem_ImportPointCloudData);
            this.ImportExportPunktwolkeGroup.ItemLinks.Add(this.barButtonItem_PointCloudPathChange);
            this.ImportExportPunktwolkeGroup.ItemLinks.Add(this.barButtonItem_PointCloudPathDelete);
            this.ImportExportPunktwolkeGroup.Name = "ImportExportPunktwolkeGroup";
            this.ImportExportPunktwolkeGroup.Text = "Punktwolke";
            // 
            // ribbonPageGroupOBMENO
            // 
            this.ribbonPageGroupOBMENO.AllowTextClipping = false;
            this.ribbonPageGroupOBMENO.ItemLinks.Add(this.BasisImexItemMTSPAL);
            this.ribbonPageGroupOBMENO.ItemLinks.Add(this.BasisImexVerdichtungsprotokolle);
            this.ribbonPageGroupOBMENO.ItemLinks.Add(this.BasisImexHomogenBereiche);
            this.ribbonPageGroupOBMENO.Name = "ribbonPageGroupOBMENO";
            this.ribbonPageGroupOBMENO.Text = "Monteur - Tagebuch-Software";
            // 
            // ribbonPageGroupMMC
            // 
            this.ribbonPageGroupMMC.AllowTextClipping = false;
            this.ribbonPageGroupMMC.ItemLinks.Add(this.barButtonItemMMCImport);
            this.ribbonPageGroupMMC.ItemLinks.Add(this.barButtonItemMMCExport);
            this.ribbonPageGroupMMC.Name = "ribbonPageGroupMMC";
            this.ribbonPageGroupMMC.Text = "MultiModellContainer";
            // 
            // ribbonPageGroupLandXML
            // 
            this.ribbonPageGroupLandXML.ItemLinks.Add(this.barButtonItemLandXmlImport);
            this.ribbonPageGroupLandXML.ItemLinks.Add(this.barButtonItemLandXmlExport);
            this.ribbonPageGroupLandXML.Name = "ribbonPageGroupLandXML";
            this.ribbonPageGroupLandXML.Text = "LandXML";
            // 
            // ribbonPageGroupGeoJson
            // 
            this.ribbonPageGroupGeoJson.ItemLinks.Add(this.butImportGeoJson);
            this.ribbonPageGroupGeoJson.Name = "ribbonPageGroupGeoJson";
            this.ribbonPageGroupGeoJson.Text = "GeoJSON";
            // 
            // BasisImexImportDWG
            // 
            this.BasisImexImportDWG.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.BasisImexImportDWG.Caption = "Importieren";
            this.BasisImexImportDWG.Id = 7;
            this.BasisImexImportDWG.Name = "BasisImexImportDWG";
            this.BasisImexImportDWG.Visibility = BarItemVisibility.Never;
            this.BasisImexImportDWG.ItemClick += new ItemClickEventHandler(this.iLayerImportDWG_ItemClick);
            // 
            // barButtonItemCPIXMLImport
            // 
            this.barButtonItemCPIXMLImport.Caption = "iLayer\r\nImport\r\nCPIXML";
            this.barButtonItemCPIXMLImport.Id = 5;
            this.barButtonItemCPIXMLImport.Name = "barButtonItemCPIXMLImport";
            this.barButtonItemCPIXMLImport.ItemClick += new ItemClickEventHandler(this.barButtonItemCPIXMLImport_ItemClick);
            // 
            // iLayerExportCPIXML
            // 
            this.iLayerExportCPIXML.Caption = "iLayer\r\nExport\r\nCPIXML";
            this.iLayerExportCPIXML.Id = 4;
            this.iLayerExportCPIXML.Name = "iLayerExportCPIXML";
            this.iLayerExportCPIXML.ItemClick += new ItemClickEventHandler(this.iLayerExportCPIXML_ItemClick);
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Name = "ribbonPage2";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 17;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = RibbonItemStyles.Large;
            // 
            // xRibbonBasisImportExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1661, 212);
            this.Controls.Add(this.ribbonControlBasisImex);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "xRibbonBasisImportExport";
            this.Text = "xRibbonBasisImportExport";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlBasisImex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
