namespace lorsaTra {
	using System;
	using DevExpress.Utils.Svg;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Alerter;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraBars.Helpers;
	using DevExpress.XtraBars.Localization;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraRichEdit.Design;
	using lorsaTra.Basis;
	using static zendaZa.torvaRel.ContextControlManagement;
	using static sytaTec.GARVOTOR_Abrechnungszeitraume;
	using talneRa;
	public partial class MainForm : garvotorRibbonBase, solvino.garvotor_common.IMainForm, fennoNor.garvotor_common.IFormRoot {
	
		
		private MainForm () {
			this.bmNotAvailable = true;
			this.bapNotAvailable = true;
			this.bigDockPanelSize = 424;
			this.smallDockPanelSize = 244;
			this.__ctrlNavigation = new global::lorsaTra.xctrlNavigation();
			this.xctrlPunktspeicher1 = new global::lorsaTra.xctrlPunktspeicher();
			this.xctrlLinienspeicher1 = new global::lorsaTra.xctrlLinienspeicher();
			this.xctrl3DKoerperSpeicher1 = new global::lorsaTra.xctrl3DKoerperSpeicher();
			this.xctrl3Bauabschnitt1 = new global::lorsaTra.xctrlBauabschnitte();
			this.xctrlRK1 = new global::lorsaTra.xctrlRK();
			this.__ctrleasyBG = new global::lorsaTra.xctrlEasyBGBaugruben();
			this.__ctrleasyKM = new global::lorsaTra.xctrleasyKMNavigation();
			this.__ctrlPlanausschnitte = global::lanvaRel.xctrlPlanausschnitte._Instance;
			this.oldTrackbarValue = 50;
			this.trackbarEventActive = true;
			this.initFirstAlertLocation = true;
			this.InitializeComponent();
			
			this.Size = new System.Drawing.Size(1614, 980);
			
			
			DevExpress.XtraEditors.WindowsFormsSettings.AllowRoundedWindowCorners = DevExpress.Utils.DefaultBoolean.False;
			this.ConfigureToolTipController();
			int listenerIndex = System.Diagnostics.Debug.Listeners.Add(fennoNor.garvotor_system.DebugListener.Instance);
			
			this.IconOptions.Image = global::lorsaTra.Properties.Resources.islv9;
			
			
			alertDelegate += new AlertControlShowtext(customAlertControl1.Show);
			
			fennoNor.fenreNo.ImplementationContainer<solvino.garvotor_common.IMainForm>.Instance.SetImplementationInstance(this);
			fennoNor.fenreNo.ImplementationContainer<fennoNor.garvotor_common.IFormRoot>.Instance.SetImplementationInstance(this);
		}
		
		#region Properties
		
		private static MainForm instance = null;
		public static bool HandleFileData = false;
		public static string FileName = string.Empty;
		public static string ProjectPath = string.Empty;
		
		public System.Windows.Forms.Form Root {
			get {
				return this;
			}
		}
		
		public alveRo.Control3D View3D {
			get {
				return this.xctrlMainView.GetWindow3D().localDataView.Viewer.ViewerControl;
			}
		}
		
		public static bool Initialized {
			get {
				return instance != null;
			}
		}
		
		public static MainForm _Instance {
			get {
				if(instance == null) {
					instance = new MainForm();
				}
				return instance;
			}
		}
		#endregion
		
		#region Variablen
		
		protected bool licenceCheckRequest = false;
		
		System.Timers.Timer licenceTimer;
		
		public bool bmNotAvailable = true;
		public bool bapNotAvailable = true;
		public bool hasBaustellenControllerLicence = false;
		public bool hasBMLicence = false;
		#endregion
		
		private bool isModuleChanged = false;
		private bool isRibbonInitialized = false;
		private bool isRibbonControlPlanausschnittActive = false;
		
		public bool updateMessageShown;
		private System.Timers.Timer saveTimer;
		
		#region Methode
		private caltaBex.ModuleBase _bmModul;
		private caltaBex.ModuleBase _bapModul;
		
		public caltaBex.ModuleBase GetBMModuleBase() {
			this._bmModul = new caltaBex.ModuleBase();
			this._bmModul.ModuleInformation.ModuleName = "islembase.BM";
			this._bmModul.ModuleInformation.ModuleDisplayName = "islembase.BM";
			return this._bmModul;
		}
		
