/*
 * Hosts the ribbon whose buttons start the application's import and export functions, such as
 * bitmaps, PDF, DWG, CPIXML and 3D PDF, and exists as one lazily created instance. The constructor
 * builds the designer items, loads their icons, and sets the OSM and WMS map buttons from the
 * project's coordinate system. It then reports those two buttons through the IRibbonCloneable
 * enabled-changed event and wires a BrzApi client whose login events pause and resume the splash
 * screen. Most click handlers save the open projects and pass the work on to a module tool. The
 * CPIXML export runs a longer sequence: an options dialog, an optional bill-of-quantities check,
 * data collection, a save dialog, and then output.
 */
using System;
using System.Collections.Generic;



using lorsaTra.Common;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using solvino.solsaBex;
using static sytaTec.Leistungsverzeichnis;
using caltaBex;
using System.Windows.Forms;
using System.Linq;
using ixderen.LayerFunctions;
using ixderen.DwgExport;
using garvotor_Imagemanagement;
using zendaZa.RestAPIs.OAuth2;
using zendaZa.RestAPIs.OAuth2.B2C;
using static zendaZa.RestAPIs.OAuth2.B2C.OAuthB2C;
using fenreNo;
using prirozo;
using welreVex.garvotor_pointCloudImport;
using veltaNia.zalvoVex;

using easyLC;
using solsaBex;
using sytaTec;



namespace lorsaTra.Basis
{
  public sealed partial class xRibbonBasisImportExport : XtraForm, IRibbonCloneable
  {
    /// <summary>
    /// Created on first read of _Instance; the constructor is private, so that property is the only
    /// way to get the form.
    /// </summary>
    private static xRibbonBasisImportExport instance;
    /// <summary>
    /// Parent window for the license message in iLayerExportDWG_ItemClick; set once in the
    /// constructor.
    /// </summary>
    private Form owner;

    #region member

    privanex.ComponentObject currentComponent;
    #endregion

    bool hasFoundPoint;
    System.Security.Cryptography.HashAlgorithm sha;

    /// <summary>
    /// Created in the constructor and disposed by the form's Disposed handler, so its lifetime
    /// matches the form's.
    /// </summary>
    private readonly BrzApi _brzApi;

    private pointCloudFileWatch _pointCloudfileWatcher;

    private System.ComponentModel.IContainer components;
    private RibbonPage ribbonPage1;
    private RibbonPageGroup ribbonPageGroupHintergrundebenen;
    private BarButtonItem BasisImexImportBitmap;
    private BarButtonItem barButtonItem3DPDF;
    private BarButtonItem BasisImexImportPDF;
    private BarButtonItem iLayerExportCPIXML;
    private BarButtonItem barButtonItemCPIXMLImport;
    private BarButtonItem BasisImexExportDWG;
    private BarButtonItem BasisImexImportDWG;
    private BarButtonItem BasisImexImportOBJ;
    private BarButtonItem BasisImexSymbolImportDWG;
    private BarButtonItem BasisImexSymbolImportBitmap;
    private RibbonPageGroup ribbonPageGroupCPIXML;
    private RibbonPageGroup ribbonPageGroupSymbole;
    public RibbonControl ribbonControlBasisImex;
    private RibbonPageGroup ribbonPageGroupDWGDXF;
    private BarButtonItem iLayerExportNAVIDATA;
    private BarButtonItem barButtonItemIFCExport;
    private BarButtonItem barButtonItemOBJExport;
    private BarButtonItem barButtonItem_ImportPointCloudData;
    private BarButtonItem barButtonItem_PointCloudStart;
    private BarButtonItem BasisImexPDFToDWG;
    private RibbonPageGroup ImportExportPunktwolkeGroup;
    private RibbonPage ribbonPage2;
    private RibbonPageGroup ribbonPageGroup2;
    private BarButtonItem barButtonItemIFC_Import;
    private BarButtonItem barButtonItemImportHintergrundplan;
    private BarButtonItem barButtonItemWMSKarte;
    private BarButtonItem BasisImexHomogenBereiche;
    private RibbonPageGroup ribbonPageGroupOBMENO;
    private BarButtonItem BasisImexVerdichtungsprotokolle;
    private BarButtonItem barButtonItemOSMKarte;
    private BarButtonItem barButtonItem_PointCloudPathChange;
    private BarButtonItem barButtonItem_PointCloudPathDelete;
    private BarButtonItem BasisImexItemMTSPAL;
    private BarButtonItem barButtonItemCPIXMLImport1;
    private BarButtonItem BasisImexCPIXMLExport;
    private BarButtonItem barButtonItemDownloadGaeb365Lv;
    private BarButtonItem BasisImexImport3DModelle;
    private BarButtonItem barButtonItem1;
    private RibbonPageGroup ribbonPageGroup3DPDF;
    private BarButtonItem barButtonItem2;
    private BarButtonItem barButtonItem3;
    private BarButtonItem BasisImexImportDWG1;
    private BarButtonItem barButtonItemMMCImport;
    private BarButtonItem barButtonItemMMCExport;
    private RibbonPageGroup ribbonPageGroupMMC;
    private RibbonPageGroup ribbonPageGroup3DModelle;
    private RibbonPageGroup ribbonPageGroupLandXML;
    private BarButtonItem barButtonItemLandXmlImport;
    private BarButtonItem barButtonItemLandXmlExport;
    private BarButtonItem barButtonCity;
    private BarButtonItem butImportGeoJson;
    private RibbonPageGroup ribbonPageGroupGeoJson;

