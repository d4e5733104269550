using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
namespace WelveTia
{
    public sealed partial class xRibbonSurfaceManager_Funktionen : XtraForm, IRibbonCloneable, IComponentEnablingContainer
    {
        public List<System.ComponentModel.Component> DisabledComponents { get; } = new List<System.ComponentModel.Component>();
        private RibbonCloneableEventHandler BarItemsEnabledChangedEvent;
        private RibbonCloneableEventHandler BarItemsVisibilityChangedEvent;
        public static bool IsIconsetLoaded;

        private xRibbonSurfaceManager_Funktionen()
        {
            InitializeComponent();
        }

        public event RibbonCloneableEventHandler BarItemsEnabledChanged
        {
            add
            {
                RibbonCloneableEventHandler barItemsEnabledChangedEvent = BarItemsEnabledChangedEvent;
                RibbonCloneableEventHandler comparand;
                do
                {
                    comparand = barItemsEnabledChangedEvent;
                    barItemsEnabledChangedEvent = Interlocked.CompareExchange(
                        ref BarItemsEnabledChangedEvent,
                        (RibbonCloneableEventHandler)Delegate.Combine(comparand, value),
                        comparand);
                } while (barItemsEnabledChangedEvent != comparand);
            }
            remove
            {
                RibbonCloneableEventHandler barItemsEnabledChangedEvent = BarItemsEnabledChangedEvent;
                RibbonCloneableEventHandler comparand;
                do
                {
                    comparand = barItemsEnabledChangedEvent;
                    barItemsEnabledChangedEvent = Interlocked.CompareExchange(
                        ref BarItemsEnabledChangedEvent,
                        (RibbonCloneableEventHandler)Delegate.Remove(comparand, value),
                        comparand);
                } while (barItemsEnabledChangedEvent != comparand);
            }
        }

        public event RibbonCloneableEventHandler BarItemsVisibilityChanged
        {
            add
            {
                RibbonCloneableEventHandler barItemsVisibilityChangedEvent = BarItemsVisibilityChangedEvent;
                RibbonCloneableEventHandler comparand;
                do
                {
                    comparand = barItemsVisibilityChangedEvent;
                    barItemsVisibilityChangedEvent = Interlocked.CompareExchange(
                        ref BarItemsVisibilityChangedEvent,
                        (RibbonCloneableEventHandler)Delegate.Combine(comparand, value),
                        comparand);
                } while (barItemsVisibilityChangedEvent != comparand);
            }
            remove
            {
                RibbonCloneableEventHandler barItemsVisibilityChangedEvent = BarItemsVisibilityChangedEvent;
                RibbonCloneableEventHandler comparand;
                do
                {
                    comparand = barItemsVisibilityChangedEvent;
                    barItemsVisibilityChangedEvent = Interlocked.CompareExchange(
                        ref BarItemsVisibilityChangedEvent,
                        (RibbonCloneableEventHandler)Delegate.Remove(comparand, value),
                        comparand);
                } while (barItemsVisibilityChangedEvent != comparand);
            }
        }

        private static xRibbonSurfaceManager_Funktionen instance;

        public static xRibbonSurfaceManager_Funktionen _Instance
        {
            get { if (instance == null) { instance = new xRibbonSurfaceManager_Funktionen(); } return instance; }
        }