		public caltaBex.ModuleBase GetBAPModuleBase() {
			this._bapModul = new caltaBex.ModuleBase();
			this._bapModul.ModuleInformation.ModuleName = "islembase.BAP";
			this._bapModul.ModuleInformation.ModuleDisplayName = "islembase.BAP";
			return this._bapModul;
		}
		
		#endregion
		
		#region override Methode
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
		}
		
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
			try {
				base.OnClosing(e);
				
				// Layout speichern
				lorsaTra.Basis.xctrlMainView._Instance.barManager1.SaveLayoutToXml(WelvaNix.Pfade._Instance._Konfigurationspfad + @"valviviaBSP.xml");
				serializeData();
				zendaZa.zalroliaPublish.Oda_Common.OdaServices.OdaUninitialize();
			} catch (Exception ex) {
				garvotorMessageBox.ShowMessage(ex.Message + @"\r" + ex.StackTrace, "Fehler", null);
			}
		}
		
		public void updateButton(bool colorize) {
			
			if (this.InvokeRequired) {
				Action<bool> action = b => this.updateButton(b);
				this.Invoke(action, new object[] { colorize });
			} else {
				if (colorize) {
					if (Int32.Parse(((fennoNor.Erweiterungsmethoden.GetDescription(
							ixderen.baseModuleInterface._Instance._InternalOptions.AlertControlNumber)))) > 0) {
						if (ixderen.baseModuleInterface._Instance._InternalOptions.ShowSaveWarning ==
							solsaBex.InterfaceOptionsGlobal.YesNoDef.ja) {
							
							string msg = "";
							if (ixderen.baseModuleInterface._Instance._InternalOptions.ShowSaveWarningDelay == 1) {
								msg = "Bitte drücken Sie den Speicher-Button!";
							} else {
								msg = "Bitte drücken Sie nach " +
									ixderen.baseModuleInterface._Instance._InternalOptions.ShowSaveWarningDelay +
									" Änderungen den Speicher-Button!";
							}
							
							if (!this.updateMessageShown) {
								this.customAlertControl1.Show(MainForm._Instance, msg, "");
								if (MainForm._Instance.customAlertControl1.AlertFormList.Count > 1) {
									foreach (AlertFormCore item in MainForm._Instance.customAlertControl1.AlertFormList) {
										item.Buttons.PinButton.SetDown(true);
									}
								}
							}
						}
						this.updateMessageShown = true;
					}
					zalvovex.RibbonManagement.Instance.changeErrorStatus(true);
				} else {
					zalvovex.RibbonManagement.Instance.changeErrorStatus(false);
					this.updateMessageShown = false;
					
					if (MainForm._Instance.customAlertControl1.AlertFormList.Count == 1) {
						foreach (var item in MainForm._Instance.customAlertControl1.AlertFormList) {
							item.Dispose();
						}
					}
				}
			}
		}
		
		public void resetTimer() {
			if (this.saveTimer != null) {
				this.saveTimer.Stop();
				this.saveTimer.Start();
			}
		}
		
		private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e) {
			this.updateButton(true);
			this.resetTimer();
		}
		#endregion
		
		#region Skins
		// Initializes the Ribbon Gallery with available skins.
		void InitSkinGallery () {
			SkinHelper.InitSkinGallery(rgbiSkins, true);
		}
		#endregion
		
		private int bigDockPanelSize;
		private int smallDockPanelSize;
		private bool isPunktspeicher;
		private const int rightDockDefaultWidthDifference = 6;
		
		private global::lorsaTra.xctrlNavigation __ctrlNavigation;
		private global::lorsaTra.xctrlPunktspeicher xctrlPunktspeicher1;
		private global::lorsaTra.xctrlLinienspeicher xctrlLinienspeicher1;
		private global::lorsaTra.xctrl3DKoerperSpeicher xctrl3DKoerperSpeicher1;
		private global::lorsaTra.xctrlBauabschnitte xctrl3Bauabschnitt1;
		private global::lorsaTra.xctrlRK xctrlRK1;
		private global::lorsaTra.xctrlEasyBGBaugruben __ctrleasyBG;
		public global::lorsaTra.xctrleasyKMNavigation __ctrleasyKM;
		
		public lorsaTra.Basis.xctrlMainView GetMainView() {
			return this.xctrlMainView;
		}
		
		public void SetLockModeDockpanelLeft(bool mode) {
			if(mode) {
				this.dockPanelLeft.Enabled = false;
			} else {
				this.dockPanelLeft.Enabled = true;;
			}
			
			
		}
		#region Verschiedene Methoden
		public void setImages() {
			this.barButtonItemTeamViewer.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(@"teamviewer", true, 24, 24);
			this.barButtonItemProjSpeichern.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(@"projektOeffnen24", true, 24, 24);
			this.barButtonItemModulauswahl.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(@"picture", true, 24, 24);
			this.barButtonItemOptionen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(@"management", true, 24, 24);
			this.barButtonItem_PUNKTKONSTRUKTION.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(@"makePoint", true, 24, 24);
			
			this.barButtonItem_PUNKTKONSTRUKTION.DropDownControl = xRibbonBasisPunktspeicher._Instance.dropDownPunktkonstruktionen;
			
			this.barListItem_UNDO.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("undo", true, 24, 24);
			this.barButtonItemProjektSpeichern_.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("projSave", true, 24, 24);
		}
		
		public void setOptions() {
			this.barEditItemHilfspunkte.EditValue = true;
			
			this.LoadPointgroupData();
			this.LoadFilterData();
			
			xctrlGraphicWindow2D._Instance.LoadAnsichtenData();
		}
		
		public void LoadPointgroupData() {
			try {
				string currentGroupName = "";
				//	Punktspeicher
				torvaRel.CommonDataNamedPointGroupInternal currentPointGroup =
					caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
				if(currentPointGroup == null) {
					if(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Count > 0) {
						currentGroupName = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList[0].GroupName;
					}
				} else {
					currentGroupName = currentPointGroup.GroupName;
				}
				this.repositoryItemComboBoxPunktgruppe.BeginInit();
				this.repositoryItemComboBoxPunktgruppe.Items.Clear();
				int index = this.repositoryItemComboBoxPunktgruppe.Items.Add(@"Punkt-Gruppen");
				this.barEditItemComboBoxPunktgruppe.EditValue = this.repositoryItemComboBoxPunktgruppe.Items[0];
				this.repositoryItemComboBoxPunktgruppe.EndInit();
				foreach(var item in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList) {
					int newIndex = this.repositoryItemComboBoxPunktgruppe.Items.Add(item);
					if(item.GroupName.CompareTo(currentGroupName) == 0) {
						this.barEditItemComboBoxPunktgruppe.EditValue = item;
					}
				}
			}
			catch {}
		}
		
		public void ReloadFilterDataEverywhere() {
			try {
				global::lorsaTra.xctrlPunktspeicher._Instance.LoadFilterData();
			}
			catch {}
			try {
				global::lorsaTra.xctrlPunktkonstruktionPunktgruppen._Instance.LoadFilterData();
			}
			catch {}
		}
		
		public void LoadFilterData() {
			torvaRel.CommonDataPointFilter currentPointFilter = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointFilter;
			
			this.repositoryItemComboBoxPunktfilter.BeginInit();
			this.repositoryItemComboBoxPunktfilter.Items.Clear();
			int index = this.repositoryItemComboBoxPunktfilter.Items.Add(torvaRel.CommonDataPointFilter.CreateEmptyFilter());
			foreach(var filter in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.PointFilterList) {
				this.repositoryItemComboBoxPunktfilter.Items.Add(filter);
			}
			this.repositoryItemComboBoxPunktfilter.EndInit();
			SelectPointFilter(currentPointFilter);
		}
		#endregion
		
		#region rechter und linker Dockpanel
		public XtraUserControl _RightUserControl;
		public XtraUserControl _LeftUserControl;
		
		public XtraUserControl GetCurrentDockControlLeft() => _LeftUserControl;
		public XtraUserControl GetCurrentDockControlRight() => _RightUserControl;
		
		public void addControlToDockPanel (string title, bool isLeft, bool clearControls, bool fillMode, Func<XtraUserControl> createControl) {
			XtraUserControl UserControl = createControl.Invoke();
			this.addControlToDockPanelInternal(title, isLeft, clearControls, fillMode, UserControl);
		}
		public void addControlToDockPanel (string title, bool isLeft, bool clearControls, bool fillMode, XtraUserControl UserControl) {
			this.addControlToDockPanelInternal(title, isLeft, clearControls, fillMode, UserControl);
		}
		
		public void addControlToDockPanel(string title, bool isLeft, XtraUserControl UserControl) {
			if(!isLeft) {
				caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentInteractiveContext?.CloseContext();
			}
			if(UserControl == xctrlBasisEbenenverwaltung.Instance && xctrlBasisEbenenverwaltung.Instance.IsOutsourced) {
				this.dockPanelLeft.HideImmediately();
			} else {
				this.addControlToDockPanel(title, isLeft, true, true, UserControl);
			}
		}
		
		private void addControlToDockPanelInternal(string title, bool isLeft, bool clearControls, bool fillMode, XtraUserControl UserControl) {
			if(isLeft) {
				this._LeftUserControl = UserControl;
				if(fillMode) {
					this._LeftUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
				}
				this.dockPanelLeft.Text = title;
				if(clearControls) {
					foreach(System.Windows.Forms.Control ctrl in this.dockPanelLeft.ControlContainer.Controls) {
						ctrl.Hide();
					}
				}
				if(!this.dockPanelLeft.ControlContainer.Controls.Contains(this._LeftUserControl)) {
					this.dockPanelLeft.ControlContainer.Controls.Add(this._LeftUserControl);
				}
				int index = this.dockPanelLeft.ControlContainer.Controls.IndexOf(this._LeftUserControl);
				this.dockPanelLeft.ControlContainer.Controls[index].Show();
				this.dockPanelLeft.Show();
			}else{
				this.dockPanelRight.SuspendLayout();
				this._RightUserControl = UserControl;
				if(this._RightUserControl is IControlFormAddToDockEvent ctrlFormExp) { ctrlFormExp.IPrepareControlForDockPanel(); }
				
				if(fillMode) {
					this._RightUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
				}
				this.dockPanelRight.Text = title;
				if(clearControls) {
					foreach(System.Windows.Forms.Control ctrl in this.dockPanelRight.ControlContainer.Controls) {
						solsaBex.isl_interface_KeyRegistrationControl interfaceKeyUIShortCut =ctrl as solsaBex.isl_interface_KeyRegistrationControl;
						interfaceKeyUIShortCut?.IF_ClearKeyRegistration();
						(ctrl as IControlFormCloseEvent)?.ICallControlEventFormClose();
						ctrl.Hide();
					}
				}
				if(this._RightUserControl is IControlFormAddToDockEvent ctrlFormEpx) { ctrlFormEpx.IPrepareControlForDockPanel(); }
				if(!this.dockPanelRight.ControlContainer.Controls.Contains(this._RightUserControl)) {
					this.dockPanelRight.ControlContainer.Controls.Add(this._RightUserControl);
					this.RemoveMultipleDockPanelRightControls();
				}
				int index = this.dockPanelRight.ControlContainer.Controls.IndexOf(this._RightUserControl);
				if(!this.dockPanelRight.ControlContainer.Controls[index].Visible) {
					this.dockPanelRight.ControlContainer.Controls[index].Show();
				}
				this.dockPanelRight.ResumeLayout();
				this.dockPanelRight.Show();
			}
		}
		
		public void ClearDockPanel(bool isLeft) {
			if(isLeft) {
				this.dockPanelLeft.ControlContainer.Controls.Clear();
				this.dockPanelLeft.Hide();
			} else {
				this.dockPanelRight.ControlContainer.Controls.Clear();
				this.dockPanelRight.Hide();
			}
		}
		#endregion
		
		#region Arbeiten mit Tree und List
		private System.Drawing.Point firstAlertLocation;
		private bool initFirstAlertLocation = true;
		
		#endregion
		
		#region TrackBarControl
		

		private AlertControlShowtext alertDelegate;
		private bool IsLastClosing;
		private int oldTrackbarValue;
		private bool trackbarEventActive;
		private lorlaZa.ViewerDataContainer CurrentViewerDataContainer;
		#endregion
		
		#region KMNavigation
		public lanvaRel.xctrlPlanausschnitte __ctrlPlanausschnitte;
		#endregion
		
		#region Speichern
		
		private System.Action aac;
		#endregion
		
		#region allgemeine Methoden
		
		
		#endregion
		
		#region ColorEdit
		
		#endregion
		
		#region trackbar Zoom
		
		
		#endregion
		
		#region GarvotorToolTip
		
		#endregion
		
		public void CloseAZWithCtrls(GARVOTOR_Abrechnungszeitraum currentPeriod) {
			this.ClearDockPanel(false);
			currentPeriod.CloseAZ();
		}
		
		#region Steuerelemente
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private DevExpress.XtraBars.BarButtonItem iClose;
		private DevExpress.XtraBars.BarButtonItem iFind;
		private DevExpress.XtraBars.BarButtonItem iExit;
		private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
		private DevExpress.XtraBars.Ribbon.RibbonPage AusgabeRibbonPage;
		private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanelRight_Container;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanelLeft_Container;
		private DevExpress.XtraRichEdit.Design.RepositoryItemAlignment repositoryItemAlignment1;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarEditItem iZoomTrackBar;
		private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
		public DevExpress.XtraBars.Docking.DockPanel dockPanelRight;
		public DevExpress.XtraBars.Docking.DockPanel dockPanelLeft;
		public DevExpress.XtraBars.Docking.DockManager dockManagerMain;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxModule;
		private DevExpress.XtraBars.BarButtonItem iProjektAnlegen;
		private DevExpress.XtraBars.BarButtonItem iProjektSpeichern;
		private DevExpress.XtraBars.BarButtonItem iProjektSpeichernUnter;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_OTHER;
		private DevExpress.XtraBars.BarStaticItem label_Koordinaten;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		private DevExpress.XtraBars.PopupMenu popupMenuDrucken;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_TEXTTEST;
		private DevExpress.XtraBars.BarButtonItem barButtonItem4;
		private DevExpress.XtraBars.BarButtonItem barButtonItem5;
		private DevExpress.XtraBars.BarButtonItem barButtonItem6;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_PUNKTKONSTRUKTION;
		private DevExpress.XtraBars.BarListItem barListItem_UNDO;
		private DevExpress.XtraBars.BarButtonItem barButtonItem7;
		private DevExpress.XtraBars.BarEditItem barEditItemComboBoxPunktgruppe;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxPunktgruppe;
		private DevExpress.XtraBars.BarEditItem barEditItemHilfspunkte;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditHilfspunkte;
		private lorsaTra.Basis.xctrlMainView xctrlMainView;
		internal DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraBars.BarEditItem barEditItemComboBoxPunktfilter;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxPunktfilter;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.SkinRibbonGalleryBarItem skinRibbonGalleryBarItem1;
		private DevExpress.XtraBars.BarButtonItem barButtonItemGM;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDGM;
		private DevExpress.XtraBars.BarButtonItem barButtonItemAM;
		private DevExpress.XtraBars.BarButtonItem barButtonItemKM;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCAD;
		private DevExpress.XtraBars.BarButtonItem barButtonItemOD;
		private DevExpress.XtraBars.BarButtonItem barButtonItemVL;
		private DevExpress.XtraBars.BarButtonItem barButtonItemBA;
		private DevExpress.XtraBars.BarButtonItem barButtonItemHB;
		private DevExpress.XtraBars.Ribbon.GalleryDropDown galleryDropDown1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_PROJEKTBEREINIGUNG;
		private talneRa.CustomAlertControl customAlertControl1;
		private DevExpress.XtraBars.Docking.DockPanel dockPanelProjectExplorer;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
		private DevExpress.XtraBars.BarButtonItem barButtonItemModulauswahl;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
		private DevExpress.XtraBars.BarButtonItem barButtonItemOptionen;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTeamViewer;
		private DevExpress.XtraBars.DefaultBarAndDockingController defaultBarAndDockingController1;
		public DevExpress.Utils.SharedImageCollection sharedImageCollection1;
		private DevExpress.XtraBars.BarButtonItem barButtonItemProjektSpeichern_;
		private DevExpress.XtraBars.BarButtonItem barButtonItemProjSpeichern;
		private DevExpress.Utils.FlyoutPanel flyoutPanelSymbole;
		private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl2;
		private DevExpress.XtraLayout.LayoutControl layoutControl2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_SELECTION_ACTIVE;
		private DevExpress.Utils.ToolTipController toolTipController;
		private DevExpress.XtraBars.SkinPaletteDropDownButtonItem skinPaletteDropDownButtonItem1;
		private DevExpress.XtraBars.BarStaticItem barStaticItemProjekt;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
		private DevExpress.XtraBars.BarEditItem Textedit;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraBars.BarEditItem searchEditItemRibbon;
		private DevExpress.XtraEditors.Repository.RepositoryItemSearchControl repositoryItemSearchControl1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem8;
		private DevExpress.XtraBars.BarButtonItem barButtonItem9;
		private DevExpress.XtraBars.BarButtonItem barButtonItem10;
		private DevExpress.XtraBars.BarButtonItem barButtonItem11;
		private DevExpress.XtraBars.BarButtonItem barButtonItem12;
		private DevExpress.XtraBars.BarButtonItem barButtonItem13;
		private DevExpress.XtraEditors.Repository.RepositoryItemSearchControl repositoryItemSearchControl2;
		#endregion
	}
}