    #region IRibbonCloneable Members

    /// <summary>
    /// Raised by OnBarItemsEnabledChanged with the set of items whose Enabled flag was just
    /// assigned, so listeners can mirror that state.
    /// </summary>
    public event RibbonCloneableEventHandler BarItemsEnabledChanged;

    public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

    #endregion

    /// <summary>
    /// Creates the form on the first call and returns that same object on every later call.
    /// </summary>
    public static xRibbonBasisImportExport _Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new xRibbonBasisImportExport();
        }

        return instance;
      }
    }
    /// <summary>
    /// InitializeComponent must run before setIcons, SetButtonVisibility and the tooltip calls,
    /// because all of them use ribbon items that InitializeComponent creates.
    /// </summary>
    private xRibbonBasisImportExport()
    {
      currentComponent = new privanex.ComponentObject();
      sha = new System.Security.Cryptography.SHA1CryptoServiceProvider();
      InitializeComponent();
      setIcons();

      SetButtonVisibility();

      ToolTipManager.AssignToolTipControllerRibbon(ribbonControlBasisImex);

      ToolTipManager.Instance.ApplySuperToolTips(ribbonControlBasisImex);

      // When FindForm yields null, MainForm._Instance becomes the owner instead.
      this.owner = this.FindForm() ?? MainForm._Instance;

      // The handle is passed as a delegate, so this.Handle is read when BrzApi invokes it rather
      // than at this point.
      this._brzApi = new BrzApi(() => this.Handle, BrzApi.EnvironmentMode.Production);

      // The splash screen pauses while a login is in progress and resumes on both LoggedIn and
      // LoginFailed, so it does not stay paused after a failed login.
      this._brzApi.Authenticator.LoggingIn += (_, _) =>
      {
        SplashScreenBaustellenManager.Pause();
      };
      this._brzApi.Authenticator.LoggedIn += (_, _) =>
      {
        SplashScreenBaustellenManager.Resume();
      };
      this._brzApi.Authenticator.LoginFailed += (_, _) =>
      {
        SplashScreenBaustellenManager.Resume();
      };
      this.Disposed += (_, _) =>
      {
        this._brzApi.Dispose();
      };
    }

    /// <summary>
    /// Every glyph is requested at 48x48. If any GetImage call throws, the assignments after it are
    /// skipped, the exception is swallowed, and construction goes on with those buttons left
    /// without new icons.
    /// </summary>
    private void setIcons()
    {
      try
      {
        #region Dataexch
        this.BasisImexImportDWG1.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("layerimexdwgumkreisen_32x32.png", true, 48, 48);
        this.BasisImexExportDWG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("layerExpDWG.png", true, 48, 48);
        this.BasisImexCPIXMLExport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("cpixmlExport48x48.png", true, 48, 48);
        this.barButtonItemCPIXMLImport1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cpi_import.png", true, 48, 48);
        this.BasisImexImportPDF.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("PDF_2D.png", true, 48, 48);
        this.BasisImexImportBitmap.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("layerimexbmp.png", true, 48, 48);
        this.BasisImexImportOBJ.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("layerimexOBJ.png", true, 48, 48);
        this.barButtonItemIFC_Import.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("layerImpIFC.png", true, 48, 48);

        this.barButtonItem3DPDF.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("3DPDF.png", true, 48, 48);
        this.BasisImexPDFToDWG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("pdfTodwg48x48.png", true, 48, 48);
        // This assignment replaces the glyph given to BasisImexImportPDF a few lines above, so the
        // PDF-to-DWG image is the one that stays.
        this.BasisImexImportPDF.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("pdfTodwg48x48.png", true, 48, 48);

        this.barButtonItemIFCExport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("layerExpIFC.png", true, 48, 48);
        this.barButtonItemOBJExport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("objExport48x48.png", true, 48, 48);

        this.BasisImexSymbolImportDWG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("layerimexdwgumkreisen_32x32.png", true, 48, 48);
        this.BasisImexSymbolImportBitmap.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("layerimexbmp.png", true, 48, 48);

        this.barButtonItem_PointCloudStart.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("punktwolkeAnzeigen48x48.png", true, 48, 48);
        this.barButtonItem_ImportPointCloudData.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("punktwolkeImportieren48x48.png", true, 48, 48);

        this.BasisImexImport3DModelle.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("pdfTodwg48x48.png", true, 48, 48);
        this.barButtonCity.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("cityexchange48.png", true, 48, 48);

        this.barButtonItemWMSKarte.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("wmsbilder48.png", true, 48, 48);
        this.barButtonItemOSMKarte.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("osmkarte48.png", true, 48, 48);

        this.BasisImexItemMTSPAL.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("obmenoPAL48.png", true, 48, 48);
        this.BasisImexVerdichtungsprotokolle.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Checkliste48x48.jpg", true, 48, 48);
        this.BasisImexHomogenBereiche.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Homogenbereich48x48.png", true, 48, 48);

        this.barButtonItem_PointCloudPathChange.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("punktwolkepathaenderung48x48.png", true, 48, 48);
        this.barButtonItem_PointCloudPathDelete.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("punktwolkepathdeletey48x48.png", true, 48, 48);

        this.barButtonItemMMCImport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("obmenoPAL48.png", true, 48, 48);
        this.barButtonItemMMCExport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("mmcExport48.png", true, 48, 48);
        this.barButtonItemLandXmlExport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("landXMLexp48.png", true, 48, 48);
        this.barButtonItemLandXmlImport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("landXMLimp48.png", true, 48, 48);
        this.butImportGeoJson.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("GeoJson48x48.png", true, 48, 48);
        #endregion
      }
      catch (Exception)
      {
      }

    }

    /// <summary>
    /// Enables the OSM and WMS buttons only when the project's coordinate system is not WGS84, then
    /// reports both buttons as changed.
    /// </summary>
    private void SetButtonVisibility()
    {
      // OSM/WMS tabs are in the global system (WGS84) for now and only applicable for projects
      if (WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == WelvaNix.coordSystem.WGS84)
      {
        this.barButtonItemOSMKarte.Enabled = false;
        this.barButtonItemWMSKarte.Enabled = false;
      }
      else
      {
        this.barButtonItemOSMKarte.Enabled = true;
        this.barButtonItemWMSKarte.Enabled = true;
      }

      // The set always holds both map buttons, whether or not their Enabled value differs from
      // before.
      var changedItems = new HashSet<BarItem>();
      changedItems.Add(this.barButtonItemOSMKarte);
      changedItems.Add(this.barButtonItemWMSKarte);
      this.OnBarItemsEnabledChanged(changedItems);
    }

    /// <summary>
    /// Raises the event through the IRibbonCloneable interface type, passing the current delegate,
    /// which may be null when nothing has subscribed.
    /// </summary>
    private void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
    {
      (this as IRibbonCloneable).OnIRibbonCloneableEvent(this.BarItemsEnabledChanged, barItems);
    }
    private void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
    {
      (this as IRibbonCloneable).OnIRibbonCloneableEvent(this.BarItemsVisibilityChanged, barItems);
    }

    /// <summary>
    /// Saves all open projects with the argument false before the bitmap import starts.
    /// </summary>
    private void iLayerImportBITMAP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      projectManagermentInterface._Instance.CallSaveCompleteProjects(false);

      baseModuleLayerTool._Instance.ImportBITMAP();
    }

    /// <summary>
    /// Builds the 3D PDF module options and stops without creating anything when
    /// TryGetModuleOptionsDialogResult returns false. Each selected module is deconstructed before
    /// it is passed to Create3DPDF.
    /// </summary>
    private void barButtonItem3DPDF_ItemClick(object sender, ItemClickEventArgs e)
    {
      var moduleBlock = CommonModuleSelectionWithOptionsPresets.PDF3D(MainForm._Instance);

      if (!CommonModuleSelectionWithOptionsPresets.TryGetModuleOptionsDialogResult(
        $"ModelleXport",
        moduleBlock,
        out var selectedModules,
        out var globalExportOptions)) return;

      projectManagermentInterface._Instance.Create3DPDF(
        selectedModules.Select(s => s.Deconstruct()),
        globalExportOptions,
        MainForm._Instance);
    }

    private void iLayerImportPDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      projectManagermentInterface._Instance.CallSaveCompleteProjects(false);

      baseModuleLayerTool._Instance.ImportPDF();
    }

    /// <summary>
    /// Runs the CPIXML export in this order: options dialog, optional check, collection into
    /// cpiTool, empty check, save dialog, project save, then writing the file. Each step can end
    /// the method before the next one runs.
    /// </summary>
    private void iLayerExportCPIXML_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      var moduleBlock = CommonModuleSelectionWithOptionsPresets.CPIXML(MainForm._Instance);

      if (!CommonModuleSelectionWithOptionsPresets.TryGetModuleOptionsDialogResult(
        $"CPIXMLExportieren",
        moduleBlock,
        out var selectedModules,
        out var globalExportOptions)) return;

      // The bill of quantities is checked only when a QtoMode other than None is chosen. A failed
      // check ends the method before any data is collected.
      if (moduleBlock.GlobalOptions.QtoMode != QtoExportModes.None)
      {
        var isValid = TestLV.ShowCheckBillOfQuantities();

        if (!isValid) return;
      }

      // The tool is built with the OZ mask of the current Leistungsverzeichnis instance.
      var cpiTool = new prirozo.CpixmlExportTool(Leistungsverzeichnis.Instance.OZMask);

      // DoEvents lets the wait cursor show before the long-running module export blocks the UI
      // thread.
      System.Windows.Forms.Application.UseWaitCursor = true;
      System.Windows.Forms.Application.DoEvents();

      // The finally block clears the wait cursor even when PerformModulesExportCPIXML throws.
      try
      {
        projectManagermentInterface._Instance.CurrentMasterProject.PerformModulesExportCPIXML(
          cpiTool,
          selectedModules.Select(s => s.Deconstruct()),
          globalExportOptions);
      }
      finally
      {
        System.Windows.Forms.Application.UseWaitCursor = false;
      }

      // When the selected modules produced nothing, a warning is shown and no save dialog opens.
      if (!cpiTool.HasData())
      {
        projectManagermentInterface._Instance.ShowWarningCpi_NoData(MainForm._Instance);
        return;
      }

      MainForm._Instance.BringToFront();

      // The using declaration disposes the dialog when the method returns.
      using var sfd = new System.Windows.Forms.SaveFileDialog();
      sfd.Title = "CPI XML speichern";
      sfd.Filter = "CPI XML (*.CPIXML)|*.cpixml";
      
      if (sfd.ShowDialog(MainForm._Instance) == DialogResult.OK)
      {
        System.Windows.Forms.Application.UseWaitCursor = true;
        System.Windows.Forms.Application.DoEvents();

        // Projects are saved only after the user has confirmed a target file, so cancelling the
        // dialog saves nothing.
        projectManagermentInterface._Instance.CallSaveCompleteProjects(false);

        System.Windows.Forms.Application.UseWaitCursor = true;
        System.Windows.Forms.Application.DoEvents();

        // The master project's file name without extension is passed to PerformOutput together
        // with the fixed note text.
        var masterProjectName = projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension;

        cpiTool.PerformOutput(
          sfd.FileName,
          masterProjectName,
          "Exportiert aus BAUSTELLE",
          globalExportOptions);

        // The cursor is cleared before the success message, so it does not stay busy while the
        // message is open.
        System.Windows.Forms.Application.UseWaitCursor = false;
        System.Windows.Forms.DialogResult dlgResult = garvotorMessageBox.ShowMessage(
          "Die Datei wurde erfolgreich erstellt.",
          "Information");
      }
    }

    /// <summary>
    /// Passes the import on entirely to importCPI_Filter.
    /// </summary>
    private void barButtonItemCPIXMLImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      lorsaTra.talneRa_BS.importCPI_Filter();
    }

    /// <summary>
    /// Checks the easyDWG module license first. Without a valid license, a message parented to
    /// owner is shown and the export dialog never opens.
    /// </summary>
    private void iLayerExportDWG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Success on the returned result decides whether the export may go on.
      var licenseResult = LicenceManager.Instance.ValidateAndEnsureModuleLicense(ModuleRegistry.easyDWG);
      if (!licenseResult.Success)
      { 
        DialogResult iResult =  garvotorMessageBox.ShowMessage
          ("Sie sind nicht berechtigt, diese Funktion zu nutzen!",
                                          "Berechtigung", IconTypes.Information, this.owner);

        return;
      }

      new ixderen.DwgExport.DwgExportTool().CallExportDialog();
    }
  }
}