        public void setIcons()
        {
            try
            {
                this.iOberflaecheAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/svg/create.svg", true, 48, 48);
                this.iOberflaecheAendern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/svg/edit.svg", true, 48, 48);
                this.iOberflaecheLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/svg/delete.svg", true, 48, 48);
                this.iOberflaecheSaveAsDGM.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/gmSaveAsDGM.svg", true, 48, 48);
                this.iOberflaecheLoadDGM.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/gmCreateDGMFromFile.svg", true, 48, 48);
                this.iDeckenmakrosDefinieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("36x36/HelperFunctions/addon_makroverwaltung.svg", true, 48, 48);
                this.iOberflaecheNeuBerechnen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/refresh.svg", true, 48, 48);
                this.iOptionen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/settings2.svg", true, 48, 48);

                this.iPunktAssistent.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("36x36/addon_Neigungen2.svg", true, 48, 48);
                this.iPunktAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("36x36/addon_punkte.svg", true, 48, 48);
                this.iPunktLoeschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("36x36/addon_punkte_delete.svg", true, 48, 48);
                this.iPunkthoeheFestlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("36x36/addon_hoehen.svg", true, 48, 48);
                this.iPunktpositionAendern.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("36x36/addon_punkt_change.svg", true, 48, 48);
                this.iPunktAuswaehlen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add_HoehengleichPunkte.svg", true, 48, 48);

                this.iStationenDefinieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/StationierungListe.svg", true, 48, 48);
                this.iQuerschnittAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/\u00D6ffnen.svg", true, 48, 48);
                this.iQuerschnittBearbeiten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("16x16/AddRampProfile.svg", true, 48, 48);
                this.iBereichAendern.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("add_Flaeche.svg", true, 48, 48);

                this.iZeigeAlleKonstruktionen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("list.svg", true, 48, 48);
                this.iBruchlinienAssistent.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("addon_kante.svg", true, 48, 48);
                this.iDreieckeEinfaerben.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("add_TrianglesColor.svg", true, 48, 48);
                this.iEditBorderLine.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Editor_LineString.svg", true, 48, 48);
                this.iCalcTriangulation.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("add_AreaTriangles.svg", true, 48, 48);
                this.iDelTriangulation.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("delete_areaTriangles.svg", true, 48, 48);
                this.iMengenBerechnen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("add_calculation.svg", true, 48, 48);
                this.iUndo.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Rueckgaengig2.svg", true, 48, 48);

                this.iREBExport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("export_REB_rabe.svg", true, 48, 48);
                this.iDXFExport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("export_arrow_dxf.svg", true, 48, 48);
                this.iLandXMLExport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("export_arrow_xml_white.svg", true, 48, 48);
                this.iCSVExport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Export_CSV2.svg", true, 48, 48);
            }
            finally
            {
                IsIconsetLoaded = true;
            }
        }

        public DevExpress.XtraBars.Ribbon.RibbonControl GetRibbonControl()
        {
            return ribbonControl;
        }

        private void iOberflaecheAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowSurfaceDefinition();
        }

