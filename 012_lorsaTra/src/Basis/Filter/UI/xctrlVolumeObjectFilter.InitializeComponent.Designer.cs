namespace lorsaTra.Basis.Filter.UI {
    public partial class xctrlVolumeObjectFilter : DevExpress.XtraEditors.XtraUserControl {
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlVolumeObjectFilter));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem6 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem7 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem8 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem9 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem10 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem11 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem12 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem29 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem13 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem30 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem31 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem14 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem33 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem15 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem35 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem16 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem36 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem37 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem17 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem38 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem18 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem39 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem40 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem19 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem41 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem42 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem20 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem43 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem44 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem21 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem45 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem46 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem22 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem47 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem48 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem23 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem49 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem50 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem24 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem51 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem52 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem25 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem53 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem54 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem55 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem56 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip33 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem57 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem58 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip35 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem59 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem60 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip37 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem26 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem61 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip38 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem62 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonObjDelSingle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonObjDelSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonObjDelFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonUnifySelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonUnifyFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonUnifyAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPropDelSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPropDelFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonMoveDeltaZ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAddCol = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDelCols = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonInvertSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSaveInCatalog = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCheckVolumeObject = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonEdgeView = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExtractDGM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonViewOptionsSelectionMode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFilterSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonColumnBestFit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDelCells = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPolySelect = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonpolyDeselect = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAddPropCategory = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSelect3D = new DevExpress.XtraBars.BarButtonItem();
            this.barToggleSwitchVisualUpdates = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.barButtonCutVolumesOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonMergeVolumes = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonQTO = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonBRZExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonVisibilityToFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonVisibilityToSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonTrashCan = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGrouppCreation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSplitVolume = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRemoveDuplicateTriangles = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonQTO_OZ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonVisibilityToAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonREB_Export = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonNormalDebug = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSelectionFlipNormals = new DevExpress.XtraBars.BarButtonItem();
            this.Preview_QOT = new DevExpress.XtraBars.BarButtonItem();
            this.butMeasureLength = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonTransform = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCut = new DevExpress.XtraBars.BarButtonItem();
            this.butPrism = new DevExpress.XtraBars.BarButtonItem();
            this.butREB22013 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectByControlCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHoehenvergleichPunktwolke = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVolumenPunktwolke = new DevExpress.XtraBars.BarButtonItem();
            this.butCostEstimation = new DevExpress.XtraBars.BarButtonItem();
            this.butTransform = new DevExpress.XtraBars.BarButtonItem();
            this.butMerge = new DevExpress.XtraBars.BarButtonItem();
            this.butRotateAxis = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEmbankmentOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditTriangulation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLine3DView = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBordersFromSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloneTriangulation = new DevExpress.XtraBars.BarButtonItem();
            this.barButMergeBottom = new DevExpress.XtraBars.BarButtonItem();
            this.barButSingleVolume = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExtractHull = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTriangulateSurface = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSalamiCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReducePoints = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemColorByHeight = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRemovePointsInPoly = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNameSequentially = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSwitchYZ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReducePointsDX = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditQtyParams = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemZoomSelection = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageVolumeObjects = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupVisibility = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAdvancedSelection = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupProperties = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDeleteObject = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMisc = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupOptions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupTransf = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupErzeugen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupKopieren = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPagePruefung = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupCheck = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageExport = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupQTO = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBMExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageTestRange = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupTestTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.volumeObject3DFilterGrid = new lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid();
            this.ribbonPageGroupDiv = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barEditItemRibbonMainSearch = new DevExpress.XtraBars.BarEditItem();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelLeft = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.VolumeDirTree = new lorsaTra.Basis.Filter.UI.xctrlVolumeDirTree();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockPanelLeft.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(35, 37, 35, 37);
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barButtonObjDelSingle,
            this.barButtonObjDelSelection,
            this.barButtonObjDelFilter,
            this.barButtonUnifySelection,
            this.barButtonUnifyFilter,
            this.barButtonUnifyAll,
            this.barButtonPropDelSelection,
            this.barButtonPropDelFilter,
            this.barButtonMoveDeltaZ,
            this.barButtonAddCol,
            this.barButtonDelCols,
            this.barButtonInvertSelection,
            this.barButtonSaveInCatalog,
            this.barButtonCheckVolumeObject,
            this.barButtonEdgeView,
            this.barButtonExtractDGM,
            this.barButtonViewOptionsSelectionMode,
            this.barButtonFilterSelection,
            this.barButtonColumnBestFit,
            this.barButtonDelCells,
            this.barButtonPolySelect,
            this.barButtonpolyDeselect,
            this.barButtonAddPropCategory,
            this.barButtonSelect3D,
            this.barToggleSwitchVisualUpdates,
            this.barButtonCutVolumesOnLine,
            this.barButtonMergeVolumes,
            this.barButtonQTO,
            this.barButtonBRZExport,
            this.barButtonVisibilityToFilter,
            this.barButtonVisibilityToSelection,
            this.barButtonTrashCan,
            this.barButtonGrouppCreation,
            this.barButtonItemSplitVolume,
            this.barButtonItemRemoveDuplicateTriangles,
            this.barButtonQTO_OZ,
            this.barButtonVisibilityToAll,
            this.barButtonREB_Export,
            this.barButtonNormalDebug,
            this.barButtonSelectionFlipNormals,
            this.Preview_QOT,
            this.butMeasureLength,
            this.barButtonTransform,
            this.barButtonItemCut,
            this.butPrism,
            this.butREB22013,
            this.barButtonItemSelectByControlCut,
            this.barButtonItemHoehenvergleichPunktwolke,
            this.barButtonItemVolumenPunktwolke,
            this.butCostEstimation,
            this.butTransform,
            this.butMerge,
            this.butRotateAxis,
            this.barButtonItemEmbankmentOnLine,
            this.barButtonItemEditTriangulation,
            this.barButtonItemLine3DView,
            this.barButtonItemBordersFromSelection,
            this.barButtonItemCloneTriangulation,
            this.barButMergeBottom,
            this.barButSingleVolume,
            this.barButtonExtractHull,
            this.barButtonItemTriangulateSurface,
            this.barButtonItemSalamiCut,
            this.barButtonItemReducePoints,
            this.barButtonItemColorByHeight,
            this.barButtonItemRemovePointsInPoly,
            this.barButtonItemNameSequentially,
            this.barButtonItemSwitchYZ,
            this.barButtonItemReducePointsDX,
            this.barButtonItemEditQtyParams,
            this.barButtonItemZoomSelection});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.ribbonControl.MaxItemId = 90;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsMenuMinWidth = 385;
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageVolumeObjects,
            this.ribbonPageFunktionen,
            this.ribbonPagePruefung,
            this.ribbonPageExport,
            this.ribbonPageTestRange});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowQatLocationSelector = false;
            this.ribbonControl.ShowSearchItem = true;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1369, 150);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.CustomizeSearchMenu += new DevExpress.XtraBars.Ribbon.RibbonSearchMenuEventHandler(this.ribbonControl_CustomizeSearchMenu);
            // 
            // barButtonObjDelSingle
            // 
            this.barButtonObjDelSingle.Caption = "Objekt löschen 1";
            this.barButtonObjDelSingle.Id = 1;
            this.barButtonObjDelSingle.Name = "barButtonObjDelSingle";
            // 
            // barButtonObjDelSelection
            // 
            this.barButtonObjDelSelection.Caption = "Objekte löschen";
            this.barButtonObjDelSelection.Id = 2;
            this.barButtonObjDelSelection.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonObjDelSelection.ImageOptions.Image")));
            this.barButtonObjDelSelection.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonObjDelSelection.ImageOptions.LargeImage")));
            this.barButtonObjDelSelection.Name = "barButtonObjDelSelection";
            this.barButtonObjDelSelection.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonObjDelSelection.SearchTags = "Objekt Volumen Befund löschen";
            toolTipTitleItem1.Text = "Objekte löschen";
            toolTipItem1.Text = "Selektierte Befunde/Masseobjekte löschen";
            toolTipItem2.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem2.Appearance.Options.UseForeColor = true;
            toolTipItem2.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipItem2);
            this.barButtonObjDelSelection.SuperTip = superToolTip1;
            this.barButtonObjDelSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjDelSelectionClick);
            // 
            // barButtonObjDelFilter
            // 
            this.barButtonObjDelFilter.Caption = "Alle Objekte löschen";
            this.barButtonObjDelFilter.Id = 3;
            this.barButtonObjDelFilter.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonObjDelFilter.ImageOptions.Image")));
            this.barButtonObjDelFilter.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonObjDelFilter.ImageOptions.LargeImage")));
            this.barButtonObjDelFilter.Name = "barButtonObjDelFilter";
            this.barButtonObjDelFilter.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large)));
            this.barButtonObjDelFilter.SearchTags = "Objekt Volumen Befund Alle noch anzeigen löschen";
            toolTipTitleItem2.Text = "Alle Objekte löschen";
            toolTipItem3.Text = "Selektierte Befunde/Masseobjekte löschen";
            toolTipItem4.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem4.Appearance.Options.UseForeColor = true;
            toolTipItem4.Text = "Dieser Schalter setzt keine Filter in der Datenstruktur.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem3);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipItem4);
            this.barButtonObjDelFilter.SuperTip = superToolTip2;
            this.barButtonObjDelFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjDelFilterClick);
            // 
            // barButtonUnifySelection
            // 
            this.barButtonUnifySelection.Caption = "Objekte löschen";
            this.barButtonUnifySelection.Id = 5;
            this.barButtonUnifySelection.Name = "barButtonUnifySelection";
            // 
            // barButtonUnifyFilter
            // 
            this.barButtonUnifyFilter.Caption = "Alle Objekte löschen";
            this.barButtonUnifyFilter.Id = 6;
            this.barButtonUnifyFilter.Name = "barButtonUnifyFilter";
            // 
            // barButtonUnifyAll
            // 
            this.barButtonUnifyAll.Caption = "Alle Objekte überarbeiten";
            this.barButtonUnifyAll.Id = 7;
            this.barButtonUnifyAll.Name = "barButtonUnifyAll";
            // 
            // barButtonPropDelSelection
            // 
            this.barButtonPropDelSelection.Caption = "Objekte löschen";
            this.barButtonPropDelSelection.Id = 9;
            this.barButtonPropDelSelection.Name = "barButtonPropDelSelection";
            // 
            // barButtonPropDelFilter
            // 
            this.barButtonPropDelFilter.Caption = "Alle Objekte löschen";
            this.barButtonPropDelFilter.Id = 10;
            this.barButtonPropDelFilter.Name = "barButtonPropDelFilter";
            // 
            // barButtonMoveDeltaZ
            // 
            this.barButtonMoveDeltaZ.Caption = "Z verschieben";
            this.barButtonMoveDeltaZ.Id = 12;
            this.barButtonMoveDeltaZ.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonMoveDeltaZ.ImageOptions.SvgImage")));
            this.barButtonMoveDeltaZ.Name = "barButtonMoveDeltaZ";
            this.barButtonMoveDeltaZ.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonMoveDeltaZ.SearchTags = "Höhe verschieben Hoch Runter Index";
            toolTipTitleItem3.Text = "Höhen verschieben";
            toolTipItem5.Text = "Alle noch angezeigten Befunde/Masseobjekte höher/tiefer versetzen";
            toolTipItem6.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem6.Appearance.Options.UseForeColor = true;
            toolTipItem6.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem5);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipItem6);
            this.barButtonMoveDeltaZ.SuperTip = superToolTip3;
            this.barButtonMoveDeltaZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveDeltaZClick);
            // 
            // barButtonAddCol
            // 
            this.barButtonAddCol.Caption = "Spalte hinzufügen";
            this.barButtonAddCol.Id = 13;
            this.barButtonAddCol.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonAddCol.ImageOptions.Image")));
            this.barButtonAddCol.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonAddCol.ImageOptions.LargeImage")));
            this.barButtonAddCol.Name = "barButtonAddCol";
            this.barButtonAddCol.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonAddCol.SearchTags = "Spalte addieren Eigenschaft";
            toolTipTitleItem4.Text = "Spalte hinzufügen";
            toolTipItem7.Text = "Feld für Benutzereigenschaften von Objekten erzeugen";
            toolTipItem8.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem8.Appearance.Options.UseForeColor = true;
            toolTipItem8.Text = resources.GetString("toolTipItem8.Text");
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem7);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipItem8);
            this.barButtonAddCol.SuperTip = superToolTip4;
            this.barButtonAddCol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddColClick);
            // 
            // barButtonDelCols
            // 
            this.barButtonDelCols.Caption = "Spalte löschen";
            this.barButtonDelCols.Id = 14;
            this.barButtonDelCols.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonDelCols.ImageOptions.Image")));
            this.barButtonDelCols.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonDelCols.ImageOptions.LargeImage")));
            this.barButtonDelCols.Name = "barButtonDelCols";
            this.barButtonDelCols.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonDelCols.SearchTags = "Spalte löschen Eigenschaft";
            toolTipTitleItem5.Text = "Spalte löschen";
            toolTipItem9.Text = "Feld für Benutzereigenschaften von Objekten entfernen";
            toolTipItem10.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem10.Appearance.Options.UseForeColor = true;
            toolTipItem10.Text = "Nachfragen ob spalte einstellbar.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem9);
            superToolTip5.Items.Add(toolTipSeparatorItem5);
            superToolTip5.Items.Add(toolTipItem10);
            this.barButtonDelCols.SuperTip = superToolTip5;
            this.barButtonDelCols.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveColsClick);
            // 
            // barButtonInvertSelection
            // 
            this.barButtonInvertSelection.Caption = "Auswahl Invertieren";
            this.barButtonInvertSelection.Id = 15;
            this.barButtonInvertSelection.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonInvertSelection.ImageOptions.Image")));
            this.barButtonInvertSelection.Name = "barButtonInvertSelection";
            this.barButtonInvertSelection.SearchTags = "Invertieren Ausschluss";
            toolTipItem11.Text = "Aktuelle Auswahl Invertieren";
            superToolTip6.Items.Add(toolTipItem11);
            this.barButtonInvertSelection.SuperTip = superToolTip6;
            this.barButtonInvertSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InvertSelectionClick);
            // 
            // barButtonSaveInCatalog
            // 
            this.barButtonSaveInCatalog.Caption = "In Katalog speichern";
            this.barButtonSaveInCatalog.Id = 16;
            this.barButtonSaveInCatalog.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonSaveInCatalog.ImageOptions.Image")));
            this.barButtonSaveInCatalog.Name = "barButtonSaveInCatalog";
            this.barButtonSaveInCatalog.SearchTags = "Aufmaß regelbasierte Eigenschaften Katalogdaten";
            toolTipTitleItem6.Text = "Regelbasierte Eigenschaften zu...";
            toolTipItem12.Text = "...Aufmaßen speichern";
            toolTipItem13.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem13.Appearance.Options.UseForeColor = true;
            toolTipItem13.Text = "Geometrische- und Bewegungsinformationen der einzelnen Schnitte bleiben als einzel" +
    "ne Objekte erhalten.";
            superToolTip7.Items.Add(toolTipTitleItem6);
            superToolTip7.Items.Add(toolTipItem12);
            superToolTip7.Items.Add(toolTipSeparatorItem6);
            superToolTip7.Items.Add(toolTipItem13);
            this.barButtonSaveInCatalog.SuperTip = superToolTip7;
            this.barButtonSaveInCatalog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveToCatalogueClick);
            // 
            // barButtonCheckVolumeObject
            // 
            this.barButtonCheckVolumeObject.Caption = "Geometrie prüfen";
            this.barButtonCheckVolumeObject.Id = 18;
            this.barButtonCheckVolumeObject.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonCheckVolumeObject.ImageOptions.SvgImage")));
            this.barButtonCheckVolumeObject.Name = "barButtonCheckVolumeObject";
            this.barButtonCheckVolumeObject.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonCheckVolumeObject.SearchTags = "schließbar Kugel-Volumen Kontrolle";
            toolTipTitleItem7.Text = "Geometrie prüfen";
            toolTipItem14.Text = "Geometrie der Objekte prüfen";
            toolTipItem15.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem15.Appearance.Options.UseForeColor = true;
            toolTipItem15.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip8.Items.Add(toolTipTitleItem7);
            superToolTip8.Items.Add(toolTipItem14);
            superToolTip8.Items.Add(toolTipSeparatorItem7);
            superToolTip8.Items.Add(toolTipItem15);
            this.barButtonCheckVolumeObject.SuperTip = superToolTip8;
            this.barButtonCheckVolumeObject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CheckVolumeObjectClick);
            // 
            // barButtonEdgeView
            // 
            this.barButtonEdgeView.Caption = "Rand anzeigen";
            this.barButtonEdgeView.Id = 19;
            this.barButtonEdgeView.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonEdgeView.ImageOptions.SvgImage")));
            this.barButtonEdgeView.Name = "barButtonEdgeView";
            this.barButtonEdgeView.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonEdgeView.SearchTags = "Darstellung Kanten-Rand-Skelett-Modell-Kabel";
            toolTipTitleItem8.Text = "Rand anzeigen";
            toolTipItem16.Text = "Ansicht der Objekte von Volumen auf Kabel etc ändern";
            toolTipItem17.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem17.Appearance.Options.UseForeColor = true;
            toolTipItem17.Text = "Schaltert vorrübergehend Ansicht des 3DViews um, nach neu öffnen der Maske sind di" +
    "e gespeicherten Ansichteinstellung aber wieder sichtbar.";
            superToolTip9.Items.Add(toolTipTitleItem8);
            superToolTip9.Items.Add(toolTipItem16);
            superToolTip9.Items.Add(toolTipSeparatorItem8);
            superToolTip9.Items.Add(toolTipItem17);
            this.barButtonEdgeView.SuperTip = superToolTip9;
            this.barButtonEdgeView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EdgeViewClick);
            // 
            // barButtonExtractDGM
            // 
            this.barButtonExtractDGM.Caption = "Höhenmodell erzeugen";
            this.barButtonExtractDGM.Id = 20;
            this.barButtonExtractDGM.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonExtractDGM.ImageOptions.Image")));
            this.barButtonExtractDGM.Name = "barButtonExtractDGM";
            this.barButtonExtractDGM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonExtractDGM.SearchTags = "Horizont Höhen Model";
            toolTipTitleItem9.Text = "Höhenmodell erzeugen";
            toolTipItem18.Text = "...Höhenmodell der Aufmaß Ober- und Unterflächen erzeugen";
            toolTipItem19.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem19.Appearance.Options.UseForeColor = true;
            toolTipItem19.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip10.Items.Add(toolTipTitleItem9);
            superToolTip10.Items.Add(toolTipItem18);
            superToolTip10.Items.Add(toolTipSeparatorItem9);
            superToolTip10.Items.Add(toolTipItem19);
            this.barButtonExtractDGM.SuperTip = superToolTip10;
            this.barButtonExtractDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExtractDGMHorizonClick);
            // 
            // barButtonViewOptionsSelectionMode
            // 
            this.barButtonViewOptionsSelectionMode.Caption = "Einstellungen der Auswahl";
            this.barButtonViewOptionsSelectionMode.Id = 21;
            this.barButtonViewOptionsSelectionMode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonViewOptionsSelectionMode.ImageOptions.Image")));
            this.barButtonViewOptionsSelectionMode.Name = "barButtonViewOptionsSelectionMode";
            this.barButtonViewOptionsSelectionMode.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonViewOptionsSelectionMode.SearchTags = "Effizienz Umschalten";
            toolTipTitleItem10.Text = "Bearbeitungs-Optionen";
            toolTipItem20.Text = "Legt fest wie umfangreich die Folge-Operationen beim selektieren sind.";
            toolTipItem21.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem21.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem21.Appearance.Options.UseForeColor = true;
            superToolTip11.Items.Add(toolTipTitleItem10);
            superToolTip11.Items.Add(toolTipItem20);
            superToolTip11.Items.Add(toolTipSeparatorItem10);
            superToolTip11.Items.Add(toolTipItem21);
            this.barButtonViewOptionsSelectionMode.SuperTip = superToolTip11;
            this.barButtonViewOptionsSelectionMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ViewOptionsSelectionModeClick);
            // 
            // barButtonFilterSelection
            // 
            this.barButtonFilterSelection.Caption = "Situativen Filter einblenden";
            this.barButtonFilterSelection.Id = 26;
            this.barButtonFilterSelection.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonFilterSelection.ImageOptions.Image")));
            this.barButtonFilterSelection.Name = "barButtonFilterSelection";
            this.barButtonFilterSelection.SearchTags = "Filter Zellenwert Schnell";
            toolTipTitleItem11.Text = "Schnelfilter anzeigen/verstecken";
            toolTipItem22.Text = "Ein/Ausblenden der Filterzeile";
            toolTipItem23.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem23.Appearance.Options.UseForeColor = true;
            toolTipItem23.Text = "Auch kann die schnelle Suche über das Kontextmenü der jeweilgen Zelle aufgerufen " +
    "werden.";
            superToolTip12.Items.Add(toolTipTitleItem11);
            superToolTip12.Items.Add(toolTipItem22);
            superToolTip12.Items.Add(toolTipItem23);
            this.barButtonFilterSelection.SuperTip = superToolTip12;
            this.barButtonFilterSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FilterSelectionClick);
            // 
            // barButtonColumnBestFit
            // 
            this.barButtonColumnBestFit.Caption = "Spaltenbreite optimieren";
            this.barButtonColumnBestFit.Id = 29;
            this.barButtonColumnBestFit.Name = "barButtonColumnBestFit";
            this.barButtonColumnBestFit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonColumnBestFit.SearchTags = "Optimale Spaltenbreite Transparenz Transferenz";
            toolTipItem24.Text = "Return mit genau 1 Objekt";
            superToolTip13.Items.Add(toolTipItem24);
            this.barButtonColumnBestFit.SuperTip = superToolTip13;
            this.barButtonColumnBestFit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ColumnBestFitClick);
            // 
            // barButtonDelCells
            // 
            this.barButtonDelCells.Caption = "Zellenwert löschen";
            this.barButtonDelCells.Id = 30;
            this.barButtonDelCells.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonDelCells.ImageOptions.Image")));
            this.barButtonDelCells.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonDelCells.ImageOptions.LargeImage")));
            this.barButtonDelCells.Name = "barButtonDelCells";
            this.barButtonDelCells.SearchTags = "Wert zurücksetzen Wertänderung rückgängig";
            toolTipTitleItem12.Text = "Wert löschen";
            toolTipItem25.Text = "Entfernt die Eigenschaftswerte";
            toolTipItem26.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem26.Appearance.Options.UseForeColor = true;
            toolTipItem26.Text = "Auch kann die schnelle Suche über das Kontextmenü der jeweilgen Zelle aufgerufen " +
    "werden.";
            superToolTip14.Items.Add(toolTipTitleItem12);
            superToolTip14.Items.Add(toolTipItem25);
            superToolTip14.Items.Add(toolTipSeparatorItem11);
            superToolTip14.Items.Add(toolTipItem26);
            this.barButtonDelCells.SuperTip = superToolTip14;
            this.barButtonDelCells.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PropertyDelCellClick);
            // 
            // barButtonPolySelect
            // 
            this.barButtonPolySelect.Caption = "3D Polygon-Auswahl";
            this.barButtonPolySelect.Id = 32;
            this.barButtonPolySelect.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonPolySelect.ImageOptions.Image")));
            this.barButtonPolySelect.Name = "barButtonPolySelect";
            this.barButtonPolySelect.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonPolySelect.SearchTags = "Duller Kurs Koordinaten-Eingrenzung Zaun";
            toolTipTitleItem13.Text = "3D Bereichs-Filter";
            toolTipItem27.Text = "Definiert einen polygonalen Bereichs-Ausschnitt im 3D-View";
            toolTipItem28.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem28.Appearance.Options.UseForeColor = true;
            toolTipItem28.Text = "Punkte des Ausschnitts können importiert,angepasst und exportiert werden";
            superToolTip15.Items.Add(toolTipTitleItem13);
            superToolTip15.Items.Add(toolTipItem27);
            superToolTip15.Items.Add(toolTipSeparatorItem12);
            superToolTip15.Items.Add(toolTipItem28);
            this.barButtonPolySelect.SuperTip = superToolTip15;
            this.barButtonPolySelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PolySelectClick);
            // 
            // barButtonpolyDeselect
            // 
            this.barButtonpolyDeselect.Caption = "3D Polygon-Ausschluss";
            this.barButtonpolyDeselect.Id = 34;
            this.barButtonpolyDeselect.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonpolyDeselect.ImageOptions.Image")));
            this.barButtonpolyDeselect.Name = "barButtonpolyDeselect";
            this.barButtonpolyDeselect.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonpolyDeselect.SearchTags = "Duller Kurs Koordinaten-Eingrenzung Zaun";
            toolTipTitleItem14.Text = "3D Bereichs-Filter";
            toolTipItem29.Text = "Definiert einen polygonalen Bereichs-Ausschnitt im 3D-View";
            toolTipItem30.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem30.Appearance.Options.UseForeColor = true;
            toolTipItem30.Text = "Punkte des Ausschnitts können importiert,angepasst und exportiert werden";
            superToolTip16.Items.Add(toolTipTitleItem14);
            superToolTip16.Items.Add(toolTipItem29);
            superToolTip16.Items.Add(toolTipSeparatorItem13);
            superToolTip16.Items.Add(toolTipItem30);
            this.barButtonpolyDeselect.SuperTip = superToolTip16;
            this.barButtonpolyDeselect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PolyDeselectClick);
            // 
            // barButtonAddPropCategory
            // 
            this.barButtonAddPropCategory.Caption = "Eigenschaften-Set";
            this.barButtonAddPropCategory.Id = 35;
            this.barButtonAddPropCategory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonAddPropCategory.ImageOptions.Image")));
            this.barButtonAddPropCategory.Name = "barButtonAddPropCategory";
            this.barButtonAddPropCategory.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonAddPropCategory.SearchTags = "Spalten-Set neu zuorden PropertySet";
            this.barButtonAddPropCategory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddPropCategoryClick);
            // 
            // barButtonSelect3D
            // 
            this.barButtonSelect3D.Caption = "3D Effizienz Auswahl";
            this.barButtonSelect3D.Id = 39;
            this.barButtonSelect3D.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonSelect3D.ImageOptions.SvgImage")));
            this.barButtonSelect3D.Name = "barButtonSelect3D";
            this.barButtonSelect3D.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonSelect3D.SearchTags = "3D Einzeln Konfigurationsgrid ändert nicht nachfolgende Auswahl";
            toolTipTitleItem15.Text = "Selektionsmodus";
            toolTipItem31.Text = "Umschalten ob Selektion des Grids die 3D-Darstellung angeht, oder nicht.";
            superToolTip17.Items.Add(toolTipTitleItem15);
            superToolTip17.Items.Add(toolTipItem31);
            this.barButtonSelect3D.SuperTip = superToolTip17;
            this.barButtonSelect3D.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelectIn3DViewClick);
            // 
            // barToggleSwitchVisualUpdates
            // 
            this.barToggleSwitchVisualUpdates.BindableChecked = true;
            this.barToggleSwitchVisualUpdates.Caption = "3D-Ansicht autom. aktualisieren";
            this.barToggleSwitchVisualUpdates.Checked = true;
            this.barToggleSwitchVisualUpdates.Id = 40;
            this.barToggleSwitchVisualUpdates.Name = "barToggleSwitchVisualUpdates";
            this.barToggleSwitchVisualUpdates.SearchTags = "3D Automatisch Änderung Aktualisieren Hintergrundberechung rendern";
            toolTipTitleItem16.Text = "3D-Ansicht autom. aktualisieren";
            toolTipItem32.Text = "Aktualisiert im 3D-View auch bei mehreren Aktuallisierungen im Grid";
            toolTipItem33.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem33.Appearance.Options.UseForeColor = true;
            superToolTip18.Items.Add(toolTipTitleItem16);
            superToolTip18.Items.Add(toolTipItem32);
            superToolTip18.Items.Add(toolTipSeparatorItem14);
            superToolTip18.Items.Add(toolTipItem33);
            this.barToggleSwitchVisualUpdates.SuperTip = superToolTip18;
            this.barToggleSwitchVisualUpdates.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleVisualUpdatesCheckedChanged);
            // 
            // barButtonCutVolumesOnLine
            // 
            this.barButtonCutVolumesOnLine.Caption = "Zaunmodell-Schnittmodus";
            this.barButtonCutVolumesOnLine.Id = 43;
            this.barButtonCutVolumesOnLine.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonCutVolumesOnLine.ImageOptions.SvgImage")));
            this.barButtonCutVolumesOnLine.Name = "barButtonCutVolumesOnLine";
            this.barButtonCutVolumesOnLine.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonCutVolumesOnLine.SearchTags = "Zaun Polygon Schnitt Umdefinieren";
            toolTipItem34.Text = "Diese Funktion ändert nicht nur die aktuellen selektierten Objekte (falls es aber " +
    "geändert wird, wird es geändert)";
            toolTipItem35.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem35.Appearance.Options.UseForeColor = true;
            toolTipItem35.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip19.Items.Add(toolTipItem34);
            superToolTip19.Items.Add(toolTipSeparatorItem15);
            superToolTip19.Items.Add(toolTipItem35);
            this.barButtonCutVolumesOnLine.SuperTip = superToolTip19;
            this.barButtonCutVolumesOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CutVolumesOnLineClick);
            // 
            // barButtonMergeVolumes
            // 
            this.barButtonMergeVolumes.Caption = "Auswahl vereinigen";
            this.barButtonMergeVolumes.Id = 44;
            this.barButtonMergeVolumes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonMergeVolumes.ImageOptions.SvgImage")));
            this.barButtonMergeVolumes.Name = "barButtonMergeVolumes";
            this.barButtonMergeVolumes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonMergeVolumes.SearchTags = "Sammlung Summe";
            toolTipItem36.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem36.Appearance.Options.UseForeColor = true;
            toolTipItem36.Text = "Sollten alle Volumen die gleichen Werte haben werden diese ordentlich übernommen";
            superToolTip20.Items.Add(toolTipSeparatorItem16);
            superToolTip20.Items.Add(toolTipItem36);
            this.barButtonMergeVolumes.SuperTip = superToolTip20;
            this.barButtonMergeVolumes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MergeSelectionClick);
            // 
            // barButtonQTO
            // 
            this.barButtonQTO.Caption = "QTO-Abrechnung erzeugen";
            this.barButtonQTO.Id = 45;
            this.barButtonQTO.Name = "barButtonQTO";
            this.barButtonQTO.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem17.Text = "QTO-Abrechnung erzeugen";
            toolTipItem37.Text = "QTO 1.0 Druckansicht anzeigen";
            toolTipItem38.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem38.Appearance.Options.UseForeColor = true;
            toolTipItem38.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip21.Items.Add(toolTipTitleItem17);
            superToolTip21.Items.Add(toolTipItem37);
            superToolTip21.Items.Add(toolTipSeparatorItem17);
            superToolTip21.Items.Add(toolTipItem38);
            this.barButtonQTO.SuperTip = superToolTip21;
            this.barButtonQTO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.QTOClick);
            // 
            // barButtonBRZExport
            // 
            this.barButtonBRZExport.Caption = "BRZ-Datei erzeugen";
            this.barButtonBRZExport.Id = 46;
            this.barButtonBRZExport.Name = "barButtonBRZExport";
            this.barButtonBRZExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem39.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem39.Appearance.Options.UseForeColor = true;
            toolTipItem39.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip22.Items.Add(toolTipSeparatorItem18);
            superToolTip22.Items.Add(toolTipItem39);
            this.barButtonBRZExport.SuperTip = superToolTip22;
            this.barButtonBRZExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BRZExportClick);
            // 
            // barButtonVisibilityToFilter
            // 
            this.barButtonVisibilityToFilter.Caption = "Anzeigen/Verbergen gemäß Filter";
            this.barButtonVisibilityToFilter.Id = 48;
            this.barButtonVisibilityToFilter.Name = "barButtonVisibilityToFilter";
            this.barButtonVisibilityToFilter.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem18.Text = "Sichtbarkeit der Objekte gemäß Filter";
            toolTipItem40.Text = "Alle noch angezeigten Objekte im 3D-View anzeigen.";
            toolTipItem41.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem41.Appearance.Options.UseForeColor = true;
            toolTipItem41.Text = "Dieser Schalter setzt keine Filter in der Datenstruktur.";
            superToolTip23.Items.Add(toolTipTitleItem18);
            superToolTip23.Items.Add(toolTipItem40);
            superToolTip23.Items.Add(toolTipSeparatorItem19);
            superToolTip23.Items.Add(toolTipItem41);
            this.barButtonVisibilityToFilter.SuperTip = superToolTip23;
            this.barButtonVisibilityToFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SetVisibilityToFilterClick);
            // 
            // barButtonVisibilityToSelection
            // 
            this.barButtonVisibilityToSelection.Caption = "Anzeigen/Verbergen gemäß Auswahl";
            this.barButtonVisibilityToSelection.Id = 49;
            this.barButtonVisibilityToSelection.Name = "barButtonVisibilityToSelection";
            this.barButtonVisibilityToSelection.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem19.Text = "Sichtbarkeit der Objekte gemäß Auswahl";
            toolTipItem42.Text = "Alle Selektierten Objekte im 3D-View anzeigen.";
            toolTipItem43.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem43.Appearance.Options.UseForeColor = true;
            toolTipItem43.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip24.Items.Add(toolTipTitleItem19);
            superToolTip24.Items.Add(toolTipItem42);
            superToolTip24.Items.Add(toolTipSeparatorItem20);
            superToolTip24.Items.Add(toolTipItem43);
            this.barButtonVisibilityToSelection.SuperTip = superToolTip24;
            this.barButtonVisibilityToSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SetVisibilityToSelectionClick);
            // 
            // barButtonTrashCan
            // 
            this.barButtonTrashCan.Caption = "Benno Trash Can";
            this.barButtonTrashCan.Id = 52;
            this.barButtonTrashCan.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonTrashCan.ImageOptions.LargeImage")));
            this.barButtonTrashCan.Name = "barButtonTrashCan";
            this.barButtonTrashCan.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem20.Text = "Benno´s Trash Can";
            toolTipItem44.Text = "...zeigt kürzlich gelöschte Objekte an und erlaubt diese wiederherzustellen";
            toolTipItem45.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem45.Appearance.Options.UseForeColor = true;
            toolTipItem45.Text = "Gelöscht werden Masse-/Befundobjekte aber auch ganze Container";
            superToolTip25.Items.Add(toolTipTitleItem20);
            superToolTip25.Items.Add(toolTipItem44);
            superToolTip25.Items.Add(toolTipSeparatorItem21);
            superToolTip25.Items.Add(toolTipItem45);
            this.barButtonTrashCan.SuperTip = superToolTip25;
            this.barButtonTrashCan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTrashCanClick);
            // 
            // barButtonGrouppCreation
            // 
            this.barButtonGrouppCreation.Caption = "Zuordnung..";
            this.barButtonGrouppCreation.Id = 53;
            this.barButtonGrouppCreation.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonGrouppCreation.ImageOptions.SvgImage")));
            this.barButtonGrouppCreation.Name = "barButtonGrouppCreation";
            this.barButtonGrouppCreation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem21.Text = "Objekt-Container Verwaltung";
            toolTipItem47.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem47.Appearance.Options.UseForeColor = true;
            toolTipItem47.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip26.Items.Add(toolTipTitleItem21);
            superToolTip26.Items.Add(toolTipItem46);
            superToolTip26.Items.Add(toolTipSeparatorItem22);
            superToolTip26.Items.Add(toolTipItem47);
            this.barButtonGrouppCreation.SuperTip = superToolTip26;
            this.barButtonGrouppCreation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveSelectionToContainerClick);
            // 
            // barButtonItemSplitVolume
            // 
            this.barButtonItemSplitVolume.Caption = "Magic Cut";
            this.barButtonItemSplitVolume.Id = 54;
            this.barButtonItemSplitVolume.Name = "barButtonItemSplitVolume";
            toolTipTitleItem22.Text = "Zerschneiden mit Verbindungslinie";
            toolTipItem48.Text = "...erzeugt aus zwei verbundenden Objekten die durch eine zu zeichnende polyeder L" +
    "inie getrennt werden sollen, halbierte Negativobjekte an den entsprechenden Stel" +
    "len";
            toolTipItem49.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem49.Appearance.Options.UseForeColor = true;
            superToolTip27.Items.Add(toolTipTitleItem22);
            superToolTip27.Items.Add(toolTipItem48);
            superToolTip27.Items.Add(toolTipSeparatorItem23);
            superToolTip27.Items.Add(toolTipItem49);
            this.barButtonItemSplitVolume.SuperTip = superToolTip27;
            this.barButtonItemSplitVolume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSplitVolume_ItemClick);
            // 
            // barButtonItemRemoveDuplicateTriangles
            // 
            this.barButtonItemRemoveDuplicateTriangles.Caption = "Doppelflächen löschen";
            this.barButtonItemRemoveDuplicateTriangles.Id = 55;
            this.barButtonItemRemoveDuplicateTriangles.Name = "barButtonItemRemoveDuplicateTriangles";
            toolTipTitleItem23.Text = "Doppelflächen löschen";
            toolTipItem50.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem51.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem51.Appearance.Options.UseForeColor = true;
            toolTipItem51.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip28.Items.Add(toolTipTitleItem23);
            superToolTip28.Items.Add(toolTipItem50);
            superToolTip28.Items.Add(toolTipSeparatorItem24);
            superToolTip28.Items.Add(toolTipItem51);
            this.barButtonItemRemoveDuplicateTriangles.SuperTip = superToolTip28;
            this.barButtonItemRemoveDuplicateTriangles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveDuplicateTriangles_ItemClick);
            // 
            // barButtonQTO_OZ
            // 
            this.barButtonQTO_OZ.Caption = "QTO-OZ-Abrechnung erzeugen";
            this.barButtonQTO_OZ.Id = 56;
            this.barButtonQTO_OZ.Name = "barButtonQTO_OZ";
            this.barButtonQTO_OZ.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem24.Text = "QTO-OZ-Abrechnung erzeugen";
            toolTipItem52.Text = "QTO 1.0 Druckansicht anzeigen";
            toolTipItem53.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem53.Appearance.Options.UseForeColor = true;
            toolTipItem53.Text = "Nachfragen ob objekte gelöscht werden sollen einstellbar.";
            superToolTip29.Items.Add(toolTipTitleItem24);
            superToolTip29.Items.Add(toolTipItem52);
            superToolTip29.Items.Add(toolTipSeparatorItem25);
            superToolTip29.Items.Add(toolTipItem53);
            this.barButtonQTO_OZ.SuperTip = superToolTip29;
            this.barButtonQTO_OZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonQTO_OZ_ItemClick);
            // 
            // barButtonVisibilityToAll
            // 
            this.barButtonVisibilityToAll.Caption = "Alle anzeigen";
            this.barButtonVisibilityToAll.Id = 57;
            this.barButtonVisibilityToAll.Name = "barButtonVisibilityToAll";
            this.barButtonVisibilityToAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonVisibilityToAll.SearchTags = "Anzeigen";
            toolTipTitleItem25.Text = "Sichtbarkeit der Objekte gemäß Auswahl";
            toolTipItem54.Text = "Alle Masse-/Befundobjekte im 3D-View anzeigen.";
            superToolTip30.Items.Add(toolTipTitleItem25);
            superToolTip30.Items.Add(toolTipItem54);
            this.barButtonVisibilityToAll.SuperTip = superToolTip30;
            this.barButtonVisibilityToAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SetVisibilityToAllClick);
            // 
            // barButtonREB_Export
            // 
            this.barButtonREB_Export.Caption = "REB-Export";
            this.barButtonREB_Export.Id = 59;
            this.barButtonREB_Export.Name = "barButtonREB_Export";
            this.barButtonREB_Export.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonREB_Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.D11ExportClick);
            // 
            // barButtonNormalDebug
            // 
            this.barButtonNormalDebug.Caption = "Normalen anzeigen";
            this.barButtonNormalDebug.Id = 58;
            this.barButtonNormalDebug.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonNormalDebug.ImageOptions.SvgImage")));
            this.barButtonNormalDebug.Name = "barButtonNormalDebug";
            this.barButtonNormalDebug.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem55.Text = "Zeigt die Oberflächen-normalen an";
            superToolTip31.Items.Add(toolTipItem55);
            this.barButtonNormalDebug.SuperTip = superToolTip31;
            this.barButtonNormalDebug.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonNormalDebug_ItemClick);
            // 
            // barButtonSelectionFlipNormals
            // 
            this.barButtonSelectionFlipNormals.Caption = "Normalen drehen";
            this.barButtonSelectionFlipNormals.Id = 59;
            this.barButtonSelectionFlipNormals.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonSelectionFlipNormals.ImageOptions.SvgImage")));
            this.barButtonSelectionFlipNormals.Name = "barButtonSelectionFlipNormals";
            this.barButtonSelectionFlipNormals.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSelectionFlipNormals_ItemClick);
            // 
            // Preview_QOT
            // 
            this.Preview_QOT.Caption = "Druckansicht QTO";
            this.Preview_QOT.Id = 61;
            this.Preview_QOT.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("Preview_QOT.ImageOptions.SvgImage")));
            this.Preview_QOT.Name = "Preview_QOT";
            this.Preview_QOT.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large)));
            this.Preview_QOT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonIPreviewQTO_ItemClick);
            // 
            // butMeasureLength
            // 
            this.butMeasureLength.Caption = "Punkt-Punkt-Messung";
            this.butMeasureLength.Id = 62;
            this.butMeasureLength.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("butMeasureLength.ImageOptions.SvgImage")));
            this.butMeasureLength.Name = "butMeasureLength";
            this.butMeasureLength.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem26.Text = "Punkt-Punkt-Messung";
            toolTipItem56.Text = "Im 3D-View einen Strahl mittels Rechtsklick-Maus zeichnen, nach Vollendung des Buc" +
    "hstaben \"E\"";
            superToolTip32.Items.Add(toolTipTitleItem26);
            superToolTip32.Items.Add(toolTipItem56);
            this.butMeasureLength.SuperTip = superToolTip32;
            this.butMeasureLength.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butMeasureLength_ItemClick);
            // 
            // barButtonTransform
            // 
            this.barButtonTransform.Caption = "Punkte transformieren";
            this.barButtonTransform.Id = 63;
            this.barButtonTransform.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonTransform.ImageOptions.SvgImage")));
            this.barButtonTransform.Name = "barButtonTransform";
            this.barButtonTransform.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem57.Text = "Transformiert die Punkte der Objekte anhand einer Punkt-Transformationsdatei (*.TR" +
    "S)";
            superToolTip33.Items.Add(toolTipItem57);
            this.barButtonTransform.SuperTip = superToolTip33;
            this.barButtonTransform.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTransform_ItemClick);
            // 
            // barButtonItemCut
            // 
            this.barButtonItemCut.Caption = "Auswahl zerschneiden";
            this.barButtonItemCut.Id = 64;
            this.barButtonItemCut.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemCut.ImageOptions.SvgImage")));
            this.barButtonItemCut.Name = "barButtonItemCut";
            this.barButtonItemCut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem58.Text = "Zerschneiden von Volumen";
            superToolTip34.Items.Add(toolTipItem58);
            this.barButtonItemCut.SuperTip = superToolTip34;
            this.barButtonItemCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCut_ItemClick);
            // 
            // butPrism
            // 
            this.butPrism.Caption = "Prisma-Export";
            this.butPrism.Id = 66;
            this.butPrism.Name = "butPrism";
            this.butPrism.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem59.Text = "Massenobjekte in BMM (Bauzeit+Massen-Modell) zur Simulation";
            superToolTip35.Items.Add(toolTipItem59);
            this.butPrism.SuperTip = superToolTip35;
            this.butPrism.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butPrism_ItemClick);
            // 
            // butREB22013
            // 
            this.butREB22013.Caption = "REB21013-Export";
            this.butREB22013.Id = 67;
            this.butREB22013.Name = "butREB22013";
            this.butREB22013.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem60.Text = "Ausschreibungsunterlagen nach REB51.013 und mehr ...";
            superToolTip36.Items.Add(toolTipItem60);
            this.butREB22013.SuperTip = superToolTip36;
            this.butREB22013.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butREB22013_ItemClick);
            // 
            // barButtonItemSelectByControlCut
            // 
            this.barButtonItemSelectByControlCut.Caption = "Zuordnung per Schnitt";
            this.barButtonItemSelectByControlCut.Id = 68;
            this.barButtonItemSelectByControlCut.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemSelectByControlCut.ImageOptions.SvgImage")));
            this.barButtonItemSelectByControlCut.Name = "barButtonItemSelectByControlCut";
            this.barButtonItemSelectByControlCut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem27.Text = "Selektion per Lasso-Linie";
            toolTipItem61.Text = "Lasso-Linien-Zuordnung erlaubt es viele Objekte graphisch schnell und effizient zu" +
    "zuordnen (white=ja, dark=nein)";
            superToolTip37.Items.Add(toolTipTitleItem27);
            superToolTip37.Items.Add(toolTipSeparatorItem26);
            superToolTip37.Items.Add(toolTipItem61);
            this.barButtonItemSelectByControlCut.SuperTip = superToolTip37;
            this.barButtonItemSelectByControlCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSelectByControlCut_ItemClick);
            // 
            // barButtonItemHoehenvergleichPunktwolke
            // 
            this.barButtonItemHoehenvergleichPunktwolke.Caption = "Höhenvergleich Punktwolke";
            this.barButtonItemHoehenvergleichPunktwolke.Id = 69;
            this.barButtonItemHoehenvergleichPunktwolke.Name = "barButtonItemHoehenvergleichPunktwolke";
            this.barButtonItemHoehenvergleichPunktwolke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHoehenvergleichPunktwolke_ItemClick);
            // 
            // barButtonItemVolumenPunktwolke
            // 
            this.barButtonItemVolumenPunktwolke.Caption = "Volumen über Punktwolke";
            this.barButtonItemVolumenPunktwolke.Id = 70;
            this.barButtonItemVolumenPunktwolke.Name = "barButtonItemVolumenPunktwolke";
            this.barButtonItemVolumenPunktwolke.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemVolumenPunktwolke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVolumenPunktwolke_ItemClick);
            // 
            // butCostEstimation
            // 
            this.butCostEstimation.Caption = "In Katalog speichern";
            this.butCostEstimation.Id = 71;
            this.butCostEstimation.Name = "butCostEstimation";
            this.butCostEstimation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.butCostEstimation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butCostEstimation_ItemClick);
            // 
            // butTransform
            // 
            this.butTransform.Caption = "Transformieren";
            this.butTransform.Id = 72;
            this.butTransform.Name = "butTransform";
            this.butTransform.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butTransform_ItemClick);
            // 
            // butMerge
            // 
            this.butMerge.Caption = "Auswahl vereinigen";
            this.butMerge.Id = 73;
            this.butMerge.Name = "butMerge";
            this.butMerge.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butMerge_ItemClick);
            // 
            // butRotateAxis
            // 
            this.butRotateAxis.Caption = "Rotation der Achsen";
            this.butRotateAxis.Id = 75;
            this.butRotateAxis.Name = "butRotateAxis";
            this.butRotateAxis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butRotateAxis_ItemClick);
            // 
            // barButtonItemEmbankmentOnLine
            // 
            this.barButtonItemEmbankmentOnLine.Caption = "Erhöhung/Vertiefung";
            this.barButtonItemEmbankmentOnLine.Id = 71;
            this.barButtonItemEmbankmentOnLine.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemEmbankmentOnLine.ImageOptions.SvgImage")));
            this.barButtonItemEmbankmentOnLine.Name = "barButtonItemEmbankmentOnLine";
            this.barButtonItemEmbankmentOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEmbankmentOnLine_ItemClick);
            // 
            // barButtonItemEditTriangulation
            // 
            this.barButtonItemEditTriangulation.Caption = "Oberfläche bearbeiten";
            this.barButtonItemEditTriangulation.Id = 72;
            this.barButtonItemEditTriangulation.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemEditTriangulation.ImageOptions.SvgImage")));
            this.barButtonItemEditTriangulation.Name = "barButtonItemEditTriangulation";
            this.barButtonItemEditTriangulation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditTriangulation_ItemClick);
            // 
            // barButtonItemLine3DView
            // 
            this.barButtonItemLine3DView.Caption = "Überhöhung";
            this.barButtonItemLine3DView.Id = 73;
            this.barButtonItemLine3DView.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemLine3DView.ImageOptions.SvgImage")));
            this.barButtonItemLine3DView.Name = "barButtonItemLine3DView";
            this.barButtonItemLine3DView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLine3DView_ItemClick);
            // 
            // barButtonItemBordersFromSelection
            // 
            this.barButtonItemBordersFromSelection.Id = 81;
            this.barButtonItemBordersFromSelection.Name = "barButtonItemBordersFromSelection";
            // 
            // barButtonItemCloneTriangulation
            // 
            this.barButtonItemCloneTriangulation.Caption = "Duplizieren";
            this.barButtonItemCloneTriangulation.Id = 75;
            this.barButtonItemCloneTriangulation.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemCloneTriangulation.ImageOptions.SvgImage")));
            this.barButtonItemCloneTriangulation.Name = "barButtonItemCloneTriangulation";
            this.barButtonItemCloneTriangulation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloneTriangulation_ItemClick);
            // 
            // barButMergeBottom
            // 
            this.barButMergeBottom.Caption = "Unter Fläche löschen";
            this.barButMergeBottom.Id = 75;
            this.barButMergeBottom.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButMergeBottom.ImageOptions.SvgImage")));
            this.barButMergeBottom.Name = "barButMergeBottom";
            this.barButMergeBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButMergeBottom_ItemClick);
            // 
            // barButSingleVolume
            // 
            this.barButSingleVolume.Caption = "Zeile in 3D ändern";
            this.barButSingleVolume.Id = 76;
            this.barButSingleVolume.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButSingleVolume.ImageOptions.SvgImage")));
            this.barButSingleVolume.Name = "barButSingleVolume";
            toolTipTitleItem28.Text = "Zeile im 3D-View ändern";
            toolTipItem62.Text = "Auf selektiertes Objekt klicken";
            superToolTip38.Items.Add(toolTipTitleItem28);
            superToolTip38.Items.Add(toolTipItem62);
            this.barButSingleVolume.SuperTip = superToolTip38;
            this.barButSingleVolume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButSingleVolume_ItemClick);
            // 
            // barButtonExtractHull
            // 
            this.barButtonExtractHull.Caption = "Convex-Hüll'";
            this.barButtonExtractHull.Id = 77;
            this.barButtonExtractHull.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonExtractHull.ImageOptions.SvgImage")));
            this.barButtonExtractHull.Name = "barButtonExtractHull";
            this.barButtonExtractHull.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExtractHull_ItemClick);
            // 
            // barButtonItemTriangulateSurface
            // 
            this.barButtonItemTriangulateSurface.Caption = "Abwicklung";
            this.barButtonItemTriangulateSurface.Id = 80;
            this.barButtonItemTriangulateSurface.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemTriangulateSurface.ImageOptions.SvgImage")));
            this.barButtonItemTriangulateSurface.Name = "barButtonItemTriangulateSurface";
            this.barButtonItemTriangulateSurface.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTriangulateSurface_ItemClick);
            // 
            // barButtonItemSalamiCut
            // 
            this.barButtonItemSalamiCut.Caption = "Punktwolke filtern";
            this.barButtonItemSalamiCut.Id = 82;
            this.barButtonItemSalamiCut.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemSalamiCut.ImageOptions.SvgImage")));
            this.barButtonItemSalamiCut.Name = "barButtonItemSalamiCut";
            this.barButtonItemSalamiCut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSalamiCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSalamiCut_ItemClick);
            // 
            // barButtonItemReducePoints
            // 
            this.barButtonItemReducePoints.Caption = "Reduzieren";
            this.barButtonItemReducePoints.Id = 83;
            this.barButtonItemReducePoints.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemReducePoints.ImageOptions.SvgImage")));
            this.barButtonItemReducePoints.Name = "barButtonItemReducePoints";
            this.barButtonItemReducePoints.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemReducePoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReducePoints_ItemClick);
            // 
            // barButtonItemColorByHeight
            // 
            this.barButtonItemColorByHeight.Caption = "Farbumschlag am Null-Punkt";
            this.barButtonItemColorByHeight.Id = 84;
            this.barButtonItemColorByHeight.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemColorByHeight.ImageOptions.SvgImage")));
            this.barButtonItemColorByHeight.Name = "barButtonItemColorByHeight";
            this.barButtonItemColorByHeight.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemColorByHeight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemColorByHeight_ItemClick);
            // 
            // barButtonItemRemovePointsInPoly
            // 
            this.barButtonItemRemovePointsInPoly.Caption = "Punkte entfernen";
            this.barButtonItemRemovePointsInPoly.Id = 85;
            this.barButtonItemRemovePointsInPoly.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemRemovePointsInPoly.ImageOptions.SvgImage")));
            this.barButtonItemRemovePointsInPoly.Name = "barButtonItemRemovePointsInPoly";
            this.barButtonItemRemovePointsInPoly.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemRemovePointsInPoly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemovePointsInPoly_ItemClick);
            // 
            // barButtonItemNameSequentially
            // 
            this.barButtonItemNameSequentially.Caption = "Nummerierung";
            this.barButtonItemNameSequentially.Id = 86;
            this.barButtonItemNameSequentially.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemNameSequentially.ImageOptions.SvgImage")));
            this.barButtonItemNameSequentially.Name = "barButtonItemNameSequentially";
            this.barButtonItemNameSequentially.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemNameSequentially.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNameSequentially_ItemClick);
            // 
            // barButtonItemSwitchYZ
            // 
            this.barButtonItemSwitchYZ.Caption = "Koord.-Verwechslung";
            this.barButtonItemSwitchYZ.Id = 87;
            this.barButtonItemSwitchYZ.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemSwitchYZ.ImageOptions.SvgImage")));
            this.barButtonItemSwitchYZ.Name = "barButtonItemSwitchYZ";
            this.barButtonItemSwitchYZ.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSwitchYZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSwitchYZ_ItemClick);
            // 
            // barButtonItemReducePointsDX
            // 
            this.barButtonItemReducePointsDX.Caption = "Punktwolke filtern DX";
            this.barButtonItemReducePointsDX.Id = 88;
            this.barButtonItemReducePointsDX.Name = "barButtonItemReducePointsDX";
            this.barButtonItemReducePointsDX.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemReducePointsDX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReducePointsDX_ItemClick);
            // 
            // barButtonItemEditQtyParams
            // 
            this.barButtonItemEditQtyParams.Caption = "Masseparameter Editieren";
            this.barButtonItemEditQtyParams.Id = 90;
            this.barButtonItemEditQtyParams.Name = "barButtonItemEditQtyParams";
            this.barButtonItemEditQtyParams.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemEditQtyParams.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditQtyParams_ItemClick);
            // 
            // barButtonItemZoomSelection
            // 
            this.barButtonItemZoomSelection.Caption = "Auswahl zeigen im 3D";
            this.barButtonItemZoomSelection.Id = 89;
            this.barButtonItemZoomSelection.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemZoomSelection.ImageOptions.SvgImage")));
            this.barButtonItemZoomSelection.Name = "barButtonItemZoomSelection";
            this.barButtonItemZoomSelection.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemZoomSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZoomSelection_ItemClick);
            // 
            // ribbonPageVolumeObjects
            // 
            this.ribbonPageVolumeObjects.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupVisibility,
            this.ribbonPageGroupAdvancedSelection,
            this.ribbonPageGroupProperties,
            this.ribbonPageGroupDeleteObject,
            this.ribbonPageGroupMisc,
            this.ribbonPageGroupOptions});
            this.ribbonPageVolumeObjects.Name = "ribbonPageVolumeObjects";
            this.ribbonPageVolumeObjects.Text = "Zuordnung";
            // 
            // ribbonPageGroupVisibility
            // 
            this.ribbonPageGroupVisibility.ItemLinks.Add(this.barButtonVisibilityToFilter);
            this.ribbonPageGroupVisibility.ItemLinks.Add(this.barButtonVisibilityToSelection);
            this.ribbonPageGroupVisibility.ItemLinks.Add(this.barButtonVisibilityToAll);
            this.ribbonPageGroupVisibility.Name = "ribbonPageGroupVisibility";
            this.ribbonPageGroupVisibility.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupVisibility.Text = "Anzeigen";
            // 
            // ribbonPageGroupAdvancedSelection
            // 
            this.ribbonPageGroupAdvancedSelection.AllowTextClipping = false;
            this.ribbonPageGroupAdvancedSelection.ItemLinks.Add(this.barButtonSelect3D, true);
            this.ribbonPageGroupAdvancedSelection.ItemLinks.Add(this.barButtonItemSelectByControlCut);
            this.ribbonPageGroupAdvancedSelection.ItemLinks.Add(this.barButtonPolySelect, true);
            this.ribbonPageGroupAdvancedSelection.ItemLinks.Add(this.barButtonpolyDeselect);
            this.ribbonPageGroupAdvancedSelection.Name = "ribbonPageGroupAdvancedSelection";
            this.ribbonPageGroupAdvancedSelection.Text = "Selektion";
            // 
            // ribbonPageGroupProperties
            // 
            this.ribbonPageGroupProperties.ItemLinks.Add(this.barButtonAddCol);
            this.ribbonPageGroupProperties.ItemLinks.Add(this.barButtonDelCols);
            this.ribbonPageGroupProperties.ItemLinks.Add(this.barButtonDelCells);
            this.ribbonPageGroupProperties.Name = "ribbonPageGroupProperties";
            this.ribbonPageGroupProperties.Text = "Eigenschaften";
            // 
            // ribbonPageGroupDeleteObject
            // 
            this.ribbonPageGroupDeleteObject.AllowTextClipping = false;
            this.ribbonPageGroupDeleteObject.ItemLinks.Add(this.barButtonObjDelSelection);
            this.ribbonPageGroupDeleteObject.ItemLinks.Add(this.barButtonObjDelFilter);
            this.ribbonPageGroupDeleteObject.Name = "ribbonPageGroupDeleteObject";
            this.ribbonPageGroupDeleteObject.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupDeleteObject.Text = "Objekt löschen";
            // 
            // ribbonPageGroupMisc
            // 
            this.ribbonPageGroupMisc.AllowTextClipping = false;
            this.ribbonPageGroupMisc.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonPageGroupMisc.ItemLinks.Add(this.barButtonTrashCan);
            this.ribbonPageGroupMisc.ItemLinks.Add(this.barButtonGrouppCreation);
            this.ribbonPageGroupMisc.ItemLinks.Add(this.barButtonSaveInCatalog);
            this.ribbonPageGroupMisc.ItemLinks.Add(this.barButtonInvertSelection);
            this.ribbonPageGroupMisc.ItemLinks.Add(this.barButtonFilterSelection);
            this.ribbonPageGroupMisc.ItemLinks.Add(this.barButtonItemZoomSelection);
            this.ribbonPageGroupMisc.Name = "ribbonPageGroupMisc";
            this.ribbonPageGroupMisc.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupMisc.Text = "Bearbeiten";
            // 
            // ribbonPageGroupOptions
            // 
            this.ribbonPageGroupOptions.ItemLinks.Add(this.barButtonColumnBestFit);
            this.ribbonPageGroupOptions.ItemLinks.Add(this.barButtonViewOptionsSelectionMode);
            this.ribbonPageGroupOptions.ItemLinks.Add(this.barToggleSwitchVisualUpdates);
            this.ribbonPageGroupOptions.Name = "ribbonPageGroupOptions";
            this.ribbonPageGroupOptions.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupOptions.Text = "Optionen";
            // 
            // ribbonPageFunktionen
            // 
            this.ribbonPageFunktionen.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupEdit,
            this.ribbonPageGroupTransf,
            this.ribbonPageGroupErzeugen,
            this.ribbonPageGroupKopieren});
            this.ribbonPageFunktionen.Name = "ribbonPageFunktionen";
            this.ribbonPageFunktionen.Text = "Funktionen";
            // 
            // ribbonPageGroupEdit
            // 
            this.ribbonPageGroupEdit.AllowTextClipping = false;
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemEditTriangulation);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemEditQtyParams);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonCutVolumesOnLine);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemCut);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonMergeVolumes);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonAddPropCategory);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemSalamiCut);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemColorByHeight);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemReducePoints);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemRemovePointsInPoly);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemNameSequentially);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemSwitchYZ);
            this.ribbonPageGroupEdit.Name = "ribbonPageGroupEdit";
            this.ribbonPageGroupEdit.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupEdit.Text = "Bearbeiten";
            // 
            // ribbonPageGroupTransf
            // 
            this.ribbonPageGroupTransf.AllowTextClipping = false;
            this.ribbonPageGroupTransf.ItemLinks.Add(this.barButtonTransform);
            this.ribbonPageGroupTransf.ItemLinks.Add(this.barButtonMoveDeltaZ);
            this.ribbonPageGroupTransf.Name = "ribbonPageGroupTransf";
            this.ribbonPageGroupTransf.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupTransf.Text = "Transformation";
            // 
            // ribbonPageGroupErzeugen
            // 
            this.ribbonPageGroupErzeugen.AllowTextClipping = false;
            this.ribbonPageGroupErzeugen.ItemLinks.Add(this.barButtonExtractHull);
            this.ribbonPageGroupErzeugen.ItemLinks.Add(this.barButSingleVolume);
            this.ribbonPageGroupErzeugen.ItemLinks.Add(this.barButMergeBottom);
            this.ribbonPageGroupErzeugen.Name = "ribbonPageGroupErzeugen";
            this.ribbonPageGroupErzeugen.Text = "Extrahieren";
            // 
            // ribbonPageGroupKopieren
            // 
            this.ribbonPageGroupKopieren.AllowTextClipping = false;
            this.ribbonPageGroupKopieren.ItemLinks.Add(this.barButtonItemCloneTriangulation);
            this.ribbonPageGroupKopieren.Name = "ribbonPageGroupKopieren";
            this.ribbonPageGroupKopieren.Text = "Kopieren";
            // 
            // ribbonPagePruefung
            // 
            this.ribbonPagePruefung.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupCheck});
            this.ribbonPagePruefung.Name = "ribbonPagePruefung";
            this.ribbonPagePruefung.Text = "Prüfung";
            // 
            // ribbonPageGroupCheck
            // 
            this.ribbonPageGroupCheck.AllowTextClipping = false;
            this.ribbonPageGroupCheck.ItemLinks.Add(this.barButtonEdgeView);
            this.ribbonPageGroupCheck.ItemLinks.Add(this.barButtonCheckVolumeObject);
            this.ribbonPageGroupCheck.ItemLinks.Add(this.barButtonNormalDebug);
            this.ribbonPageGroupCheck.ItemLinks.Add(this.barButtonSelectionFlipNormals);
            this.ribbonPageGroupCheck.Name = "ribbonPageGroupCheck";
            this.ribbonPageGroupCheck.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupCheck.Text = "Prüfung";
            // 
            // ribbonPageExport
            // 
            this.ribbonPageExport.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupQTO,
            this.ribbonPageGroupBMExport});
            this.ribbonPageExport.Name = "ribbonPageExport";
            this.ribbonPageExport.Text = "Export";
            // 
            // ribbonPageGroupQTO
            // 
            this.ribbonPageGroupQTO.AllowTextClipping = false;
            this.ribbonPageGroupQTO.ItemLinks.Add(this.barButtonQTO);
            this.ribbonPageGroupQTO.ItemLinks.Add(this.barButtonQTO_OZ);
            this.ribbonPageGroupQTO.ItemLinks.Add(this.barButtonREB_Export);
            this.ribbonPageGroupQTO.ItemLinks.Add(this.barButtonBRZExport);
            this.ribbonPageGroupQTO.ItemLinks.Add(this.Preview_QOT);
            this.ribbonPageGroupQTO.ItemLinks.Add(this.butMeasureLength);
            this.ribbonPageGroupQTO.Name = "ribbonPageGroupQTO";
            this.ribbonPageGroupQTO.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupQTO.Text = "QTO";
            // 
            // ribbonPageGroupBMExport
            // 
            this.ribbonPageGroupBMExport.ItemLinks.Add(this.barButtonExtractDGM);
            this.ribbonPageGroupBMExport.ItemLinks.Add(this.butREB22013);
            this.ribbonPageGroupBMExport.ItemLinks.Add(this.butPrism);
            this.ribbonPageGroupBMExport.ItemLinks.Add(this.barButtonItemVolumenPunktwolke);
            this.ribbonPageGroupBMExport.Name = "ribbonPageGroupBMExport";
            this.ribbonPageGroupBMExport.Text = "BM-Export";
            // 
            // ribbonPageTestRange
            // 
            this.ribbonPageTestRange.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupTestTools});
            this.ribbonPageTestRange.Name = "ribbonPageTestRange";
            this.ribbonPageTestRange.Text = "Test";
            // 
            // ribbonPageGroupTestTools
            // 
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.barButtonItemSplitVolume);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.barButtonItemRemoveDuplicateTriangles);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.barButtonItemSelectByControlCut);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.barButtonItemHoehenvergleichPunktwolke);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.butRotateAxis);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.butTransform);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.butMerge);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.barButtonItemEmbankmentOnLine);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.barButtonItemLine3DView);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.barButtonItemBordersFromSelection);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.barButtonItemTriangulateSurface);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.butCostEstimation);
            this.ribbonPageGroupTestTools.ItemLinks.Add(this.barButtonItemReducePointsDX);
            this.ribbonPageGroupTestTools.Name = "ribbonPageGroupTestTools";
            this.ribbonPageGroupTestTools.Text = "Test-Tools";
            // 
            // volumeObject3DFilterGrid
            // 
            this.volumeObject3DFilterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volumeObject3DFilterGrid.EnableQuickFilterViaCellValueContextMenu = true;
            this.volumeObject3DFilterGrid.EnableUnifactionContextMenu = true;
            this.volumeObject3DFilterGrid.Location = new System.Drawing.Point(259, 150);
            this.volumeObject3DFilterGrid.Margin = new System.Windows.Forms.Padding(5);
            this.volumeObject3DFilterGrid.Name = "volumeObject3DFilterGrid";
            this.volumeObject3DFilterGrid.Size = new System.Drawing.Size(1110, 583);
            this.volumeObject3DFilterGrid.TabIndex = 0;
            this.volumeObject3DFilterGrid.UserControlledEnableVisualUpdates = true;
            this.volumeObject3DFilterGrid.BatchStart += new System.EventHandler<System.EventArgs>(this.volumeObject3DFilterGrid_BatchStart);
            this.volumeObject3DFilterGrid.BatchEnd += new System.EventHandler<lorsaTra.Basis.Filter.UI.BatchEndEventArgs>(this.volumeObject3DFilterGrid_BatchEnd);
            // 
            // ribbonPageGroupDiv
            // 
            this.ribbonPageGroupDiv.ItemLinks.Add(this.barButtonSelect3D);
            this.ribbonPageGroupDiv.Name = "ribbonPageGroupDiv";
            this.ribbonPageGroupDiv.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupDiv.Text = "Diverses";
            // 
            // barEditItemRibbonMainSearch
            // 
            this.barEditItemRibbonMainSearch.Edit = null;
            this.barEditItemRibbonMainSearch.Name = "barEditItemRibbonMainSearch";
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelLeft});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // dockPanelLeft
            // 
            this.dockPanelLeft.Controls.Add(this.dockPanel1_Container);
            this.dockPanelLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelLeft.ID = new System.Guid("704b6e06-e12d-4dc4-9435-dfe7a705949e");
            this.dockPanelLeft.Location = new System.Drawing.Point(0, 150);
            this.dockPanelLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockPanelLeft.Name = "dockPanelLeft";
            this.dockPanelLeft.Options.ShowCloseButton = false;
            this.dockPanelLeft.OriginalSize = new System.Drawing.Size(259, 200);
            this.dockPanelLeft.Size = new System.Drawing.Size(259, 583);
            this.dockPanelLeft.Text = "Objektauswahl";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.VolumeDirTree);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 32);
            this.dockPanel1_Container.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(252, 554);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // VolumeDirTree
            // 
            this.VolumeDirTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VolumeDirTree.Location = new System.Drawing.Point(0, 0);
            this.VolumeDirTree.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.VolumeDirTree.Name = "VolumeDirTree";
            this.VolumeDirTree.Size = new System.Drawing.Size(252, 554);
            this.VolumeDirTree.TabIndex = 0;
            this.VolumeDirTree.ItemRestrictionChanged += new System.EventHandler<lorsaTra.Basis.Filter.UI.ItemRestrictionChangedEventArgs>(this.VolumeDirTree_EnabledNodesChanged);
            // 
            // xctrlVolumeObjectFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.volumeObject3DFilterGrid);
            this.Controls.Add(this.dockPanelLeft);
            this.Controls.Add(this.ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Name = "xctrlVolumeObjectFilter";
            this.Size = new System.Drawing.Size(1597, 902);
            this.Load += new System.EventHandler(this.xfrmVolumeObjectFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockPanelLeft.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarButtonItem Preview_QOT;
        private lorsaTra.Basis.Filter.UI.xctrlVolumeDirTree VolumeDirTree;
        private DevExpress.XtraBars.BarButtonItem barButMergeBottom;
        private DevExpress.XtraBars.BarButtonItem barButSingleVolume;
        private DevExpress.XtraBars.BarButtonItem barButtonAddCol;
        private DevExpress.XtraBars.BarButtonItem barButtonAddPropCategory;
        private DevExpress.XtraBars.BarButtonItem barButtonBRZExport;
        private DevExpress.XtraBars.BarButtonItem barButtonCheckVolumeObject;
        private DevExpress.XtraBars.BarButtonItem barButtonColumnBestFit;
        private DevExpress.XtraBars.BarButtonItem barButtonCutVolumesOnLine;
        private DevExpress.XtraBars.BarButtonItem barButtonDelCells;
        private DevExpress.XtraBars.BarButtonItem barButtonDelCols;
        private DevExpress.XtraBars.BarButtonItem barButtonEdgeView;
        private DevExpress.XtraBars.BarButtonItem barButtonExtractDGM;
        private DevExpress.XtraBars.BarButtonItem barButtonExtractHull;
        private DevExpress.XtraBars.BarButtonItem barButtonFilterSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonGrouppCreation;
        private DevExpress.XtraBars.BarButtonItem barButtonInvertSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBordersFromSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCloneTriangulation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemColorByHeight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCut;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditQtyParams;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditTriangulation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEmbankmentOnLine;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHoehenvergleichPunktwolke;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLine3DView;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNameSequentially;
        private DevExpress.XtraBars.BarButtonItem barButtonItemReducePoints;
        private DevExpress.XtraBars.BarButtonItem barButtonItemReducePointsDX;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRemoveDuplicateTriangles;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRemovePointsInPoly;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSalamiCut;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectByControlCut;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSplitVolume;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSwitchYZ;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTriangulateSurface;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVolumenPunktwolke;
        private DevExpress.XtraBars.BarButtonItem barButtonItemZoomSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonMergeVolumes;
        private DevExpress.XtraBars.BarButtonItem barButtonMoveDeltaZ;
        private DevExpress.XtraBars.BarButtonItem barButtonNormalDebug;
        private DevExpress.XtraBars.BarButtonItem barButtonObjDelFilter;
        private DevExpress.XtraBars.BarButtonItem barButtonObjDelSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonObjDelSingle;
        private DevExpress.XtraBars.BarButtonItem barButtonPolySelect;
        private DevExpress.XtraBars.BarButtonItem barButtonPropDelFilter;
        private DevExpress.XtraBars.BarButtonItem barButtonPropDelSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonQTO;
        private DevExpress.XtraBars.BarButtonItem barButtonQTO_OZ;
        private DevExpress.XtraBars.BarButtonItem barButtonREB_Export;
        private DevExpress.XtraBars.BarButtonItem barButtonSaveInCatalog;
        private DevExpress.XtraBars.BarButtonItem barButtonSelect3D;
        private DevExpress.XtraBars.BarButtonItem barButtonSelectionFlipNormals;
        private DevExpress.XtraBars.BarButtonItem barButtonTransform;
        private DevExpress.XtraBars.BarButtonItem barButtonTrashCan;
        private DevExpress.XtraBars.BarButtonItem barButtonUnifyAll;
        private DevExpress.XtraBars.BarButtonItem barButtonUnifyFilter;
        private DevExpress.XtraBars.BarButtonItem barButtonUnifySelection;
        private DevExpress.XtraBars.BarButtonItem barButtonViewOptionsSelectionMode;
        private DevExpress.XtraBars.BarButtonItem barButtonVisibilityToAll;
        private DevExpress.XtraBars.BarButtonItem barButtonVisibilityToFilter;
        private DevExpress.XtraBars.BarButtonItem barButtonVisibilityToSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonpolyDeselect;
        private DevExpress.XtraBars.BarEditItem barEditItemRibbonMainSearch;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchVisualUpdates;
        private DevExpress.XtraBars.BarButtonItem butCostEstimation;
        private DevExpress.XtraBars.BarButtonItem butMeasureLength;
        private DevExpress.XtraBars.BarButtonItem butMerge;
        private DevExpress.XtraBars.BarButtonItem butPrism;
        private DevExpress.XtraBars.BarButtonItem butREB22013;
        private DevExpress.XtraBars.BarButtonItem butRotateAxis;
        private DevExpress.XtraBars.BarButtonItem butTransform;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelLeft;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageExport;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageFunktionen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAdvancedSelection;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBMExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCheck;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDeleteObject;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDiv;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupErzeugen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKopieren;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMisc;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOptions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupProperties;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupQTO;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTestTools;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTransf;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupVisibility;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPagePruefung;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageTestRange;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageVolumeObjects;
        private lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid volumeObject3DFilterGrid;
    }
}
