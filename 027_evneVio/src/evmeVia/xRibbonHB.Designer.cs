using System;
using System.Collections.Generic;
using System.Linq;

namespace evmeVia
{
    using fenreNo = fennoNor.fenreNo;
    public sealed partial class xRibbonHB : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    { 
        #region public events
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;  
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;
        #endregion
        #region public variable
        public static bool IsIconsetLoaded = false;
        #endregion
        #region private variable
        private static xRibbonHB instance;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonPage easyRBribbonPageStart;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBauteile;
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBearbeiten;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAussparungen;
        private DevExpress.XtraBars.BarButtonItem iRaumAnlegen;
        private DevExpress.XtraBars.BarButtonItem iDeckeAnlegen;
        private DevExpress.XtraBars.BarButtonItem iBodenAufbauAnlegen;
        private DevExpress.XtraBars.BarButtonItem iWandAnlegen;
        private DevExpress.XtraBars.BarButtonItem iStuetzeAnlegen;
        private DevExpress.XtraBars.BarButtonItem iAendern;
        private DevExpress.XtraBars.BarButtonItem iLoeschen;
        private DevExpress.XtraBars.BarButtonItem iFenster;
        private DevExpress.XtraBars.BarButtonItem iDurchbruch;
        private DevExpress.XtraBars.BarButtonItem iTuer;
        private DevExpress.XtraBars.BarButtonItem iMengenlisteAusgeben;
        private DevExpress.XtraBars.BarButtonItem iDA11Ausgeben;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAusgabe;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAusgabe;
        private DevExpress.XtraBars.BarButtonItem iGeschossAnlegen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDrucken;
        private DevExpress.XtraBars.BarButtonItem iBodenplatteAnlegen;
        private DevExpress.XtraBars.BarButtonItem iInnenputz;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPutz;
        private DevExpress.XtraBars.BarButtonItem iBaugrubeAnlegen;
        private DevExpress.XtraBars.BarButtonItem iDachAnlegen;
        private DevExpress.XtraBars.BarButtonItem iAussenputz;
        private DevExpress.XtraBars.BarButtonItem iGeschossKopieren;
        private DevExpress.XtraBars.PopupMenu popupMenuAendern;
        private DevExpress.XtraBars.BarButtonItem iAendernWerte;
        private DevExpress.XtraBars.BarButtonItem iAendernGeometrie;
        private DevExpress.XtraBars.BarButtonItem iAendernBauteilvorlage;
        private DevExpress.XtraBars.BarButtonItem iOrtsmengenAnlegen;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BAP;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_BAP;
        private DevExpress.XtraBars.PopupMenu popupMenuGeometrieAendern;
        private DevExpress.XtraBars.BarButtonItem iVerschiebenRotieren;
        private DevExpress.XtraBars.BarButtonItem iGroesseAendern;
        private DevExpress.XtraBars.BarButtonItem iUmringAendern;
        private DevExpress.XtraBars.BarButtonItem iWandverlinkungAendern;
        private DevExpress.XtraBars.BarButtonItem iGeschossversatzAnlegen;
        private DevExpress.XtraBars.BarButtonItem iAllesNeuberechnen;
        private DevExpress.XtraBars.BarButtonItem iUnterzugAnlegen;
        private DevExpress.XtraBars.BarButtonItem iFundamentAnlegen;
        private DevExpress.XtraBars.BarButtonItem iEditRoofLineHeight;
        private DevExpress.XtraBars.PopupMenu popupMenuDurchbruch;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDurchbruchInDecke;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDurchbruchInWand;
        private DevExpress.XtraBars.BarButtonItem butBRZ;
        private DevExpress.XtraBars.BarButtonItem iFensterTuerKopieren;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKopieren;
        private DevExpress.XtraBars.BarButtonItem iEasyGMObjektErstellen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGebaeude;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGeschoss;
        private DevExpress.XtraBars.BarButtonItem iGebaeudeAnlegen;
        private DevExpress.XtraBars.BarButtonItem iPlanausschnittUebernehmen;
        private DevExpress.XtraBars.BarButtonItem iPositionszuordnung;
        private DevExpress.XtraBars.BarButtonItem iEasyGMObjektBearbeiten;
        private DevExpress.XtraBars.BarButtonItem iEasyGMPositionBearbeiten;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem iBauteileErstellen;
        private DevExpress.XtraBars.BarButtonItem iEditRoof;
        private DevExpress.XtraBars.BarButtonItem iEditRoofLine;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDach;
        #endregion
        #region public attributes
        public static xRibbonHB _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xRibbonHB();
                }
                return instance;
            }
        }
        public void setIcons()
        {
            try
            {
                this.iGebaeudeAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_NeuesGebaeude_100.png", true, 48, 48);
                this.iGeschossAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_NeuesGeschoss_100.png", true, 48, 48);
                this.iUnterzugAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_Unterzug_100.png", true, 48, 48);
                this.iRaumAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_NeuerRaum_100.png", true, 48, 48);
                this.iWandAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_NeueMauer_100.png", true, 48, 48);
                this.iBodenplatteAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_Bodenplatte_100.png", true, 48, 48);
                this.iBodenAufbauAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_Bodenaufbau_100.png", true, 48, 48);
                this.iDeckeAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_Bodenplatte_100.png", true, 48, 48);
                this.iStuetzeAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_Stuetze_100.png", true, 48, 48);
                this.iFenster.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_NeuesFenster_100.png", true, 48, 48);
                this.iTuer.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_NeueTuere_100.png", true, 48, 48);
                this.iDurchbruch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_NeuerDurchbruch_100.png", true, 48, 48);
                this.iEasyGMObjektErstellen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GAEB_NeuesOrtsmengenobjekt_100.png", true, 48, 48);
                this.iEasyGMObjektBearbeiten.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GAEB_OrtsmengenobjektBearbeiten_100.png", true, 48, 48);
                this.iEasyGMPositionBearbeiten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("EasyHB_OrtsmengenPositionBearbeiten_100.png", true, 48, 48);
                this.iBaugrubeAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("HB_Baugrube_100.png", true, 48, 48);
                this.iEditRoof.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_Dachflaeche_100.png", true, 48, 48);
                this.iEditRoofLine.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_Dachlinie_100.png", true, 48, 48);
                this.iAendern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_Bearbeiten_100.png", true, 48, 48);
                this.iLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_Loeschen_100.png", true, 48, 48);
                this.iBauteileErstellen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_Bauteilerstellung_100.png", true, 48, 48);
                this.iGeschossKopieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_KopiereGeschoss_100.png", true, 48, 48);
                this.iFensterTuerKopieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_KopiereFenstertuer_100.png", true, 48, 48);
                this.iWandverlinkungAendern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_WandverlinkungBearbeiten_100.png", true, 48, 48);
                this.iPlanausschnittUebernehmen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_UebernahmePlanausschnitt_100.png", true, 48, 48);
                this.iPositionszuordnung.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_DS_Positionszuordnung_100.png", true, 48, 48);
                this.iAllesNeuberechnen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_Neuberechnen_100.png", true, 48, 48);
                this.iMengenlisteAusgeben.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HB_mindoA_100.png", true, 48, 48);
                this.iDA11Ausgeben.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("KOST_GlobalDA_100.png", true, 48, 48);
                this.butBRZ.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("KOST_BRZ_100.png", true, 48, 48);
                this.iOrtsmengenAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("KOST_Ortsmengenexport_100.png", true, 48, 48);
                this.barButtonItem_BAP.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("IMPORT_BAP_100.png", true, 48, 48);
            }
            finally
            {
                IsIconsetLoaded = true;
            }
        }
        #endregion
        #region private functions
        private xRibbonHB()
        {
            this.InitializeComponent();
            // The ribbon's commands run through the module's Windows Forms connection.
            evneVio.Fachkonzept._Instance = new ModuleConnection();
            this.enableBetaFunctions();
            if (WelvaNix.Projekt._Instance._Projektinformationen._ProjectBRZNr.Trim() == "")
            {
                this.butBRZ.Enabled = false;
                this.iOrtsmengenAnlegen.Enabled = false;
            }
        }
        private void enableBetaFunctions()
        {
            if (fennoNor.fenreNo.BetaINI.FileExists())
            {
                this.ribbonPageGroup_BAP.Visible = true;
            }
        }
        #endregion
        #region Interface (IRibbonCloneable)
        public DevExpress.XtraBars.Ribbon.RibbonControl GetRibbonControl()
        {
            return this.ribbonControl;
        }
        public void SetButtonsEnabled()
        {
            if (evneVio.Fachkonzept._Instance._HBData._ActGebaeude == null)
            {
                return;
            }
            bool enable = true;
            List<DevExpress.XtraBars.BarItem> enableButtons = new List<DevExpress.XtraBars.BarItem>();
            enableButtons.AddRange(new DevExpress.XtraBars.BarItem[] { this.iGeschossAnlegen,
                                  this.iLoeschen});
            if (evneVio.Fachkonzept._Instance._HBData._ActGebaeude._GeschossList.Count > 0)
            {

                enableButtons.AddRange(new DevExpress.XtraBars.BarItem[] {this.iFenster, 
                                                                         this.iTuer, 
                                                                         this.iDurchbruch,
                                                                         this.iAussenputz,
                                                                         this.iGeschossKopieren,
                                                                         this.iFensterTuerKopieren,
                                                                         this.iAendern,
                                                                         this.iAendernWerte,
                                                                         this.iAendernGeometrie,
                                                                         this.iAendernBauteilvorlage});
                if (evneVio.Fachkonzept._Instance.GetCurrentObject() != null)
                {
                    if (evneVio.Fachkonzept._Instance.GetCurrentObject() is evneVio.HB_Bauteil)
                    {
                        enableButtons.Add(this.iEasyGMObjektErstellen);
                    }
                }
                if (!evneVio.Fachkonzept._Instance._HBData._ActGebaeude.checkUrgelaende())
                {
                    enableButtons.Add(this.iBaugrubeAnlegen);
                }
                if (evneVio.Fachkonzept._Instance._HBData._ActGeschoss != null)
                {
                    enableButtons.AddRange(new DevExpress.XtraBars.BarItem[] { this.iGeschossversatzAnlegen,
                                                                              this.iRaumAnlegen,
                                                                              this.iWandAnlegen,
                                                                              this.iUnterzugAnlegen,
                                                                              this.iStuetzeAnlegen,
                                                                              this.iDeckeAnlegen});

                    if (evneVio.Fachkonzept._Instance._HBData._ActGeschoss.GetBodenplatte() != null)
                    {
                        enableButtons.Add(this.iFundamentAnlegen);
                    }
                    else
                    {
                        enableButtons.Add(this.iBodenplatteAnlegen);
                    }
                }
                foreach (evneVio.HB_Geschoss g in evneVio.Fachkonzept._Instance._HBData._ActGebaeude._GeschossList)
                {
                    if (evneVio.Fachkonzept._Instance.getAllRoomsAtFloor(g).Count > 0)
                    {
                        enableButtons.AddRange(new DevExpress.XtraBars.BarItem[] { this.iBodenAufbauAnlegen,
                                                                              this.iInnenputz});
                    }
                    if (g._MyEbene == evneVio.HB_Geschoss.Ebene.EG || g._MyEbene == evneVio.HB_Geschoss.Ebene.Dachgeschoss)
                    {
                        enableButtons.Add(this.iDachAnlegen);
                    }
                }
                if (evneVio.Fachkonzept._Instance._HBData._ActGebaeude.GetDach() != null)
                {
                    enableButtons.Add(this.iEditRoof);
                }
            }
            var disableButtons = garvotorControlExtensions.SetEnabled(enableButtons, enable);
            this.OnBarItemsEnabledChanged(disableButtons.ToHashSet());
        }

        public void SetButtonsDisabled()
        {
            bool enable = false;
            var disableButtons = garvotorControlExtensions.SetEnabled(new DevExpress.XtraBars.BarItem[] { this.iGeschossAnlegen,
                                  this.iGeschossversatzAnlegen,
                                  this.iRaumAnlegen,
                                  this.iWandAnlegen,
                                  this.iUnterzugAnlegen,
                                  this.iFundamentAnlegen,
                                  this.iBodenplatteAnlegen,
                                  this.iBodenAufbauAnlegen,
                                  this.iDeckeAnlegen,
                                  this.iStuetzeAnlegen,
                                  this.iDachAnlegen,
                                  this.iEditRoof,
                                  this.iInnenputz,
                                  this.iAussenputz,
                                  this.iFenster,
                                  this.iTuer,
                                  this.iDurchbruch,
                                  this.iGeschossKopieren,
                                  this.iFensterTuerKopieren,
                                  this.iBaugrubeAnlegen,
                                  this.iAendern,
                                  this.iAendernWerte,
                                  this.iAendernGeometrie,
                                  this.iAendernBauteilvorlage,
                                  this.iEasyGMObjektErstellen,
                                  this.iLoeschen }, enable);
            this.OnBarItemsEnabledChanged(disableButtons.ToHashSet());
        }
        private void OnBarItemsEnabledChanged(HashSet<DevExpress.XtraBars.BarItem> barItems)
        {
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, this.BarItemsEnabledChanged, barItems);
        }

        private void OnBarItemsVisibilityChanged(HashSet<DevExpress.XtraBars.BarItem> barItems)
        {
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, this.BarItemsVisibilityChanged, barItems);
        }

        private void iGebaeudeAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenGebaeudeAnlegen();
        } 
        #endregion
        private void iGeschossAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenGeschossAnlegen();
        }

        private void iGeschossversatzAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (evneVio.Fachkonzept._Instance._HBData._ActGeschoss.GetGroundList().Count > 0)
            {
                evneVio.Fachkonzept._Instance.OpenGeschossversatzAnlegen();
            }
            else
            {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Im aktuellen Geschoss ist keine Bodenfläche vorhanden.", "Hinweis", global::fenreNo.IconTypes.Information, null);
            }
        }

        private void iRaumAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenRaumAnlegen();
        }

        private void iWandAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenWandAnlegen(evneVio.HB_GeoWand.Typ.Wand, false);
        }

        private void iUnterzugAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenWandAnlegen(evneVio.HB_GeoWand.Typ.Unterzug, false);
        }

        private void iFundamentAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenWandAnlegen(evneVio.HB_GeoWand.Typ.Fundament, false);
        }

        private void iStuetzeAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenStuetzeAnlegen();
        }

        private void iBodenplatteAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenBodenplatteAnlegen();
        }

        private void iBodenAufbauAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenBodenaufbauAnlegen();
        }

        private void iDeckeAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenDeckenplatteAnlegen();
        }

        private void iDachAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenDachAnlegen();
        }

        private void iInnenputz_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenInnenputzAnlegen();
        }

        private void iAussenputz_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (evneVio.Fachkonzept._Instance._HBData._ActGebaeude.checkUrgelaende())
            {
                evneVio.Fachkonzept._Instance.OpenAussenputzAnlegen();
            }
            else
            {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Es ist kein Urgelände vorhanden.", "Hinweis", global::fenreNo.IconTypes.Information, null);
            }
        }
        private void iFenster_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenFensterAnlegen();
        }

        private void iTuer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenTuerAnlegen();
        }

        private void barButtonItemDurchbruchInDecke_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.createDurchbruchByDecke();
        }

        private void barButtonItemDurchbruchInWand_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenDurchbruchAnlegen();
        }

        private void iGeschossKopieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenGeschossKopieren();
        }

        private void iFensterTuerKopieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.CopyFensterOrTuer();
        }
        private void iBaugrubeAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (evneVio.Fachkonzept._Instance._HBData._ActGebaeude.Exist(evneVio.HB_Geschoss.Ebene.EG))
            {
                if (evneVio.Fachkonzept._Instance._HBData._ActGebaeude.GetLowestGeschoss().GetBodenplatte() != null)
                {
                    evneVio.Fachkonzept._Instance.OpenBaugrubeAnlegen();
                }
                else
                {
                    System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Im untersten Geschoss fehlt die Bodenplatte.", "Hinweis", global::fenreNo.IconTypes.Information, null);
                }
            }
            else
            {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Es ist kein Erdgeschoss vorhanden.", "Hinweis", global::fenreNo.IconTypes.Information, null);
            }
        }
        private void iAendernWerte_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditObjectValues();
        }
        private void iVerschiebenRotieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditGeometry(evneVio.EditMode.GripEdit);
        }
        private void iGroesseAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditGeometry(evneVio.EditMode.SizeEdit);
        }
        private void iUmringAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditGeometry(evneVio.EditMode.LineEdit);
        }
        private void iAendernBauteilvorlage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditLayerModel();
        }

        private void iLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.DeleteObjectByObjectSelect();
        }

        private void iBauteileErstellen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenLayerModelCreation();
        }

        private void iPositionszuordnung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenLVZuordnung();
        }

        private void iWandverlinkungAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditWallLinkingObject();
        }

        private void iEditRoof_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditDach();
        }

        private void iEditRoofLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditDachLine();
        }

        private void iEditRoofLineHeight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditDachLineHeight();
        }
        private void iEasyGMObjektErstellen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.CreateGMCoupleObject();
        }
        private void iEasyGMObjektBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditGeometryOfGMCoupleObject();
        }
        private void iEasyGMPositionBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.EditPositionOfGMCoupleObject();
        }
        private void iPlanausschnittUebernehmen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.OpenPlanausschnittAuswahl();
        }
        private void iAllesNeuberechnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.calcAll();
            evneVio.Fachkonzept._Instance.refreshAll();
        }

        private void iMengenlisteAusgeben_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            evneVio.Fachkonzept._Instance.PrintMengenliste();
        }

        private void iDA11Ausgeben_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(false, false);
        }
        private void iOrtsmengenAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(true, true);
        }
        private void barButtonItem_BAP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            solsaBex.InterfaceModuleBAP._Instance.IF_ShowMainDialog();
        }
        private void butBRZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(true, false);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }        
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iRaumAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iDeckeAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iBodenAufbauAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iWandAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iStuetzeAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iAendern = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuAendern = new DevExpress.XtraBars.PopupMenu(this.components);
            this.iAendernWerte = new DevExpress.XtraBars.BarButtonItem();
            this.iAendernGeometrie = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuGeometrieAendern = new DevExpress.XtraBars.PopupMenu(this.components);
            this.iVerschiebenRotieren = new DevExpress.XtraBars.BarButtonItem();
            this.iGroesseAendern = new DevExpress.XtraBars.BarButtonItem();
            this.iUmringAendern = new DevExpress.XtraBars.BarButtonItem();
            this.iAendernBauteilvorlage = new DevExpress.XtraBars.BarButtonItem();
            this.iLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iFenster = new DevExpress.XtraBars.BarButtonItem();
            this.iDurchbruch = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuDurchbruch = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemDurchbruchInDecke = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDurchbruchInWand = new DevExpress.XtraBars.BarButtonItem();
            this.iTuer = new DevExpress.XtraBars.BarButtonItem();
            this.iMengenlisteAusgeben = new DevExpress.XtraBars.BarButtonItem();
            this.iDA11Ausgeben = new DevExpress.XtraBars.BarButtonItem();
            this.iGeschossAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iBodenplatteAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iInnenputz = new DevExpress.XtraBars.BarButtonItem();
            this.iBaugrubeAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iDachAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iAussenputz = new DevExpress.XtraBars.BarButtonItem();
            this.iGeschossKopieren = new DevExpress.XtraBars.BarButtonItem();
            this.iOrtsmengenAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_BAP = new DevExpress.XtraBars.BarButtonItem();
            this.iWandverlinkungAendern = new DevExpress.XtraBars.BarButtonItem();
            this.iGeschossversatzAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iAllesNeuberechnen = new DevExpress.XtraBars.BarButtonItem();
            this.iUnterzugAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iFundamentAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iEditRoofLineHeight = new DevExpress.XtraBars.BarButtonItem();
            this.butBRZ = new DevExpress.XtraBars.BarButtonItem();
            this.iFensterTuerKopieren = new DevExpress.XtraBars.BarButtonItem();
            this.iEasyGMObjektErstellen = new DevExpress.XtraBars.BarButtonItem();
            this.iGebaeudeAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iPlanausschnittUebernehmen = new DevExpress.XtraBars.BarButtonItem();
            this.iPositionszuordnung = new DevExpress.XtraBars.BarButtonItem();
            this.iEasyGMObjektBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.iEasyGMPositionBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.iBauteileErstellen = new DevExpress.XtraBars.BarButtonItem();
            this.iEditRoof = new DevExpress.XtraBars.BarButtonItem();
            this.iEditRoofLine = new DevExpress.XtraBars.BarButtonItem();
            this.easyRBribbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupGebaeude = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupGeschoss = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBauteile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDach = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupPutz = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAussparungen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupKopieren = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBearbeiten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDrucken = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_BAP = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAendern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGeometrieAendern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDurchbruch)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(22);
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iRaumAnlegen,
            this.iDeckeAnlegen,
            this.iBodenAufbauAnlegen,
            this.iWandAnlegen,
            this.iStuetzeAnlegen,
            this.iAendern,
            this.iLoeschen,
            this.iFenster,
            this.iDurchbruch,
            this.iTuer,
            this.iMengenlisteAusgeben,
            this.iDA11Ausgeben,
            this.iGeschossAnlegen,
            this.iBodenplatteAnlegen,
            this.iInnenputz,
            this.iBaugrubeAnlegen,
            this.iDachAnlegen,
            this.iAussenputz,
            this.iGeschossKopieren,
            this.iAendernWerte,
            this.iAendernGeometrie,
            this.iAendernBauteilvorlage,
            this.iOrtsmengenAnlegen,
            this.barButtonItem_BAP,
            this.iVerschiebenRotieren,
            this.iGroesseAendern,
            this.iUmringAendern,
            this.iWandverlinkungAendern,
            this.iGeschossversatzAnlegen,
            this.iAllesNeuberechnen,
            this.iUnterzugAnlegen,
            this.iFundamentAnlegen,
            this.iEditRoofLineHeight,
            this.barButtonItemDurchbruchInDecke,
            this.barButtonItemDurchbruchInWand,
            this.butBRZ,
            this.iFensterTuerKopieren,
            this.iEasyGMObjektErstellen,
            this.iGebaeudeAnlegen,
            this.iPlanausschnittUebernehmen,
            this.iPositionszuordnung,
            this.iEasyGMObjektBearbeiten,
            this.iEasyGMPositionBearbeiten,
            this.iBauteileErstellen,
            this.iEditRoof,
            this.iEditRoofLine});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 49;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.easyRBribbonPageStart,
            this.ribbonPageAusgabe});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.ribbonControl.Size = new System.Drawing.Size(1292, 150);
            // 
            // iRaumAnlegen
            // 
            this.iRaumAnlegen.Caption = "Raum anlegen";
            this.iRaumAnlegen.Id = 1;
            this.iRaumAnlegen.Name = "iRaumAnlegen";
            this.iRaumAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "Raum anlegen";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.iRaumAnlegen.SuperTip = superToolTip1;
            this.iRaumAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRaumAnlegen_ItemClick);
            // 
            // iDeckeAnlegen
            // 
            this.iDeckeAnlegen.Caption = "Decke ";
            this.iDeckeAnlegen.Id = 2;
            this.iDeckeAnlegen.Name = "iDeckeAnlegen";
            toolTipTitleItem2.Text = "Decke ";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.iDeckeAnlegen.SuperTip = superToolTip2;
            this.iDeckeAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDeckeAnlegen_ItemClick);
            // 
            // iBodenAufbauAnlegen
            // 
            this.iBodenAufbauAnlegen.Caption = "Belag";
            this.iBodenAufbauAnlegen.Id = 3;
            this.iBodenAufbauAnlegen.Name = "iBodenAufbauAnlegen";
            toolTipTitleItem3.Text = "Belag";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.iBodenAufbauAnlegen.SuperTip = superToolTip3;
            this.iBodenAufbauAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBodenAufbauAnlegen_ItemClick);
            // 
            // iWandAnlegen
            // 
            this.iWandAnlegen.Caption = "Wand/Attika anlegen";
            this.iWandAnlegen.Id = 4;
            this.iWandAnlegen.Name = "iWandAnlegen";
            this.iWandAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem4.Text = "Wand/Attika anlegen";
            superToolTip4.Items.Add(toolTipTitleItem4);
            this.iWandAnlegen.SuperTip = superToolTip4;
            this.iWandAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iWandAnlegen_ItemClick);
            // 
            // iStuetzeAnlegen
            // 
            this.iStuetzeAnlegen.Caption = "Stützen anlegen";
            this.iStuetzeAnlegen.Id = 5;
            this.iStuetzeAnlegen.Name = "iStuetzeAnlegen";
            toolTipTitleItem5.Text = "Stützen anlegen";
            superToolTip5.Items.Add(toolTipTitleItem5);
            this.iStuetzeAnlegen.SuperTip = superToolTip5;
            this.iStuetzeAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStuetzeAnlegen_ItemClick);
            // 
            // iAendern
            // 
            this.iAendern.ActAsDropDown = true;
            this.iAendern.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iAendern.Caption = "Ändern";
            this.iAendern.DropDownControl = this.popupMenuAendern;
            this.iAendern.Id = 6;
            this.iAendern.Name = "iAendern";
            toolTipTitleItem6.Text = "Ändern";
            superToolTip6.Items.Add(toolTipTitleItem6);
            this.iAendern.SuperTip = superToolTip6;
            // 
            // popupMenuAendern
            // 
            this.popupMenuAendern.ItemLinks.Add(this.iAendernWerte);
            this.popupMenuAendern.ItemLinks.Add(this.iAendernGeometrie);
            this.popupMenuAendern.ItemLinks.Add(this.iAendernBauteilvorlage);
            this.popupMenuAendern.Name = "popupMenuAendern";
            this.popupMenuAendern.Ribbon = this.ribbonControl;
            // 
            // iAendernWerte
            // 
            this.iAendernWerte.Caption = "... Werte";
            this.iAendernWerte.Id = 22;
            this.iAendernWerte.Name = "iAendernWerte";
            this.iAendernWerte.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAendernWerte_ItemClick);
            // 
            // iAendernGeometrie
            // 
            this.iAendernGeometrie.ActAsDropDown = true;
            this.iAendernGeometrie.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iAendernGeometrie.Caption = "... Geometrie";
            this.iAendernGeometrie.DropDownControl = this.popupMenuGeometrieAendern;
            this.iAendernGeometrie.Id = 23;
            this.iAendernGeometrie.Name = "iAendernGeometrie";
            // 
            // popupMenuGeometrieAendern
            // 
            this.popupMenuGeometrieAendern.ItemLinks.Add(this.iVerschiebenRotieren);
            this.popupMenuGeometrieAendern.ItemLinks.Add(this.iGroesseAendern);
            this.popupMenuGeometrieAendern.ItemLinks.Add(this.iUmringAendern);
            this.popupMenuGeometrieAendern.Name = "popupMenuGeometrieAendern";
            this.popupMenuGeometrieAendern.Ribbon = this.ribbonControl;
            // 
            // iVerschiebenRotieren
            // 
            this.iVerschiebenRotieren.Caption = "Verschieben/Rotieren";
            this.iVerschiebenRotieren.Id = 25;
            this.iVerschiebenRotieren.Name = "iVerschiebenRotieren";
            this.iVerschiebenRotieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVerschiebenRotieren_ItemClick);
            // 
            // iGroesseAendern
            // 
            this.iGroesseAendern.Caption = "Ändern der Größe";
            this.iGroesseAendern.Id = 26;
            this.iGroesseAendern.Name = "iGroesseAendern";
            this.iGroesseAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iGroesseAendern_ItemClick);
            // 
            // iUmringAendern
            // 
            this.iUmringAendern.Caption = "Bearbeiten der Umringlinie";
            this.iUmringAendern.Id = 27;
            this.iUmringAendern.Name = "iUmringAendern";
            this.iUmringAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iUmringAendern_ItemClick);
            // 
            // iAendernBauteilvorlage
            // 
            this.iAendernBauteilvorlage.Caption = "Bauteilvorlage";
            this.iAendernBauteilvorlage.Id = 24;
            this.iAendernBauteilvorlage.Name = "iAendernBauteilvorlage";
            this.iAendernBauteilvorlage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAendernBauteilvorlage_ItemClick);
            // 
            // iLoeschen
            // 
            this.iLoeschen.Caption = "Löschen";
            this.iLoeschen.Id = 7;
            this.iLoeschen.Name = "iLoeschen";
            toolTipTitleItem7.Text = "Löschen";
            superToolTip7.Items.Add(toolTipTitleItem7);
            this.iLoeschen.SuperTip = superToolTip7;
            this.iLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLoeschen_ItemClick);
            // 
            // iFenster
            // 
            this.iFenster.Caption = "Fenster anlegen";
            this.iFenster.Id = 8;
            this.iFenster.Name = "iFenster";
            toolTipTitleItem8.Text = "Fenster anlegen";
            superToolTip8.Items.Add(toolTipTitleItem8);
            this.iFenster.SuperTip = superToolTip8;
            this.iFenster.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFenster_ItemClick);
            // 
            // iDurchbruch
            // 
            this.iDurchbruch.ActAsDropDown = true;
            this.iDurchbruch.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iDurchbruch.Caption = "Durchbruch anlegen";
            this.iDurchbruch.DropDownControl = this.popupMenuDurchbruch;
            this.iDurchbruch.Id = 9;
            this.iDurchbruch.Name = "iDurchbruch";
            toolTipTitleItem9.Text = "Durchbruch anlegen";
            superToolTip9.Items.Add(toolTipTitleItem9);
            this.iDurchbruch.SuperTip = superToolTip9;
            // 
            // popupMenuDurchbruch
            // 
            this.popupMenuDurchbruch.ItemLinks.Add(this.barButtonItemDurchbruchInDecke);
            this.popupMenuDurchbruch.ItemLinks.Add(this.barButtonItemDurchbruchInWand);
            this.popupMenuDurchbruch.Name = "popupMenuDurchbruch";
            this.popupMenuDurchbruch.Ribbon = this.ribbonControl;
            // 
            // barButtonItemDurchbruchInDecke
            // 
            this.barButtonItemDurchbruchInDecke.Caption = "Manueller Durchbruch einer Decke";
            this.barButtonItemDurchbruchInDecke.Id = 35;
            this.barButtonItemDurchbruchInDecke.Name = "barButtonItemDurchbruchInDecke";
            this.barButtonItemDurchbruchInDecke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDurchbruchInDecke_ItemClick);
            // 
            // barButtonItemDurchbruchInWand
            // 
            this.barButtonItemDurchbruchInWand.Caption = "Durchbruch in Wand";
            this.barButtonItemDurchbruchInWand.Id = 36;
            this.barButtonItemDurchbruchInWand.Name = "barButtonItemDurchbruchInWand";
            this.barButtonItemDurchbruchInWand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDurchbruchInWand_ItemClick);
            // 
            // iTuer
            // 
            this.iTuer.Caption = "Tür anlegen";
            this.iTuer.Id = 10;
            this.iTuer.Name = "iTuer";
            toolTipTitleItem10.Text = "Tür anlegen";
            superToolTip10.Items.Add(toolTipTitleItem10);
            this.iTuer.SuperTip = superToolTip10;
            this.iTuer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iTuer_ItemClick);
            // 
            // iMengenlisteAusgeben
            // 
            this.iMengenlisteAusgeben.Caption = "Mengenliste";
            this.iMengenlisteAusgeben.Id = 11;
            this.iMengenlisteAusgeben.Name = "iMengenlisteAusgeben";
            this.iMengenlisteAusgeben.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iMengenlisteAusgeben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMengenlisteAusgeben_ItemClick);
            // 
            // iDA11Ausgeben
            // 
            this.iDA11Ausgeben.Caption = "Mengenermittlung DA 11";
            this.iDA11Ausgeben.Id = 12;
            this.iDA11Ausgeben.Name = "iDA11Ausgeben";
            this.iDA11Ausgeben.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iDA11Ausgeben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDA11Ausgeben_ItemClick);
            // 
            // iGeschossAnlegen
            // 
            this.iGeschossAnlegen.Caption = "Geschoss";
            this.iGeschossAnlegen.Id = 14;
            this.iGeschossAnlegen.Name = "iGeschossAnlegen";
            this.iGeschossAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem11.Text = "Neues Geschoss";
            superToolTip11.Items.Add(toolTipTitleItem11);
            this.iGeschossAnlegen.SuperTip = superToolTip11;
            this.iGeschossAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iGeschossAnlegen_ItemClick);
            // 
            // iBodenplatteAnlegen
            // 
            this.iBodenplatteAnlegen.Caption = "Bodenplatte anlegen";
            this.iBodenplatteAnlegen.Id = 15;
            this.iBodenplatteAnlegen.Name = "iBodenplatteAnlegen";
            toolTipTitleItem12.Text = "Bodenplatte anlegen";
            superToolTip12.Items.Add(toolTipTitleItem12);
            this.iBodenplatteAnlegen.SuperTip = superToolTip12;
            this.iBodenplatteAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBodenplatteAnlegen_ItemClick);
            // 
            // iInnenputz
            // 
            this.iInnenputz.Caption = "Innenputz";
            this.iInnenputz.Id = 16;
            this.iInnenputz.Name = "iInnenputz";
            toolTipTitleItem13.Text = "Innenputz";
            superToolTip13.Items.Add(toolTipTitleItem13);
            this.iInnenputz.SuperTip = superToolTip13;
            this.iInnenputz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iInnenputz_ItemClick);
            // 
            // iBaugrubeAnlegen
            // 
            this.iBaugrubeAnlegen.Caption = "Baugrube";
            this.iBaugrubeAnlegen.Id = 17;
            this.iBaugrubeAnlegen.Name = "iBaugrubeAnlegen";
            this.iBaugrubeAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem14.Text = "Baugrube";
            superToolTip14.Items.Add(toolTipTitleItem14);
            this.iBaugrubeAnlegen.SuperTip = superToolTip14;
            this.iBaugrubeAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBaugrubeAnlegen_ItemClick);
            // 
            // iDachAnlegen
            // 
            this.iDachAnlegen.Caption = "Geschoß überdachen ";
            this.iDachAnlegen.Id = 18;
            this.iDachAnlegen.Name = "iDachAnlegen";
            toolTipTitleItem15.Text = "Geschoßdecke am höchsten Geschoss entfernen";
            superToolTip15.Items.Add(toolTipTitleItem15);
            this.iDachAnlegen.SuperTip = superToolTip15;
            this.iDachAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDachAnlegen_ItemClick);
            // 
            // iAussenputz
            // 
            this.iAussenputz.Caption = "Außenputz";
            this.iAussenputz.Id = 20;
            this.iAussenputz.Name = "iAussenputz";
            toolTipTitleItem16.Text = "Außenputz";
            superToolTip16.Items.Add(toolTipTitleItem16);
            this.iAussenputz.SuperTip = superToolTip16;
            this.iAussenputz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAussenputz_ItemClick);
            // 
            // iGeschossKopieren
            // 
            this.iGeschossKopieren.Caption = "Geschoss kopieren";
            this.iGeschossKopieren.Id = 21;
            this.iGeschossKopieren.Name = "iGeschossKopieren";
            toolTipTitleItem17.Text = "Geschoss kopieren";
            superToolTip17.Items.Add(toolTipTitleItem17);
            this.iGeschossKopieren.SuperTip = superToolTip17;
            this.iGeschossKopieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iGeschossKopieren_ItemClick);
            // 
            // iOrtsmengenAnlegen
            // 
            this.iOrtsmengenAnlegen.Caption = "Ortsmengenexport";
            this.iOrtsmengenAnlegen.Id = 21;
            this.iOrtsmengenAnlegen.Name = "iOrtsmengenAnlegen";
            this.iOrtsmengenAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iOrtsmengenAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOrtsmengenAnlegen_ItemClick);
            // 
            // barButtonItem_BAP
            // 
            this.barButtonItem_BAP.Caption = "BAP";
            this.barButtonItem_BAP.Id = 22;
            this.barButtonItem_BAP.Name = "barButtonItem_BAP";
            this.barButtonItem_BAP.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_BAP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BAP_ItemClick);
            // 
            // iWandverlinkungAendern
            // 
            this.iWandverlinkungAendern.Caption = "Verschlankungs-Verknüpfung";
            this.iWandverlinkungAendern.Id = 28;
            this.iWandverlinkungAendern.Name = "iWandverlinkungAendern";
            this.iWandverlinkungAendern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem18.Text = "Verschlankungs-Verknüpfung";
            superToolTip18.Items.Add(toolTipTitleItem18);
            this.iWandverlinkungAendern.SuperTip = superToolTip18;
            this.iWandverlinkungAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iWandverlinkungAendern_ItemClick);
            // 
            // iGeschossversatzAnlegen
            // 
            this.iGeschossversatzAnlegen.Caption = "Geschossversatz";
            this.iGeschossversatzAnlegen.Id = 29;
            this.iGeschossversatzAnlegen.Name = "iGeschossversatzAnlegen";
            toolTipTitleItem19.Text = "Geschossversatz";
            superToolTip19.Items.Add(toolTipTitleItem19);
            this.iGeschossversatzAnlegen.SuperTip = superToolTip19;
            this.iGeschossversatzAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iGeschossversatzAnlegen_ItemClick);
            // 
            // iAllesNeuberechnen
            // 
            this.iAllesNeuberechnen.Caption = "Bauteile neu berechnen";
            this.iAllesNeuberechnen.Id = 30;
            this.iAllesNeuberechnen.Name = "iAllesNeuberechnen";
            this.iAllesNeuberechnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.iAllesNeuberechnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAllesNeuberechnen_ItemClick);
            // 
            // iUnterzugAnlegen
            // 
            this.iUnterzugAnlegen.Caption = "Unterzug anlegen";
            this.iUnterzugAnlegen.Id = 32;
            this.iUnterzugAnlegen.Name = "iUnterzugAnlegen";
            this.iUnterzugAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iUnterzugAnlegen_ItemClick);
            // 
            // iFundamentAnlegen
            // 
            this.iFundamentAnlegen.Caption = "Fundament anlegen";
            this.iFundamentAnlegen.Id = 33;
            this.iFundamentAnlegen.Name = "iFundamentAnlegen";
            this.iFundamentAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFundamentAnlegen_ItemClick);
            // 
            // iEditRoofLineHeight
            // 
            this.iEditRoofLineHeight.Caption = "Dach Firsthöhe einstellen";
            this.iEditRoofLineHeight.Id = 34;
            this.iEditRoofLineHeight.Name = "iEditRoofLineHeight";
            toolTipTitleItem20.Text = "Dach Firsthöhe einstellen";
            superToolTip20.Items.Add(toolTipTitleItem20);
            this.iEditRoofLineHeight.SuperTip = superToolTip20;
            this.iEditRoofLineHeight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEditRoofLineHeight_ItemClick);
            // 
            // butBRZ
            // 
            this.butBRZ.Caption = "Bildungsrichtzahlexport";
            this.butBRZ.Id = 37;
            this.butBRZ.Name = "butBRZ";
            this.butBRZ.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.butBRZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butBRZ_ItemClick);
            // 
            // iFensterTuerKopieren
            // 
            this.iFensterTuerKopieren.Caption = "Fenster/Tür kopieren";
            this.iFensterTuerKopieren.Id = 38;
            this.iFensterTuerKopieren.Name = "iFensterTuerKopieren";
            this.iFensterTuerKopieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFensterTuerKopieren_ItemClick);
            // 
            // iEasyGMObjektErstellen
            // 
            this.iEasyGMObjektErstellen.Caption = "Ortsmengenobjekt hinzufügen";
            this.iEasyGMObjektErstellen.Id = 39;
            this.iEasyGMObjektErstellen.Name = "iEasyGMObjektErstellen";
            this.iEasyGMObjektErstellen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEasyGMObjektErstellen_ItemClick);
            // 
            // iGebaeudeAnlegen
            // 
            this.iGebaeudeAnlegen.Caption = "neues Gebäude";
            this.iGebaeudeAnlegen.Id = 40;
            this.iGebaeudeAnlegen.Name = "iGebaeudeAnlegen";
            this.iGebaeudeAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iGebaeudeAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iGebaeudeAnlegen_ItemClick);
            // 
            // iPlanausschnittUebernehmen
            // 
            this.iPlanausschnittUebernehmen.Caption = "Plangrafik aktualisieren";
            this.iPlanausschnittUebernehmen.Id = 41;
            this.iPlanausschnittUebernehmen.Name = "iPlanausschnittUebernehmen";
            this.iPlanausschnittUebernehmen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem21.Text = "Plangrafik aktualisieren";
            toolTipItem1.Text = "(für Elemente mit fehlender Plangrafik)";
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem1);
            this.iPlanausschnittUebernehmen.SuperTip = superToolTip21;
            this.iPlanausschnittUebernehmen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPlanausschnittUebernehmen_ItemClick);
            // 
            // iPositionszuordnung
            // 
            this.iPositionszuordnung.Caption = "Positionszuordnung";
            this.iPositionszuordnung.Id = 42;
            this.iPositionszuordnung.Name = "iPositionszuordnung";
            this.iPositionszuordnung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPositionszuordnung_ItemClick);
            // 
            // iEasyGMObjektBearbeiten
            // 
            this.iEasyGMObjektBearbeiten.Caption = "Dachfläche";
            this.iEasyGMObjektBearbeiten.Id = 43;
            this.iEasyGMObjektBearbeiten.Name = "iEasyGMObjektBearbeiten";
            this.iEasyGMObjektBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEasyGMObjektBearbeiten_ItemClick);
            // 
            // iEasyGMPositionBearbeiten
            // 
            this.iEasyGMPositionBearbeiten.Caption = "LV-Position bearbeiten";
            this.iEasyGMPositionBearbeiten.Id = 44;
            this.iEasyGMPositionBearbeiten.Name = "iEasyGMPositionBearbeiten";
            this.iEasyGMPositionBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEasyGMPositionBearbeiten_ItemClick);
            // 
            // iBauteileErstellen
            // 
            this.iBauteileErstellen.Caption = "Bauteile erstellen";
            this.iBauteileErstellen.Id = 45;
            this.iBauteileErstellen.Name = "iBauteileErstellen";
            this.iBauteileErstellen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iBauteileErstellen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBauteileErstellen_ItemClick);
            // 
            // iEditRoof
            // 
            this.iEditRoof.Caption = "Dachfläche";
            this.iEditRoof.Id = 47;
            this.iEditRoof.Name = "iEditRoof";
            toolTipTitleItem22.Text = "Dachfläche aktualisieren/löschen";
            superToolTip22.Items.Add(toolTipTitleItem22);
            this.iEditRoof.SuperTip = superToolTip22;
            this.iEditRoof.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEditRoof_ItemClick);
            // 
            // iEditRoofLine
            // 
            this.iEditRoofLine.Caption = "Dachlinie";
            this.iEditRoofLine.Id = 48;
            this.iEditRoofLine.Name = "iEditRoofLine";
            toolTipTitleItem23.Text = "Dachlinie generieren";
            superToolTip23.Items.Add(toolTipTitleItem23);
            this.iEditRoofLine.SuperTip = superToolTip23;
            this.iEditRoofLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEditRoofLine_ItemClick);
            // 
            // easyRBribbonPageStart
            // 
            this.easyRBribbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupGebaeude,
            this.ribbonPageGroupGeschoss,
            this.ribbonPageGroupBauteile,
            this.ribbonPageGroupDach,
            this.ribbonPageGroupPutz,
            this.ribbonPageGroupAussparungen,
            this.ribbonPageGroup1,
            this.ribbonPageGroupKopieren,
            this.ribbonPageGroupBearbeiten});
            this.easyRBribbonPageStart.Name = "easyRBribbonPageStart";
            this.easyRBribbonPageStart.Text = "Hochbau";
            // 
            // ribbonPageGroupGebaeude
            // 
            this.ribbonPageGroupGebaeude.ItemLinks.Add(this.iGebaeudeAnlegen);
            this.ribbonPageGroupGebaeude.Name = "ribbonPageGroupGebaeude";
            this.ribbonPageGroupGebaeude.Text = "Gebäude";
            // 
            // ribbonPageGroupGeschoss
            // 
            this.ribbonPageGroupGeschoss.ItemLinks.Add(this.iGeschossAnlegen);
            this.ribbonPageGroupGeschoss.ItemLinks.Add(this.iGeschossversatzAnlegen);
            this.ribbonPageGroupGeschoss.ItemLinks.Add(this.iDachAnlegen);
            this.ribbonPageGroupGeschoss.Name = "ribbonPageGroupGeschoss";
            this.ribbonPageGroupGeschoss.Text = "Geschoss";
            // 
            // ribbonPageGroupBauteile
            // 
            this.ribbonPageGroupBauteile.ItemLinks.Add(this.iBauteileErstellen);
            this.ribbonPageGroupBauteile.ItemLinks.Add(this.iRaumAnlegen);
            this.ribbonPageGroupBauteile.ItemLinks.Add(this.iWandAnlegen);
            this.ribbonPageGroupBauteile.ItemLinks.Add(this.iUnterzugAnlegen);
            this.ribbonPageGroupBauteile.ItemLinks.Add(this.iFundamentAnlegen);
            this.ribbonPageGroupBauteile.ItemLinks.Add(this.iStuetzeAnlegen);
            this.ribbonPageGroupBauteile.ItemLinks.Add(this.iBodenplatteAnlegen);
            this.ribbonPageGroupBauteile.ItemLinks.Add(this.iBodenAufbauAnlegen);
            this.ribbonPageGroupBauteile.ItemLinks.Add(this.iDeckeAnlegen);
            this.ribbonPageGroupBauteile.Name = "ribbonPageGroupBauteile";
            this.ribbonPageGroupBauteile.Text = "Bauteile";
            // 
            // ribbonPageGroupDach
            // 
            this.ribbonPageGroupDach.ItemLinks.Add(this.iEditRoof);
            this.ribbonPageGroupDach.ItemLinks.Add(this.iEditRoofLine);
            this.ribbonPageGroupDach.ItemLinks.Add(this.iEditRoofLineHeight);
            this.ribbonPageGroupDach.Name = "ribbonPageGroupDach";
            this.ribbonPageGroupDach.Text = "Dach";
            // 
            // ribbonPageGroupPutz
            // 
            this.ribbonPageGroupPutz.ItemLinks.Add(this.iInnenputz);
            this.ribbonPageGroupPutz.ItemLinks.Add(this.iAussenputz);
            this.ribbonPageGroupPutz.Name = "ribbonPageGroupPutz";
            this.ribbonPageGroupPutz.Text = "Putz";
            // 
            // ribbonPageGroupAussparungen
            // 
            this.ribbonPageGroupAussparungen.AllowTextClipping = false;
            this.ribbonPageGroupAussparungen.ItemLinks.Add(this.iFenster);
            this.ribbonPageGroupAussparungen.ItemLinks.Add(this.iTuer);
            this.ribbonPageGroupAussparungen.ItemLinks.Add(this.iDurchbruch);
            this.ribbonPageGroupAussparungen.Name = "ribbonPageGroupAussparungen";
            this.ribbonPageGroupAussparungen.Text = "Aussparungen";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.iEasyGMObjektErstellen);
            this.ribbonPageGroup1.ItemLinks.Add(this.iEasyGMObjektBearbeiten);
            this.ribbonPageGroup1.ItemLinks.Add(this.iEasyGMPositionBearbeiten);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Ortsmengen";
            // 
            // ribbonPageGroupKopieren
            // 
            this.ribbonPageGroupKopieren.AllowTextClipping = false;
            this.ribbonPageGroupKopieren.ItemLinks.Add(this.iGeschossKopieren);
            this.ribbonPageGroupKopieren.ItemLinks.Add(this.iFensterTuerKopieren);
            this.ribbonPageGroupKopieren.Name = "ribbonPageGroupKopieren";
            this.ribbonPageGroupKopieren.Text = "Kopieren";
            // 
            // ribbonPageGroupBearbeiten
            // 
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.iBaugrubeAnlegen);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.iAendern);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.iLoeschen);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.iPositionszuordnung);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.iWandverlinkungAendern);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.iPlanausschnittUebernehmen);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.iAllesNeuberechnen);
            this.ribbonPageGroupBearbeiten.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
            this.ribbonPageGroupBearbeiten.Name = "ribbonPageGroupBearbeiten";
            this.ribbonPageGroupBearbeiten.Text = "Bearbeiten";
            // 
            // ribbonPageAusgabe
            // 
            this.ribbonPageAusgabe.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDrucken,
            this.ribbonPageGroupAusgabe,
            this.ribbonPageGroup_BAP});
            this.ribbonPageAusgabe.Name = "ribbonPageAusgabe";
            this.ribbonPageAusgabe.Text = "Ausgabe";
            // 
            // ribbonPageGroupDrucken
            // 
            this.ribbonPageGroupDrucken.ItemLinks.Add(this.iMengenlisteAusgeben);
            this.ribbonPageGroupDrucken.Name = "ribbonPageGroupDrucken";
            this.ribbonPageGroupDrucken.Text = "Drucken";
            // 
            // ribbonPageGroupAusgabe
            // 
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.iDA11Ausgeben);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.butBRZ);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.iOrtsmengenAnlegen);
            this.ribbonPageGroupAusgabe.Name = "ribbonPageGroupAusgabe";
            this.ribbonPageGroupAusgabe.Text = "Ausgabe";
            // 
            // ribbonPageGroup_BAP
            // 
            this.ribbonPageGroup_BAP.ItemLinks.Add(this.barButtonItem_BAP);
            this.ribbonPageGroup_BAP.Name = "ribbonPageGroup_BAP";
            this.ribbonPageGroup_BAP.Text = "BAP";
            this.ribbonPageGroup_BAP.Visible = false;
            // 
            // xRibbonHB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1292, 232);
            this.Controls.Add(this.ribbonControl);
            this.Name = "xRibbonHB";
            this.Text = "xRibbonHB";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAendern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGeometrieAendern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDurchbruch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