        private void iOberflaecheAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceType == LanbeTec.GARVOTOR_Surface.SurfaceType.Standard)
            {
                TorlaVia.Fachkonzept._Instance.ShowSurfaceEdit();
            }
        }

        private void iOberflaecheLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ism.deleteSurface(TorlaVia.Fachkonzept._Instance.ism._ActSurface);
        }

        private void iOberflaecheNeuBerechnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (LanbeTec.GARVOTOR_Surface surface in TorlaVia.TorlaViaCLS._Instance._SurfaceList.Values)
            {
                surface.hullcurve = null;
            }
            TorlaVia.Fachkonzept._Instance.setActObject(TorlaVia.Fachkonzept._Instance.ism._ActSurface, TorlaVia.Fachkonzept._Instance.ism._ActNodetype, TorlaVia.Fachkonzept._Instance.ism._ActStation, TorlaVia.Fachkonzept._Instance.ism._ActProfile, TorlaVia.Fachkonzept._Instance.ism._ActVolume, TorlaVia.Fachkonzept._Instance.ism._ActPoint);
        }

        private void iOptionen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.SurfDesignerOptions();
        }

        private void iPunktAssistent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.SlopeAssistant();
        }

        private void iPunktAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.NewPoint();
        }

        private void iPunktLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ism._ActSurface.deletePoint(TorlaVia.Fachkonzept._Instance.ism._ActPoint);
        }

        private void iPunkthoeheFestlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.PointElevation();
        }

        private void iPunktpositionAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.PointPosition();
        }

        private void iPunktAuswaehlen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.SelectPoint();
        }

        private void iZeigeAlleKonstruktionen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowConstructionList();
        }

        private void iBruchlinienAssistent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowBreakLineEditor();
        }

        private void iDreieckeEinfaerben_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.TriangleColor();
        }

        private void iMengenBerechnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        private void iUndo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.UndoList();
        }

        private void iREBExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.exportREB();
        }

        private void iDXFExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.exportDXF();
        }

        private void iLandXMLExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.exportXML();
        }

        private void iCSVExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.exportCSV();
        }

        public void SetButtonsEnabled()
        {
            List<BarItem> enabled = new List<BarItem>();
            List<BarItem> disabled = new List<BarItem>();

            enabled.Add(this.iOberflaecheAnlegen);
            enabled.Add(this.iOberflaecheDatenAendern);
            enabled.Add(this.iOberflaecheGrundrissAendern);
            enabled.Add(this.iOberflaecheAufrissAendern);
            enabled.Add(this.iOberflaecheLoadDGM);
            enabled.Add(this.iDeckenmakrosDefinieren);
            enabled.Add(this.iOptionen);
            enabled.Add(this.iREBExport);
            enabled.Add(this.iDXFExport);
            enabled.Add(this.iLandXMLExport);
            enabled.Add(this.iCSVExport);

            disabled.Add(this.iPunktAssistent);
            disabled.Add(this.iPunktAnlegen);
            disabled.Add(this.iPunktLoeschen);
            disabled.Add(this.iPunkthoeheFestlegen);
            disabled.Add(this.iPunktpositionAendern);
            disabled.Add(this.iPunktAuswaehlen);
            disabled.Add(this.iOberflaecheAendern);
            disabled.Add(this.iOberflaecheLoeschen);
            disabled.Add(this.iOberflaecheSaveAsDGM);
            disabled.Add(this.iOberflaecheNeuBerechnen);
            disabled.Add(this.iZeigeAlleKonstruktionen);
            disabled.Add(this.iAusgabe); 
            disabled.Add(this.iUndo);
            disabled.Add(this.iBruchlinienAssistent);
            disabled.Add(this.iCalcTriangulation);
            disabled.Add(this.iDelTriangulation);
            disabled.Add(this.iEditBorderLine);

            if (TorlaVia.Fachkonzept._Instance.ism._ActSurface != null)
            {
                if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceType == LanbeTec.GARVOTOR_Surface.SurfaceType.Standard)
                {
                    this.iOberflaecheAendern.ActAsDropDown = false;
                    this.iOberflaecheAendern.ButtonStyle = BarButtonStyle.Default;

                    enabled.Add(this.iPunktAssistent);
                    enabled.Add(this.iPunktAnlegen);
                    if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfacePointList.Count > 0)
                    {
                        enabled.Add(this.iPunkthoeheFestlegen);
                        enabled.Add(this.iPunktpositionAendern);
                        enabled.Add(this.iPunktLoeschen);
                    }
                }
                else if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceType == LanbeTec.GARVOTOR_Surface.SurfaceType.Rampe)
                {
                    this.iOberflaecheAendern.ActAsDropDown = true;
                    this.iOberflaecheAendern.ButtonStyle = BarButtonStyle.DropDown;
                }
                
                enabled.Add(this.iOberflaecheAendern);
                enabled.Add(this.iOberflaecheLoeschen); 
                enabled.Add(this.iOberflaecheNeuBerechnen);
                enabled.Add(this.iPunktAuswaehlen);
                enabled.Add(this.iUndo);
                enabled.Add(this.iAusgabe);
                if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfacePointList.Count > 0)
                {
                    enabled.Add(this.iZeigeAlleKonstruktionen);
                    enabled.Add(this.iBruchlinienAssistent);
                }
                if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfacePointList.Count >= 3)
                {
                    enabled.Add(this.iCalcTriangulation);
                }
                if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._BorderLine != null)
                {
                    enabled.Add(this.iOberflaecheSaveAsDGM);
                    enabled.Add(this.iDelTriangulation);
                    enabled.Add(this.iEditBorderLine);
                }
                if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceType == LanbeTec.GARVOTOR_Surface.SurfaceType.Standard)
                {
                    disabled.Add(this.iQuerschnittAnlegen);
                    disabled.Add(this.iStationenDefinieren);
                    disabled.Add(this.iQuerschnittBearbeiten);
                }
                else if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceType == LanbeTec.GARVOTOR_Surface.SurfaceType.Rampe)
                {
                    enabled.Add(this.iQuerschnittAnlegen);
                    enabled.Add(this.iStationenDefinieren);
                    if (TorlaVia.Fachkonzept._Instance.ism._ActProfile == null)
                    {
                        disabled.Add(this.iQuerschnittBearbeiten);
                    }
                    else 
                    {
                        enabled.Add(this.iQuerschnittBearbeiten);
                    }
                }
            }

            OnBarItemsEnabledChanged(disabled.SetEnabled(false).Concat(enabled.SetEnabled(true)).ToHashSet());
        }

        public void SetButtonsDisabled()
        {
            var barItems = new BarItem[]
            {
                this.iOberflaecheAendern, this.iOberflaecheLoeschen, this.iOberflaecheSaveAsDGM, this.iOberflaecheNeuBerechnen, 
                this.iZeigeAlleKonstruktionen, this.iBruchlinienAssistent, this.iAusgabe, this.iMengenBerechnen, 
                this.iPunktAssistent, this.iPunktAnlegen, this.iPunktLoeschen, this.iPunkthoeheFestlegen, this.iPunktpositionAendern,
                this.iQuerschnittBearbeiten, this.iEditBorderLine, this.iCalcTriangulation,
                this.iDelTriangulation, this.iUndo, this.iPunktAuswaehlen,
                this.iQuerschnittAnlegen, this.iStationenDefinieren, this.iQuerschnittBearbeiten
            }.SetEnabled(false);
            OnBarItemsEnabledChanged(barItems.ToHashSet());
        }

        private void OnBarItemsEnabledChanged(System.Collections.Generic.HashSet<BarItem> barItems) => this.OnIRibbonCloneableEvent(this.BarItemsEnabledChangedEvent, barItems);

        private void OnBarItemsVisibilityChanged(System.Collections.Generic.HashSet<BarItem> barItems) => this.OnIRibbonCloneableEvent(this.BarItemsVisibilityChangedEvent, barItems);

        public void enableRibbonControl(bool enable)
        {
            if (enable)
            {
                this.SetButtonsEnabled();
            }
            else
            {
                var items = new List<BarItem>();
                foreach (BarItem item in this.ribbonControl.Manager.Items)
                {
                    if (item.GetType() == typeof(BarButtonItem) && (BarButtonItem)item != this.iBereichAendern)
                    {
                        items.Add(item);
                    }
                }
                var barItemsDisabled = items.SetEnabled(enable);
                OnBarItemsEnabledChanged(barItemsDisabled.ToHashSet());
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.SaveProject("Test.surf");
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.LoadProject("Test.surf");
            TorlaVia.Fachkonzept._Instance.actualiseControl();
        }

        private void iOberflaecheSaveAsDGM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.saveSurfaceAsDGM();
        }

        private void iEditBorderLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.startEditBorderLine();
        }

        private void iCalcBorderLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.calcDGM();
            TorlaVia.Fachkonzept._Instance.setActObject(TorlaVia.Fachkonzept._Instance.ism._ActSurface, TorlaVia.Fachkonzept._Instance.ism._ActNodetype, TorlaVia.Fachkonzept._Instance.ism._ActStation, TorlaVia.Fachkonzept._Instance.ism._ActProfile, TorlaVia.Fachkonzept._Instance.ism._ActVolume, TorlaVia.Fachkonzept._Instance.ism._ActPoint);
        }

        private void iDelTriangulation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ism._ActSurface._BorderLine = null;
            TorlaVia.Fachkonzept._Instance.ism._ActSurface.clearDGM();
            TorlaVia.Fachkonzept._Instance.refreshSurface();
        }

        private void iStationenDefinieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowStationDefinition();
        }

        private void iQuerschnittAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowRampProfile(); 
        }

        private void iQuerschnittBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowRampProfileEdit();
        }

        private void iOberflaecheDatenAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowSurfaceEdit();
        }

        private void iOberflaecheGrundrissAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.editRampGrundriss();
        }

        private void iOberflaecheAufrissAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowSurfaceAufrissEdit();
        }

        private void iOberflaecheLoadDGM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowChooseDGM();
        }

        private void iDeckenmakrosDefinieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_ShowDialog();
        }

        private void iBereichAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ShowChangeHeightInRegion();
        }

        public IEnumerable<BarItem> GetBarItems() => ribbonControl.Items;

        public IEnumerable<System.Windows.Forms.Control> GetControls() => new List<System.Windows.Forms.Control>();

        public void SetComponentsEnabled(bool enabled)
        {
            var disabledItems = garvotorControlExtensions.SetComponentsEnabled(this, enabled);
            this.OnBarItemsEnabledChanged(disabledItems.OfType<BarItem>().ToHashSet());
        }

        public void SetAdditionalComponentsEnabled(bool enabled)
        {
            if (enabled)
            {
                this.ribbonControl.ShowPageHeadersMode = ShowPageHeadersMode.Hide;
                ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            }
            else
            {
                this.ribbonControl.ShowPageHeadersMode = ShowPageHeadersMode.Show;
                ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            }
        }
    }
}
