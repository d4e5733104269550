/*
 * Finishes starting the main window in one long, fixed sequence. It sets up the API client and the
 * licence state, loads project data, and registers each module's ribbon controls and module
 * interface with RibbonManagement and ModuleManager. It also fills ImplementationContainer slots
 * with UI-side implementations. A licence check then decides whether startup continues or the form
 * closes: the construction-site controller licence is tried first, then easyGR activation. After
 * that, the local module UIs and Fachkonzept implementations are connected, and the graphic views
 * are wired to the master project's GraphicConnection. Finally the startup flags are cleared so a
 * full refresh and zoom can run, and the saved layout and serialized data are restored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AchsManager;
using DevExpress.XtraBars.Ribbon;
using easyLC;
using lorsaTra.Basis;
using lorsaTra.Common.DebugUI;
using lorsaTra.Common.TriangulationEditor;
using lorsaTra.easyCAD;
using lorsaTra.easyDGM;
using lorsaTra.easyVL;
using ixderen;
using ixderen.LineDataFunctions;
using lorlaVex;
using zendaZa.ixderen.Koerper3DFunctions;
using zendaZa.isl_bauabschnitte;
using torvaRel;
using callator;
using solsaBex;
using bridaVik;
using evmeVia;
using solvino.garvotor_common;
using solvino.garvotor_easyLicenceCheck;
using solvino.zalroRia;
using calvaTec;
using lorlaZa;
using static pelsaBex.Mengenerfassung;
using belriTec;
using torviVik;
using jalraLia;
using lanvaRel;
using caltaBex;
using welteRa;
using zalvovex;
using evlero;
using brilaLor;
using fennoNor.fenreNo;
using fenreNo;
using WelveTia;


namespace lorsaTra
{
	public partial class MainForm : garvotorRibbonBase, IMainForm, fennoNor.garvotor_common.IFormRoot
	{
		/// <summary>
		/// The method is declared async void but contains no await, so the whole body runs
		/// synchronously on the calling thread. An exception that escapes it cannot be caught by
		/// the caller, because async void rethrows it on the current synchronization context. Since
		/// it touches WinForms controls throughout, it has to run on the UI thread.
		/// </summary>
		public async void InitializeAsyncComponent()
		{
			// This is registered before every other step, so each later step in this method runs
			// after the helper already holds this form.
			fennoNor.garvotor_system.ThreadHelper.SetMainForm(this);
			InitSkinGallery();
			// zum Prüfen einer Lizenz muss der ApiClient initialisiert sein

			// Initialisierung ApiClient
			ApiClient.Initialize();

			// Initialisierung LicenseCheckService
			var licenseCheckService = new LicenseCheckService(ApiClient.Instance);

			// All available licences are loaded before the last-used licence is restored by the
			// next call.
			IReadOnlyList<LicenseData> availableLicenses = easyLC.LicenceManager.Instance.LoadAllAvailableLicenses();
			
			// bisher genutzte Lizenz laden und setzen
			easyLC.LicenceManager.Instance.LoadLastUsedLicense();

			// Session monitoring is started only when an active licence exists and
			// DongleHelper.IsThalesLicense accepts its type. A null active licence or any other
			// type stops monitoring instead, so the monitor state follows the licence restored
			// just above.
			easyLC.LicenseData activeLicense = easyLC.LicenceManager.Instance.GetActiveLicense();
			if (activeLicense != null && easyLC.DongleHelper.IsThalesLicense(activeLicense.Type))
			{
				easyLC.LicenceManager.Instance.StartSessionMonitoring();
			}
			else
			{
				easyLC.LicenceManager.Instance.StopSessionMonitoring();
			}

			// This runs before the ribbon is shown and before any module, view or project wiring
			// below.
			loadProjectData();

			// The main ribbon is shown and then handed to RibbonManagement.Initialize. That must
			// happen before any RibbonManagement.Instance.RegisterModule or SubscribeToEvents call
			// in the region below.
			ribbonControl.Visible = true;

			//Initialisierung des Ribbon-Managements für Gruppenableitung #13795
			RibbonManagement.Initialize(ribbonControl);

			// A new baseModuleInterface is stored in its static _Instance. Later steps read it
			// through that field: easyGR module registration, display quality, node refresh and
			// root node load. The assignment must therefore stay ahead of them.
			baseModuleInterface._Instance = new baseModuleInterface();

			// The Basis line-edit UI becomes the shared baseModuleLineEdit instance, and
			// EstablishConnection is then called through that static field, so the assignment has
			// to come first.
			baseModuleLineEdit._Instance = new lorsaTra.Basis.BaseModuleLineEditUI();
			baseModuleLineEdit._Instance.EstablishConnection();

			// Each ImplementationContainer<T> holds one implementation for its type. The three
			// profile edit tools receive their UI classes from the Basis, easyVL and easyGM
			// namespaces.
			ImplementationContainer<ProfileLineEditTool>.Instance.SetImplementationInstance(new lorsaTra.Basis.ProfileLineEditToolUI());
			ImplementationContainer<brisaVia.ProfilePipeEditTool>.Instance.SetImplementationInstance(new lorsaTra.easyVL.ProfilePipeEditToolUI());
			ImplementationContainer<calvaTec.ProfileGMLineEditTool>.Instance.SetImplementationInstance(new lorsaTra.easyGM.ProfileGMLineEditToolUI());

			// The three billing-criteria tools are registered with plain instances of their own
			// types, not UI subclasses.
			ImplementationContainer<brisaVia.PipeBillingCriteriaAssignmentTool>.Instance.SetImplementationInstance(new brisaVia.PipeBillingCriteriaAssignmentTool());
			ImplementationContainer<calvaTec.GMBillingCriteriaAssignmentTool>.Instance.SetImplementationInstance(new calvaTec.GMBillingCriteriaAssignmentTool());
			ImplementationContainer<WeldeLin.KMBillingCriteriaAssignmentTool>.Instance.SetImplementationInstance(new WeldeLin.KMBillingCriteriaAssignmentTool());

			// No instance is created here; EstablishConnection is called on whatever _Instance
			// already holds.
			baseModul3DKoerperEdit._Instance.EstablishConnection();



			// The mesh-inspect slot receives the shared InteractiveMeshInterop.Instance rather
			// than a new object.
			ImplementationContainer<IInteractiveMeshInspect>.Instance.SetImplementationInstance(InteractiveMeshInterop.Instance);
			ImplementationContainer<solvino.zalroRia.BMMacros.BmMacroLine.ILineExport>.Instance.SetImplementationInstance(new zendaZa.BmMacroLineExport());

			#region Zuweisung der Ribbon-Kategorien
			//"easyGR", "Allgemein"
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyGR, new List<RibbonControl>()
			{
				xRibbonBasisEbenenverwaltung._Instance.ribbonControlBasisEbenen,
				xRibbonBasisImportExport._Instance.ribbonControlBasisImex,
				xRibbonBasisPunktspeicher._Instance.ribbonControlBasisPunkte,
				xRibbonBasisLinienspeicher._Instance.ribbonControlBasisLinien,
				xRibbonBasisRK._Instance.ribbonControl,
				xRibbonBasisPlanausschnitte._Instance.ribbonControl,
			}, RibbonCategories.Basis, System.Drawing.Color.DimGray, "Allgemein");

			// Each module's ribbon controls are registered under a module key, a RibbonCategories
			// value, a colour and a caption. Each owning ribbon class is then subscribed to
			// RibbonManagement events. The easyGR group bundles six Basis ribbons under one key,
			// and all six are subscribed.
			RibbonManagement.Instance.SubscribeToEvents(xRibbonBasisEbenenverwaltung._Instance);
			RibbonManagement.Instance.SubscribeToEvents(xRibbonBasisImportExport._Instance);
			RibbonManagement.Instance.SubscribeToEvents(xRibbonBasisPunktspeicher._Instance);
			RibbonManagement.Instance.SubscribeToEvents(xRibbonBasisLinienspeicher._Instance);
			RibbonManagement.Instance.SubscribeToEvents(xRibbonBasisRK._Instance );
			RibbonManagement.Instance.SubscribeToEvents(xRibbonBasisPlanausschnitte._Instance);


			//"easyGM", "GIS"
			if (!xRibbonEasyGM.IsIconsetLoaded)
			{
				// For each module, icons are set only while that class's static IsIconsetLoaded
				// flag is false, and always before its controls are registered.
				xRibbonEasyGM._Instance.setIcons();
			}
			// The GIS ribbon is obtained through GetRibbonControl() rather than a ribbonControl
			// field.
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyGM, new List<RibbonControl>()
			{
				xRibbonEasyGM._Instance.GetRibbonControl()
			}, RibbonCategories.GM, System.Drawing.Color.FromArgb(163, 27, 21), "GIS");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonEasyGM._Instance); 

			// "easyDGM", "DGM"
			if (!xRibbonEasyDGM_Horizonte.IsIconsetLoaded)
			{
				// Only the Horizonte flag is checked, but all three DGM ribbons get their icons
				// under it.
				xRibbonEasyDGM_Horizonte._Instance.setIcons();
				xRibbonEasyDGM_Verschneidungen._Instance.setIcons();
				xRibbonEasyDGM_Querprofile._Instance.setIcons();
			}
			// Three DGM ribbon controls share one module key, and each of their classes is
			// subscribed separately below.
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyDGM, new List<RibbonControl>()
			{
				xRibbonEasyDGM_Horizonte._Instance.ribbonControl,
				xRibbonEasyDGM_Verschneidungen._Instance.ribbonControl,
				xRibbonEasyDGM_Querprofile._Instance.ribbonControl,
			}, RibbonCategories.DGM, System.Drawing.Color.FromArgb(35, 123, 88), "DGM");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonEasyDGM_Horizonte._Instance);
			RibbonManagement.Instance.SubscribeToEvents(xRibbonEasyDGM_Verschneidungen._Instance);
			RibbonManagement.Instance.SubscribeToEvents(xRibbonEasyDGM_Querprofile._Instance);

			//"easyKM", "Kanal"
			if (!xRibbonEasyKM_Kanal.IsIconsetLoaded)
			{
				xRibbonEasyKM_Kanal._Instance.setIcons();
			}
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyKM, new List<RibbonControl>()
			{
				xRibbonEasyKM_Kanal._Instance.ribbonControl
			}, RibbonCategories.KM, System.Drawing.Color.FromArgb(0, 3, 205), "Kanal");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonEasyKM_Kanal._Instance);

			//"easyAM", "AM"
			if (!xRibbonEasyAM_Main.IsIconsetLoaded)
			{
				// The Main flag gates icon loading for both the Main and the Achsen ribbons.
				xRibbonEasyAM_Main._Instance.setIcons();
				xRibbonEasyAM_Achsen._Instance.setIcons();
			}
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyAM, new List<RibbonControl>()
			{
				xRibbonEasyAM_Main._Instance.ribbonControl,
				xRibbonEasyAM_Achsen._Instance.ribbonControl
			}, RibbonCategories.AM, System.Drawing.Color.FromArgb(253, 65, 39), "Achsen");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonEasyAM_Main._Instance);
			RibbonManagement.Instance.SubscribeToEvents(xRibbonEasyAM_Achsen._Instance);

			//"easyBA", "Baugrube"
			if (!xRibbonEasyBG_Baugrube.IsIconsetLoaded)
			{
				xRibbonEasyBG_Baugrube._Instance.setIcons();
			}
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyBA, new List<RibbonControl>()
			{
				xRibbonEasyBG_Baugrube._Instance.ribbonControl
			}, RibbonCategories.BA, System.Drawing.Color.FromArgb(160, 93, 28), "Baugruben");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonEasyBG_Baugrube._Instance);

			//"easyBM", "Bauwerk"
			if (!xRibbonBasis3DKoerper.IsIconsetLoaded)
			{
				xRibbonBasis3DKoerper._Instance.setIcons();
			}
			// The easyBM key is served by the Basis 3D-Koerper ribbon.
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyBM, new List<RibbonControl>()
			{
				xRibbonBasis3DKoerper._Instance.ribbonControl
			}, RibbonCategories.BM, System.Drawing.Color.FromArgb(57, 35, 79), "Bauwerk-Kanäle");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonBasis3DKoerper._Instance);

			//"easyCAD", "CAD"
			if (!xRibbonEasyCAD.IsIconsetLoaded)
			{
				xRibbonEasyCAD._Instance.setIcons();
			}
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyCAD, new List<RibbonControl>()
			{
				xRibbonEasyCAD._Instance.ribbonControl
			}, RibbonCategories.CAD, System.Drawing.Color.FromArgb(166, 0, 153), "CAD");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonEasyCAD._Instance);

			//"easyOD", "Oberfläche"
			if (!xRibbonSurfaceManager_Funktionen.IsIconsetLoaded)
			{
				xRibbonSurfaceManager_Funktionen._Instance.setIcons();
			}
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyOD, new List<RibbonControl>()
			{
				xRibbonSurfaceManager_Funktionen._Instance.GetRibbonControl()
			}, RibbonCategories.OD, System.Drawing.Color.FromArgb(254, 80, 182), "Oberfläche");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonSurfaceManager_Funktionen._Instance);

			//"easyRB", "HB"
			if (!xRibbonHB.IsIconsetLoaded)
			{
				xRibbonHB._Instance.setIcons();
			}
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyRB, new List<RibbonControl>()
			{
				xRibbonHB._Instance.GetRibbonControl()
			}, RibbonCategories.RB, System.Drawing.Color.FromArgb(208, 129, 73), "Hochbau");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonHB._Instance);

			//"easyVL", "VL"
			if (!xRibbonVersorgungsleitungen_Funktionen.IsIconsetLoaded)
			{
				xRibbonVersorgungsleitungen_Funktionen._Instance.setIcons();
			}
			// easyVL is shown with the caption "Entwässerung".
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyVL, new List<RibbonControl>()
			{
				xRibbonVersorgungsleitungen_Funktionen._Instance.GetRibbonControl()
			}, RibbonCategories.VL, System.Drawing.Color.FromArgb(253, 36, 254), "Entwässerung");
			RibbonManagement.Instance.SubscribeToEvents(xRibbonVersorgungsleitungen_Funktionen._Instance);


			//"easyBAP", "Bauabschnitt"
			RibbonManagement.Instance.RegisterModule(easyLC.ModuleRegistry.easyBAP, new List<RibbonControl>()
			{
				xRibbonBasisBauabschnitt._Instance.RibbonBauabschnitte
			}, RibbonCategories.BAP, System.Drawing.Color.FromArgb(253, 36, 254), "Bauabschnitt");
			// easyBAP has no IsIconsetLoaded check. It is registered with the same colour as
			// easyVL, so the two categories share a tint.
			RibbonManagement.Instance.SubscribeToEvents(xRibbonBasisBauabschnitt._Instance);
			#endregion


			//Initialisierung der Modulliste für Site Management
			setImages();
			// The object is not stored, so its only effect comes from its constructor, which runs
			// after setImages().
			new SiteManagementInterface(true);

			//CreateProject-Infos
			initializeModuleGalleryIcons();

			// Any exception while handing the Planausschnitte control to its ribbon is swallowed,
			// and startup continues without that link.
			try
			{
				xRibbonBasisPlanausschnitte._Instance._MyCtrlPlanausschnitte = this.__ctrlPlanausschnitte;
			}
			catch
			{ }

			// The graphic connection is switched to an external data source before the 2D window
			// is initialised with it.
			projectManagermentInterface._Instance.GraphicConnection.IsLocalDataSource = false;

			xctrlMainView.GetWindow2D().InitControlWithExternalDataSource(projectManagermentInterface._Instance.GraphicConnection);
			// The 2D data view is added with both flags true and the 3D data view with both false.
			projectManagermentInterface._Instance.GraphicConnection.AddDataView(xctrlMainView.GetWindow2D().GetDataView(), true, true);
			projectManagermentInterface._Instance.GraphicConnection.AddDataView(xctrlMainView.GetWindow3D().GetDataView(), false, false);

			// The global text factor is enabled for the 2D data view only.
			xctrlMainView.GetWindow2D().GetDataView().UseGlobalTextFactor = true;

			#region Register ModuleSpezifisch
			// Each of these lines reads a module's static _Instance and calls IF_CallDummyFunction
			// on it. They all run before the ModuleManager registration below, which uses several
			// of the same _Instance fields.
			exportD11._Instance.IF_CallDummyFunction();

			dgmModuleInterface._Instance.IF_CallDummyFunction();
			gmModuleInterface._Instance.IF_CallDummyFunction();
			cadModuleInterface._Instance.IF_CallDummyFunction();
			stempelfeldModuleConnection._Instance.IF_CallDummyFunction();
			SurfaceConnection_Module.Instance.IF_CallDummyFunction();
			GARVOTOR_Oberbauten._Instance.IF_CallDummyFunction();
			
			InterfaceModuleDA11._Instance.IF_CallDummyFunction();
			Baustelle._Instance.IF_CallDummyFunction();

			// The project-management UI is created, connected and not kept.
			new LocalProjectManagermentUI().EstablishConnection();

			// The six module interfaces are constructed into locals here, but their
			// IF_RegisterModule calls come only after the licence check. The ModuleManager calls
			// below read each class's static _Instance rather than these locals.
			AchsManager.amModuleInterface achsen_DM = new AchsManager.amModuleInterface();
			Baugrube.bgModuleInterface excavation_DM = new Baugrube.bgModuleInterface();
			WeldeLin.kanalModuleInterface kanal_DM = new WeldeLin.kanalModuleInterface();
			LanbeTec.SurfaceModuleInterface surface_DM = new LanbeTec.SurfaceModuleInterface();
			brisaVia.SupplyPipeModuleInterface supplyPipe_DM = new brisaVia.SupplyPipeModuleInterface();
			evneVio.BuildingModuleInterface building_DM = new evneVio.BuildingModuleInterface();

			// Twelve module keys are mapped to module objects. easyBM and easyBAP get theirs from
			// GetBMModuleBase and GetBAPModuleBase.
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyGR, baseModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyGM, gmModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyDGM, dgmModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyAM, AchsManager.amModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyKM, WeldeLin.kanalModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyOD, LanbeTec.SurfaceModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyVL, brisaVia.SupplyPipeModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyRB, evneVio.BuildingModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyBA, Baugrube.bgModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyCAD, cadModuleInterface._Instance);
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyBM, GetBMModuleBase());
			ModuleManager.Instance.RegisterModule(easyLC.ModuleRegistry.easyBAP, GetBAPModuleBase());
			#endregion
			
			// The easyBC licence is tried first; when it validates, easyGR activation is never
			// attempted. That branch is the only place in this method that sets
			// hasBaustellenControllerLicence to true, and the flag later drives setRibbon, the
			// hidden 2D buttons and the bar item visibilities.
			bool angezeigteModule = true;
			if (easyLC.LicenceManager.Instance.ValidateAndEnsureModuleLicense(easyLC.ModuleRegistry.easyBC).Success)
			{
				MainForm._Instance.hasBaustellenControllerLicence = true;
				angezeigteModule = false;
			}
			else
			{
				// Prüfung, ob für einen Nutzer mit vorhandenem Token zumindest die im Portal zugeordneten Module vorhanden sind, wenn nicht Anzeige Error, dass ohne easyGR kein Starten möglich ist
				var activateGR = veltaNia.ModuleController.AppController.Instance.ActivateModules(
					new[] { easyLC.ModuleRegistry.easyGR }
				);
				// ActivateModules yields a bool, and true means easyGR could be activated.
				if (activateGR) 
				{
					angezeigteModule = false;
				}
			}

			// Reached only when neither the construction-site controller licence nor the easyGR
			// activation succeeded: the message is shown and the program closes.
			if (angezeigteModule)
			{
                // IsLastClosing is set and the splash screen stopped before the message is shown.
                // Close is then called and the method returns, so none of the steps below run.
                IsLastClosing = true;
                SplashScreenBaustellenManager.Stop(null);
				DialogResult result = garvotorMessageBox.ShowMessage("Für diese Installation ist keine Lizenz verfügbar. Bitte kontaktieren Sie uns unter forum@eldalio.de", "Lizenzprüfung");
                Close();
                return;
            }

			// The redirection UI becomes the graphic connection's GraphicToUserInterface.
			localGraphicModuleRedirectionUI redirectUI = new localGraphicModuleRedirectionUI();
			projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface = redirectUI;

			// The local UI sides of the debug, DGM, GM, KM, RB, point-import and undo modules
			// connect themselves in turn. The RB UI's EstablishConnection is called through the
			// evneVio.Fachkonzept type.
			DebuggingToolImplementation debugToolUI = new DebuggingToolImplementation();
			debugToolUI.EstablishConnection();
			new LocalDgmModuleUI().EstablishConnection();
			new lorsaTra.easyGM.LocalGmModuleUI().EstablishConnection();
			new LocalKMModuleUI().EstablishConnection();
			((evneVio.Fachkonzept)new lorsaTra.easyRB.LocalRBModuleUI()).EstablishConnection();
			new localModulePointImportUI().EstablishConnection();
			LocalUndoUI undoUI = new LocalUndoUI();
			undoUI.EstablishConnection();

			// The message and input slots receive their UI implementations before the Fachkonzept
			// registration that follows.
			ImplementationContainer<MessageInterface>.Instance.SetImplementationInstance(new veltaNia.garvotor_commonUI.CommonMessageFunctionsUI());
			ImplementationContainer<InputInterface>.Instance.SetImplementationInstance(new Common.CommonInputFunctionsUI());

			new xctrlKonstruktionSymbole.localSymboleTool().EstablishConnection();
			new LocalBauabschnittUI().EstablishConnection();

            #region Initialisierung der Fachkonzepte
#pragma warning restore 612,618
            // Each module interface constructed earlier now registers itself. AchsManager and
            // brisaVia get their Fachkonzept implementation set right after their own
            // IF_RegisterModule; the other modules get none here.
            achsen_DM.IF_RegisterModule();
			ImplementationContainer<AchsManager.Fachkonzept>.Instance.SetImplementationInstance(new garvotor_ModuleConnectionAchsmanager());
			excavation_DM.IF_RegisterModule(); 
			kanal_DM.IF_RegisterModule();
			surface_DM.IF_RegisterModule(); 
			supplyPipe_DM.IF_RegisterModule();
			ImplementationContainer<brisaVia.Fachkonzept>.Instance.SetImplementationInstance(new VL_ModuleConnection());
			building_DM.IF_RegisterModule(); 

			new LocalOberbautenUI().EstablishConnection();

			welreVex.garvotor_pointCloudConnection.pointCloudConnection.Instance.IF_RegisterModule();

			// The talreVio Fachkonzept slot is filled with the belriTec module connection.
			ImplementationContainer<talreVio.Fachkonzept>.Instance.SetImplementationInstance(new belriTec.ModuleConnection());

			// The line-offset triangulator's options factory is the shared
			// OffsetAdapterFactory.Instance.
			ImplementationContainer<solvino.zalroRia.LineOffsetTriangulator.IOptionsFactory>.Instance.SetImplementationInstance(lorsaTra.Basis.Filter.Util.OffsetAdapterFactory.Instance);
            #endregion

            // For Bauabschnitt, the dummy call comes before registration, both on the static
            // instance.
            zendaZa.garvotor_bauabschnitte.BauabschnittModuleInterface._Instance.IF_CallDummyFunction();
			zendaZa.garvotor_bauabschnitte.BauabschnittModuleInterface._Instance.IF_RegisterModule();

			RK_ModuleBase.Instance.IF_RegisterModule();

			// The horizon-cut assistant is assigned to a static field rather than to an
			// ImplementationContainer slot.
			InterfaceTriangulationCutAssistant._Instance = new bridaVik.FunctionHorizonCut.dgmFunctionCutAssistent();
			// A failure in the KM module's iniData(true) is caught and reported as a message, and
			// startup continues.
			try
			{ 
				WeldeLin.WeldeLin.Get().iniData(true);
			}
			catch 
			{
				DialogResult result = garvotorMessageBox.ShowMessage("KM fehlerhaft, bitte deinstallieren", "Hinweis");
			}

            // The ribbon setup follows the construction-site controller licence flag.
            setRibbon(this.hasBaustellenControllerLicence);

            // With that licence, five toggle buttons of the 2D control window are hidden, each by
            // its bar item name.
            if (hasBaustellenControllerLicence)
			{
				xctrlMainView.GetControlWindow2D().setButtonInvisible("barbtnToggleTransparenz");
				xctrlMainView.GetControlWindow2D().setButtonInvisible("barbtnToggleNodeInset");
				xctrlMainView.GetControlWindow2D().setButtonInvisible("barbtnToggleProfile");
				xctrlMainView.GetControlWindow2D().setButtonInvisible("barBtnToggleText");
				xctrlMainView.GetControlWindow2D().setButtonInvisible("barBtnTogglePoints");
			}

            // Bar item visibility in the layer management follows the same licence flag.
            xRibbonBasisEbenenverwaltung._Instance.SetBarItemVisibilities(this.hasBaustellenControllerLicence);

			// Register with the Drop events.
			this.AllowDrop = true;
			// Drop events are accepted only because AllowDrop was set just before the handlers are
			// attached.
			DragEnter += new DragEventHandler(this.FormMain_DragEnter);
			DragDrop += new DragEventHandler(this.FormMain_DragDrop);

			// The zoom trackbar's range is 0 to 100, and its change handler is attached before the
			// starting value of 50 is assigned.
			repositoryItemZoomTrackBar1.Minimum = 0;
			repositoryItemZoomTrackBar1.Maximum = 100;
			repositoryItemZoomTrackBar1.EditValueChanged += new EventHandler(this.iZoomTrackBar_EditValueChanged);
			this.iZoomTrackBar.EditValue = 50;

			baseModuleInterface._Instance.GC.SetDisplayQualityHigh();

			// File data is handled only when HandleFileData is set.
			if (HandleFileData)
			{
				handleData();
			}

			// This runs after any file data has been handled.
			xRibbonBasisPunktspeicher._Instance.CheckEasyGisProjekt();

			baseModuleInterface._Instance.RefreshCompleteNodes();

			// The point-source UI update handler is attached only when a master project exists.
			if (projectManagermentInterface._Instance.CurrentMasterProject != null)
			{
				projectManagermentInterface._Instance.CurrentMasterProject.PointSource.PointSourceUIUpdate += new Action<CommonDataPointSource>(PointSource_PointSourceUIUpdate);
			}
			
			// Every direct child of the master project's root node that wraps a
			// CommonDataExternalProject is activated. An exception from one activation is
			// swallowed, so the loop continues with the next child.
			for (int ii = 0; ii < projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.SubObjectList.Count; ii++)
			{
				CommonDataObjectNode subObjectnode1 = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.SubObjectList[ii];
				if (subObjectnode1.InternalObject is CommonDataExternalProject)
				{
					try
					{
							((CommonDataExternalProject)subObjectnode1.InternalObject).ProjectNodeActivated();
					}
					catch 
					{ }
				}
			}

			//Optionen für zukünftige Zeichnungen übernehmen nachdem alle Daten initialisierungen abgeschlossen worden sind
			baseModuleInterface._Instance.LoadRootNode();

			// setOptions runs after the root node has been loaded.
			setOptions();

            //Flags für Initialisierungen            				
			pririVan.Fachkonzept._Instance.LoadData(true);

			// These two flags change before the refresh calls below, so those calls run outside
			// the startup phase.
			projectManagermentInterface.MainApplicationStartupPhaseActive = false;
			graphicDataSource.ApplicationContextReady = true;
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes(); //<-- a little redundant but oh well
			// RefreshNodesCompleteDepth is true only around
			// ForceRefreshCompleteGraficWithCalculation and is reset right after it. The
			// complete-depth refresh is therefore limited to that one call.
			projectManagermentInterface.RefreshNodesCompleteDepth = true;
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation(); //<- necessary for early zoomAll
            projectManagermentInterface.RefreshNodesCompleteDepth = false;


            // Graphic controls are regenerated before the zoom-all that uses the user's settings.
            projectManagermentInterface._Instance.GraphicConnection.RegenerateGraphicControls();
			projectManagermentInterface._Instance.CurrentMasterProject.PerformZoomAllWithUsersettings();

			// The save timer starts only once the project has been refreshed and zoomed.
			initializeSaveTimer();

			// The handler is subscribed this late, so any deactivation raised during the steps
			// above does not reach OnModulesDeactivated.
			easyLC.LicenceManager.Instance.ModulesDeactivated += this.OnModulesDeactivated;

			// The saved bar layout is restored only when the layout file exists in the
			// configuration path.
			if (System.IO.File.Exists(WelvaNix.Pfade._Instance._Konfigurationspfad + "BauManLayoutLayout.xml"))
			{
				lorsaTra.Basis.xctrlMainView._Instance.barManager1.RestoreLayoutFromXml(WelvaNix.Pfade._Instance._Konfigurationspfad + "BauManLayoutLayout.xml");
			}

			// Data is deserialized before the progress text names the file being loaded.
			deserializeData();
			baseModuleInterface._Instance.GC.ChangeTextProgressBar("Datei: " + FileName + " wird geladen", Color.White);
			// DoEvents processes pending window messages, so the progress text can be painted
			// before the remaining blocking steps.
			Application.DoEvents();

			// The ribbon is switched so the UI updates after the data has been loaded.
			switchRibbonForUiUpdate();

			// The project explorer dock panel and the 3D context menu are set up after all data is
			// in place.
			initDockPanelProjectExplorer();

			Initialize3DContextMenu();

			// Loading the draw-order graphic editor is the final startup step and uses the master
			// project.
			projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.LoadGraphicEditor();
		}
	}
}
