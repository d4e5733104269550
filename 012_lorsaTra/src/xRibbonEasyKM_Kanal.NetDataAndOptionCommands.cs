/*
 * Routes ribbon button clicks to the channel module's user-interface singleton,
 * WeldeLin.kanalUserInterface._Instance, or to the project-management singleton
 * caltaBex.projectManagermentInterface._Instance. It also controls which items and pages are
 * visible. The sub-element pages rely on two setup steps that must both run before
 * changeActiveSubRibbon can show anything: setRibbonPagesSubElementList fills
 * ribbonPagesSubElements, and setRibbonVisibilityItems tags each page with its
 * RibbonVisibilityItems value. changeActiveSubRibbon then walks that list and switches visibility
 * by tag through RibbonManagement. When Visibility or Enabled must also reach cloned ribbons, the
 * change is sent through garvotorControlExtensions.OnIRibbonCloneableEvent as a set of bar items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using zalvovex;
using easyLC;


namespace lorsaTra
{
    public sealed partial class xRibbonEasyKM_Kanal : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        #region IRibbonCloneable

        /// <summary>
        /// Hides the beta functions when no beta file exists.
        /// </summary>
        private void disableBetaFunctions()
        {
            // Only the absence of the beta file hides these; when the file exists, the items keep
            // the visibility set in the designer. Beta-tester status is checked separately in the
            // Load handler.
            if (fennoNor.fenreNo.BetaINI.NoFileExists())
            {
                // A BarItem's Visibility applies to every link of the item.
                // barButtonItem_ClearBRZ, the third item of groupBeta, is not changed here and is
                // hidden only because its group and page are hidden.
                this.but_ErzeugeGrabenDGM.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.barButtonItemClash.Visibility = BarItemVisibility.Never;
                this.ribbonPageBetaFunctions.Visible = false;
                groupBeta.Visible = false;
            }
        }
        /// <summary>
        /// Click handlers like this one ignore sender and the event arguments and make a single
        /// call. Any dialog, prompt or error handling comes from the called method, not from the
        /// ribbon.
        /// </summary>
        private void but_KanaldatenSpeichern_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.KanaldatenSpeichern();
        }

        /// <summary>
        /// Differs from the plain save button only in the method called. The file choice is made
        /// inside KanaldatenSpeichernUnter.
        /// </summary>
        private void but_KanaldatenSpeichernUnter_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.KanaldatenSpeichernUnter();
        }

        private void but_NetzdatenLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The handler asks for no confirmation before deleting network data. Any prompt has to
            // come from NetzdatenLoeschen itself.
            WeldeLin.kanalUserInterface._Instance.NetzdatenLoeschen();
        }

        private void but_BreitentabelleNeuLaden_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reloads the width table. Opening it for editing is the separate
            // but_BreitentabelleAnzeigen button.
            WeldeLin.kanalUserInterface._Instance.BreitentabelleNeuLaden();
        }
        /// <summary>
        /// Fitting positions use the call without a flag. Compare the pipe-table positions handler
        /// that follows.
        /// </summary>
        private void but_PositionenFormstuecke_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.PositionenFormstuecke();
        }

        private void but_PositionenRohrtabelle_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The pipe-table positions call passes true, unlike the other position commands, which
            // take no flag.
            WeldeLin.kanalUserInterface._Instance.PositionenRohrtabelle(true);
        }

        /// <summary>
        /// Opens the calculation options through the singleton. Nothing is read back into the
        /// ribbon afterwards.
        /// </summary>
        private void but_BerechnungsOptionen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.ShowBerechnungsoptionen();
        }

        /// <summary>
        /// Edits the billing periods. No state of this form changes.
        /// </summary>
        private void but_AZBearbeiten_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.AbrechnungszeitraeumeBearbeiten();
        }

        /// <summary>
        /// Checking and correcting the flow direction happen in one call. This is the only item in
        /// the Pipe group of the Pipe Management page.
        /// </summary>
        private void but_FließrichtungPruefen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.FließrichtungPruefenKorrigieren();
        }

        private void but_RohrtabelleAusBestand_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Pipe tables are built from the pipes already in the network, and true is passed as
            // the only argument.
            bool wasInserted = WeldeLin.kanalUserInterface._Instance.TryAddPipeTableByExistingPipes(true);
        }

        /// <summary>
        /// Updating house connections and checking them (but_HausanschluessePruefen) are two items
        /// in the Connector group, each wired to its own method.
        /// </summary>
        private void but_HausanschluesseAktualisieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.HausanschluesseAktualisieren();
        }
        /// <summary>
        /// One of the Update InfoProvier group's items. This call covers crossings network-wide,
        /// while barButtonItemEditCrossings works through pipeCrossings.
        /// </summary>
        private void but_LageDerKreuzungenAktualisieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.LageDerKreuzungenAktualisieren();
        }

        private void but_AlleSchachtbauteileNeuErzeugen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The manhole parts are regenerated first, so the editor opened next shows the new
            // parts. The false argument differs from the true that the single "Edit manhole parts"
            // button passes.
            WeldeLin.kanalUserInterface._Instance.AlleSchachtbauteileNeuErzeugen();
            // Runs after regeneration. Swapping these two calls would open the editor on the old
            // parts.
            WeldeLin.kanalUserInterface._Instance.EditManholeParts(false);
        }

        /// <summary>
        /// Linked with a group separator in the Update InfoProvier group. The coordinate-difference
        /// check is its own call.
        /// </summary>
        private void but_KoordinatenunterschiedePruefen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.KoordinatenunterschiedePruefen();
        }

        /// <summary>
        /// The check counterpart to HausanschluesseAktualisieren. Neither handler calls the other.
        /// </summary>
        private void but_HausanschluessePruefen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.HausanschluessePruefen();
        }

        /// <summary>
        /// Sorts the pipes. Manholes are sorted by the separate but_SchaechteSortieren button.
        /// </summary>
        private void but_HaltungenSortieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.HaltungenSortieren();
        }

        /// <summary>
        /// Master data and condition data for pipes are imported by separate buttons and calls, and
        /// neither handler chains the other.
        /// </summary>
        private void but_ImportISYBAUStammdatenHaltungImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.ImportIsybauStammdatenHaltung();
        }

        private void but_ImportISYBAUZustandsdatenHaltungImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.ImportZustandsdatenHaltung();
        }

        /// <summary>
        /// Exports the pipe master data through ExportISYBAUStammdatenHaltung. No arguments come
        /// from the ribbon.
        /// </summary>
        private void but_ExportISYBAUStammdatenHaltung_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.ExportISYBAUStammdatenHaltung();
        }

        /// <summary>
        /// Sends the manholes to Excel. The file handling is left to the called method.
        /// </summary>
        private void but_SchaechteNachExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.ExportSchaechteNachExcel();
        }

        /// <summary>
        /// First item of the Ausgabe Kataster group.
        /// </summary>
        private void but_DruckHaltungsliste_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.DruckHaltungsliste();
        }

        private void but_DruckSchachtskizzen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Prints the manhole sketches by calling StartManholeSketch with false.
            WeldeLin.kanalUserInterface._Instance.StartManholeSketch(false);
        }

        /// <summary>
        /// In the Ausgabe Kataster group this item starts a new separator section. It is followed
        /// by the parts-list print below.
        /// </summary>
        private void but_DruckAufmassSchachtbauteile_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.DruckAufmassSchachtbauteile();
        }

        private void but_DruckListeSchachtbauteile_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.DruckListeSchachtbauteile();
        }

        /// <summary>
        /// Network-wide quantity list. Single-pipe quantities come from
        /// barButtonItemCalculatePipeMasses instead.
        /// </summary>
        private void but_KMAusgabeMengenliste_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.AusgabeMengenliste();
        }

        /// <summary>
        /// Deletes connections without a prompt in the handler itself.
        /// </summary>
        private void but_AnschluesseLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.AnschluesseLoeschen();
        }

        /// <summary>
        /// Calls BreitentabelleBearbeiten. Reloading the same table is done by
        /// but_BreitentabelleNeuLaden.
        /// </summary>
        private void but_BreitentabelleAnzeigen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.BreitentabelleBearbeiten();
        }

        private void barButtonItem_SCHNELLERFASSUNG_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The main form instance is passed into the quick-entry call.
            WeldeLin.kanalUserInterface._Instance.SchnellErfassung(MainForm._Instance);
        }

        /// <summary>
        /// Manhole sorting. The called method name is used as it is declared on the singleton.
        /// </summary>
        private void but_SchaechteSortieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.SchaechteeSortieren();
        }

        /// <summary>
        /// Network export in CPIXML format with no arguments.
        /// </summary>
        private void but_ExportCPIXML_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.NetzCPIXML_Export();
        }

        /// <summary>
        /// One of three user-formula entry points: this one is general, barButtonItemUserFormel
        /// calls editUserFormula, and barButtonItemPipeEditUserFormula calls pipeEditUserFormula.
        /// </summary>
        private void barButtonItem_FORMELN_BEARBEITEN_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.benutzerFormeln();
        }

        /// <summary>
        /// Creates longitudinal sections. The page that shows them is selected when the navigation
        /// reports Laengsschnitt.
        /// </summary>
        private void barButtonItem_LAENGSSCHNITT_ERZEUGEN_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.LaengsschnittErzeugen();
        }
        /// <summary>
        /// First item of the two-row Ausgabe group.
        /// </summary>
        private void but_Kostenberechnung_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.Kostenberechnung();
        }
        /// <summary>
        /// Linked in the Sonstiges group next to but_PunkteErzeugen and butSoleToLinegrpoup.
        /// </summary>
        private void barButtonItem_EXPORTKANALSOHLE_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.ExportSoleAsDXF();
        }

        /// <summary>
        /// Builds a line group from the pipe base. It sits in the same Sonstiges group as the sole
        /// DXF export.
        /// </summary>
        private void butSoleToLinegrpoup_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.CreateLineGroupByPipeBase();
        }

        /// <summary>
        /// Calls transform with no arguments, so the ribbon supplies no fitting parameters.
        /// </summary>
        private void but_EinpassenKanalnetz_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.transform();
        }

        /// <summary>
        /// Creates points. It is the first item of the Sonstiges group.
        /// </summary>
        private void but_PunkteErzeugen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.punkteErzeugen();
        }

        private void but_SchachtdeckelAnHorizontAnpassen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Adjusts manhole covers to a horizon. The horizon choice is left to the called
            // method.
            WeldeLin.kanalUserInterface._Instance.SchachdeckelAnHorizont();
        }

        /// <summary>
        /// Beta item. disableBetaFunctions sets its Visibility to Never when no beta file exists.
        /// </summary>
        private void but_ErzeugeGrabenDGM_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.erzeugeGrabenDGM();
        }

        /// <summary>
        /// Edits completion grades. Deleting them all is the next handler, and evaluating them is
        /// barButtonItemFertigstellungsgradeAuswerten.
        /// </summary>
        private void but_AlleFertigstellungsgradeBearbeiten_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.FertigstellungsgradeBearbeiten();
        }

        private void but_AlleFertigstellungsgradeLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.AlleFertigstellungsgradeLoeschen();
        }


        /// <summary>
        /// Saves a template. Nothing is passed from this form.
        /// </summary>
        private void but_SaveTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.VorlageSpeichern();
        }

        /// <summary>
        /// MainForm._Instance and its __ctrleasyKM field are both dereferenced when clicked, so
        /// both must already be set.
        /// </summary>
        private void but_CHANGE_GLOBAL_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The selected element of the easyKM navigation control is passed as its integer enum
            // value.
            WeldeLin.kanalUserInterface._Instance.globalAendern((int)MainForm._Instance.__ctrleasyKM.selectedElement);
        }


        /// <summary>
        /// This item is the only link in ribbonPageGroupBRZ7.
        /// </summary>
        private void but_FertigstellungsdatumUebernehmen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.getEndeDatum();
        }


        /// <summary>
        /// Its button is shown or hidden by setButtonPositionAtObject, depending on the module's
        /// isPositionAtObjects flag.
        /// </summary>
        private void but_PositionenObjekt_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.ShowPositionAtObject_Options();
        }

        /// <summary>
        /// Forwards the set of items whose Enabled state changed, so every cloned copy of this
        /// ribbon can apply the same change.
        /// </summary>
        private void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
        {
            // This ribbon is passed as the source together with BarItemsEnabledChanged. The set
            // goes to the helper exactly as the caller built it.
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsEnabledChanged, barItems);
        }

        /// <summary>
        /// Same forwarding as for Enabled, but for Visibility changes, using the visibility event.
        /// </summary>
        private void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
        {
            // Uses the same helper as the Enabled path. Only the event passed in differs.
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsVisibilityChanged, barItems);
        }
        /// <summary>
        /// Shows the "Positionen am Objekt" button only while the channel module has
        /// isPositionAtObjects set. It then raises a visibility change so cloned ribbons follow.
        /// </summary>
        public void setButtonPositionAtObject()
        {
            // The flag is read on every call, so calling this again after the module flag changes
            // brings the button up to date.
            if (WeldeLin.WeldeLin.Get().isPositionAtObjects)
                but_PositionenObjekt.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                but_PositionenObjekt.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            // The set holds just this one button, so clones update only it and leave other items
            // untouched.
            HashSet<BarItem> barItems = new HashSet<BarItem>();
            barItems.Add(this.but_PositionenObjekt);
            this.OnBarItemsVisibilityChanged(barItems);
        }


        #endregion

        #region Mengen

        /// <summary>
        /// Exports VA quantities. It is the second item of the Ausgabe group.
        /// </summary>
        private void but_ExportVAMengen_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.ExportVAMengen();
        }

        #endregion

        #region Haltung

        private void but_HaltungsRohrlaengenAnpassen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Adjusts pipe lengths per pipe run through the singleton.
            WeldeLin.kanalUserInterface._Instance.HaltungsRohrlangeAnpassen();
        }

        #endregion

        private void butD11Export_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same global DA11 export as the BRZ button, but with false as the first flag.
            caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(false, false);
        }

        /// <summary>
        /// Placed in the Update InfoProvier group. It renews project data through projektErneuern.
        /// </summary>
        private void barButtonItemKanaldatenAktualisieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.projektErneuern();
        }

        /// <summary>
        /// Exports house connections to DA11. It is a separate call from the global DA11 export of
        /// butD11Export.
        /// </summary>
        private void butHausanschluesseDA11_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.AusgabeD11Hausanschl();
        }

        /// <summary>
        /// Prints the check list. It starts a separator section in the Ausgabe Kataster group.
        /// </summary>
        private void but_DruckPruefliste_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.propertyListeDrucken();
        }


        /// <summary>
        /// Beta item that disableBetaFunctions hides when no beta file exists.
        /// </summary>
        private void barButtonItemClash_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.startClashDetect();

        }

        /// <summary>
        /// Refreshes the pipe lists from the Update InfoProvier group.
        /// </summary>
        private void butActPipe_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.akualisiereRohrlisten();
        }

        private void butDelLvPos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Calls refreshLvPos with true from the delete-LV-positions button.
            WeldeLin.kanalUserInterface._Instance.refreshLvPos(true);
        }

        /// <summary>
        /// Opens the line-spaces dialog. If no OZ line rows exist yet, the user is asked first, and
        /// answering No ends the handler before the dialog is created.
        /// </summary>
        private void but_LineSpaces_ItemClick(object sender, ItemClickEventArgs e)
        {
            // hasOzLineRows decides whether the user is asked at all. When rows already exist, the
            // dialog opens straight away.
            bool exists = zendaZa.ozLineRowTools.hasOzLineRows();
            if (!exists)
            {
                // The message box has no owner window. Only a No answer stops here; any other
                // result goes on to the dialog.
                if (garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(347973), (IWin32Window)null) == DialogResult.No)
                {
                    return;
                }
            }

            // The dialog is modal, so isCanceled is read only after it has closed.
            xFrmLineSpacesOZ frm = new xFrmLineSpacesOZ();
            frm.ShowDialog();
            // All projects are saved only when the dialog was confirmed. Cancelling leaves the
            // projects unsaved.
            if (!frm.isCanceled)
            {
                caltaBex.projectManagermentInterface._Instance.CallSaveCompleteProjects();
            }
        }

        private void but_BRZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same export call as the DA11 button, with the first flag set to true.
            caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(true, false);
        }

        /// <summary>
        /// sets the list of all ribbonpagesSubElements (sub elements of manhole, stitch, double ditch, section, side profile)
        /// </summary>
        private void setRibbonPagesSubElementList()
        {
            // changeActiveSubRibbon walks exactly this list. A page left out here is never shown
            // or hidden by that method.
            ribbonPagesSubElements.Add(ribbonPageSchacht);
            ribbonPagesSubElements.Add(ribbonPageHaltung);
            ribbonPagesSubElements.Add(ribbonPageAnschluss);
            ribbonPagesSubElements.Add(ribbonPageDoppelgraben);
            ribbonPagesSubElements.Add(ribbonPageMehrfachgraben);
            ribbonPagesSubElements.Add(ribbonPageAufbruchflächen);
            ribbonPagesSubElements.Add(ribbonPageLängsschnitte);
        }

        /// <summary>
        /// Sets the tags of the ribbonpages
        /// so that the visibility of the ribbonPages can be managed
        /// </summary>
        public void setRibbonVisibilityItems()
        {
            // changeActiveSubRibbon reads these tags, and its type check skips untagged pages, so
            // this must run before that method. Each of the seven pages added in
            // setRibbonPagesSubElementList gets one tag here.
            ribbonPageAnschluss.Tag = RibbonVisibilityItems.KMAnschlussPage;
            ribbonPageAufbruchflächen.Tag = RibbonVisibilityItems.KMAufbruchflaechenPage;
            ribbonPageDoppelgraben.Tag = RibbonVisibilityItems.KMDoppelgrabenPage;
            ribbonPageHaltung.Tag = RibbonVisibilityItems.KMHaltungPage;
            ribbonPageLängsschnitte.Tag = RibbonVisibilityItems.KMLaengsschnittePage;
            ribbonPageMehrfachgraben.Tag = RibbonVisibilityItems.KMMehrfachgrabenPage;
            ribbonPageSchacht.Tag = RibbonVisibilityItems.KMSchachtPage;
        }

        /// <summary>
        /// The second-pipe button is shown only to beta testers. This check is independent of the
        /// beta file used by disableBetaFunctions.
        /// </summary>
        private void xRibbonEasyKM_Kanal_Load(object sender, EventArgs e)
        {
            // Starts at Always and drops to Never for non-testers. It runs on the form's Load, so
            // a later change in tester status is not picked up until the form loads again.
            DevExpress.XtraBars.BarItemVisibility visible = DevExpress.XtraBars.BarItemVisibility.Always;
            if (!WeldeLin.WeldeLin.Get().isBetaTester())
            {
                visible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            barButtonItemSecondPipe.Visibility = visible;
        }

        /// <summary>
        /// This button and barRefreshSymbol call the same method.
        /// </summary>
        private void butRefreshLinkedSymbols_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.refreshLinkedPointObj();
        }

        /// <summary>
        /// Same call as butRefreshLinkedSymbols. This item is the one linked in the Update
        /// InfoProvier group.
        /// </summary>
        private void barRefreshSymbol_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.refreshLinkedPointObj();
        }

        private void refreshPipeID_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Refreshes pipe IDs from the Update InfoProvier group.
            WeldeLin.kanalUserInterface._Instance.refreshPipeID();
        }

        /// <summary>
        /// Shows the ribbonpages according to the selected SubElement of the selected manhole, pipe, cut...
        /// </summary>
        /// <param name="selectedElement">the selected element</param>
        public void changeActiveSubRibbon(xctrleasyKMNavigation.SelectedElement selectedElement)
        {
            // This stays null for any element that has no case below. In that case every sub page
            // is hidden and null is passed to SelectPage.
            RibbonPage ribbonPage = null;

            // Each case maps one navigation element to one sub page. Doppelgraben and
            // Mehrfachgraben get separate pages.
            switch (selectedElement)
            {
                case xctrleasyKMNavigation.SelectedElement.Schacht:
                    ribbonPage = ribbonPageSchacht;
                    break;

                case xctrleasyKMNavigation.SelectedElement.Laengsschnitt:
                    ribbonPage = ribbonPageLängsschnitte;
                    break;

                case xctrleasyKMNavigation.SelectedElement.Anschluss:
                    ribbonPage = ribbonPageAnschluss;
                    break;

                case xctrleasyKMNavigation.SelectedElement.Doppelgraben:
                    ribbonPage = ribbonPageDoppelgraben;
                    break;

                case xctrleasyKMNavigation.SelectedElement.Mehrfachgraben:
                    ribbonPage = ribbonPageMehrfachgraben;
                    break;

                case xctrleasyKMNavigation.SelectedElement.Haltung:
                    ribbonPage = ribbonPageHaltung;
                    break;

                case xctrleasyKMNavigation.SelectedElement.Aufbruchflaechen:
                    ribbonPage = ribbonPageAufbruchflächen;
                    break;
            }

            // Example: for Haltung, ribbonPage is ribbonPageHaltung, so
            // SetVisibility(KMHaltungPage, true) is called and the other six tags get false.
            // SelectPage then receives ribbonPageHaltung.
            foreach (RibbonPage page in ribbonPagesSubElements)
            {
                // Untagged pages are ignored, so a page present in the list but missing from
                // setRibbonVisibilityItems keeps whatever visibility it had before.
                if (page.Tag is RibbonVisibilityItems)
                {
                    RibbonVisibilityItems visibilityItem = (RibbonVisibilityItems)page.Tag;
                    // Visibility is switched through RibbonManagement by tag, not by setting
                    // page.Visible directly, so the setting reaches every ribbon managed under
                    // that tag.
                    if (page == ribbonPage)
                    {
                        RibbonManagement.Instance.SetVisibility<RibbonPage>(visibilityItem, true);
                    }
                    else
                    {
                        RibbonManagement.Instance.SetVisibility<RibbonPage>(visibilityItem, false);
                    }
                }
            }
            // The page is selected only after the visibilities are set, so the page being selected
            // is already visible.
            RibbonManagement.Instance.SelectPage(ModuleRegistry.easyKM, ribbonPage);
        }

        private void barButtonItemFertigstellungsgradeAuswerten_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog hosts a new completion-grade evaluation control each time the button is
            // clicked.
            DialogResult dialogResult = DevExpress.XtraEditors.XtraDialog.Show(new easyKM.xctrlFertigstellungsgradeAuswerten(), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(348181));
        }

        /// <summary>
        /// Creates a new manhole. Editing the current one is the next handler.
        /// </summary>
        private void barButtonIemCreateSchacht_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.createNewDrain();
        }

        private void barButtonItemEditDrain_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.EditCurrentManhole();
        }

        /// <summary>
        /// Visibility of this button is set from outside through setButtonEditElevationVisible.
        /// </summary>
        private void barButtonItemEditElevation_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.editElevation();
        }

        private void barButtonItemEditManholeParts_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the manhole-parts editor with true, without regenerating the parts first.
            WeldeLin.kanalUserInterface._Instance.EditManholeParts(true);
        }

        private void barButtonItemEditSurface_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.editSurface();
        }

        private void barButtonItemFinalization_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Sets the finalization date for manholes. Pipes use pipeFinalization, and the
            // network-wide date comes from getEndeDatum.
            WeldeLin.kanalUserInterface._Instance.SetFinalizationDate();
        }

        private void barButtonItemDrainsToCostUnit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Assigns manholes to a cost unit through ManholesToCostUnit.
            WeldeLin.kanalUserInterface._Instance.ManholesToCostUnit();
        }

        private void barButtonItemUserFormel_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.editUserFormula();
        }

        private void barButtonItemGmObjectLink_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Links the object to easyGM. Pipes have their own link call, pipeCreateGMLinks.
            WeldeLin.kanalUserInterface._Instance.setGmObjectLink();
        }

        private void barButtonItemCalcAtPipe_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs the calculation at the pipe through CalcAtPipe.
            WeldeLin.kanalUserInterface._Instance.CalcAtPipe();
        }

        private void barButtonItemSpecialPositionsDrain_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Edits special positions for the manhole.
            WeldeLin.kanalUserInterface._Instance.editSpecialPositionsDrain();
        }
        /// <summary>
        /// Only this button's own Visibility changes here. No visibility event is raised, unlike
        /// setButtonPositionAtObject.
        /// </summary>
        public void setButtonEditElevationVisible(bool visible)
        {

            // Defaults to Never, so only an explicit true shows the button.
            var barItemVisibility = DevExpress.XtraBars.BarItemVisibility.Never;
            if (visible)
                barItemVisibility = DevExpress.XtraBars.BarItemVisibility.Always;

            barButtonItemEditElevation.Visibility = barItemVisibility;
        }

        /// <summary>
        /// Create, edit and delete for double pits are three separate calls that take no arguments.
        /// </summary>
        private void barButtonItemCreateDoublePit_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.createDoublePit();
        }

        private void barButtonItemEditDoublePit_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.editDoublePit();
        }

        private void barButtonItemDeleteDoublePit_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.deleteDoublePit();
        }

        private void barButtonItemCreateCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cuts created from this button always use the box pit shape.
            WeldeLin.kanalUserInterface._Instance.CreateCut(WeldeLin.pitShapeTye.bottom);
        }

        /// <summary>
        /// Deletes a single cut. Removing every cut is deleteAllCuts, below.
        /// </summary>
        private void barButtonItemDeleteCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.deleteCut();
        }

        private void barButtonItemDeleteAllCuts_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.deleteAllCuts();
        }

        /// <summary>
        /// Merges cuts through mergeCuts. The selection is left to the called method.
        /// </summary>
        private void barButtonItemMergeCuts_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.mergeCuts();
        }

        /// <summary>
        /// Works on cut points through cutPoints.
        /// </summary>
        private void barButtonItemCutPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.cutPoints();
        }

        /// <summary>
        /// Creates a GM area from a cut. Compare cutAsArea two handlers below.
        /// </summary>
        private void barButtonItemCreateGMArea_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.createGMAreaFromCut();
        }

        /// <summary>
        /// Opens a 3D view of the cut.
        /// </summary>
        private void barButtonItem3DViewCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.cut3DView();
        }

        /// <summary>
        /// Creates an area from the cut through cutAsArea.
        /// </summary>
        private void barButtonItemCreateAsArea_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.cutAsArea();
        }

        /// <summary>
        /// Pit unions have create, delete and calculate calls wired here.
        /// </summary>
        private void barButtonItemCreatePitUnion_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.createPitUnion();
        }

        private void barButtonItemEditPitUnion_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Deletes a pit union.
        /// </summary>
        private void barButtonItemDeletePitUnion_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.deletePitUnion();
        }

        /// <summary>
        /// Calculates a pit union through calculatePitUnion.
        /// </summary>
        private void barButtonItemCalculatePitUnion_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.calculatePitUnion();
        }

        /// <summary>
        /// Picks manholes for a new section. Picking pipes is the next handler.
        /// </summary>
        private void barButtonItemCreateSectionPickManholes_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.CreateSectionPickTemp();
        }

        private void barButtonItemCreateSectionPickPipes_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.createSectionPickPipes();
        }

        /// <summary>
        /// Edits and deletes sections through their own calls.
        /// </summary>
        private void barButtonItemEditSection_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.editSection();
        }

        private void barButtonItemDeleteSection_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.deleteSection();
        }

        private void barButtonItemPlanumHor_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Creates the planum horizon of a section.
            WeldeLin.kanalUserInterface._Instance.createPlanumHorizon();
        }

        private void barButtonItemSectionRefreshHorizons_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Refreshes the DGM horizons of a section. Deleting all of them goes through
            // sectionDeleteUrgelaende.
            WeldeLin.kanalUserInterface._Instance.refreshSectionDGMHorizons();
        }

        private void barButtonItemSectionDeleteAllHorizons_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.sectionDeleteUrgelaende();
        }

        /// <summary>
        /// Create, edit and delete for pipes are separate calls that take no arguments.
        /// </summary>
        private void barButtonItemCreatePipe_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.createPipe();
        }

        private void barButtonItemEditPipe_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.editPipe();
        }

        private void barButtonItemDeletePipe_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.deletePipe();
        }

        /// <summary>
        /// Edits the pipe's soil heights through pipeEditSoilHZ.
        /// </summary>
        private void barButtonItemEditSoilZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.pipeEditSoilHZ();
        }

        /// <summary>
        /// Crossings for pipes go through pipeCrossings. The network-wide position refresh is
        /// LageDerKreuzungenAktualisieren.
        /// </summary>
        private void barButtonItemEditCrossings_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.pipeCrossings();
        }

        /// <summary>
        /// Edits backfill stations for the pipe.
        /// </summary>
        private void barButtonItemVerfuellStat_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.pipeVerfuellStationen();
        }

        /// <summary>
        /// Splits a pipe through splitPipe.
        /// </summary>
        private void barButtonItemSplitPipe_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.splitPipe();
        }

        /// <summary>
        /// Exchanges a pipe through pipeExChange.
        /// </summary>
        private void barButtonItemPipeExChange_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.pipeExChange();
        }

        /// <summary>
        /// Edits the pipe support.
        /// </summary>
        private void barButtonItemPipeSupport_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.pipeSupport();
        }

        /// <summary>
        /// Edits the pipe surface through pipeSurface.
        /// </summary>
        private void barButtonItemPipeSurface_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.pipeSurface();
        }

        /// <summary>
        /// Edits the pit width for the pipe.
        /// </summary>
        private void barButtonItemPipePitWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.pipePitWidth();
        }

        /// <summary>
        /// Edits the trench shoring through pipeTrenchShoring.
        /// </summary>
        private void barButtonItemTrenchShoring_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.pipeTrenchShoring();
        }

        private void barButtonItemCalculatePipeMasses_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shows quantities for one pipe, unlike the network-wide quantity list.
            WeldeLin.kanalUserInterface._Instance.ShowSinglePipeQuantities();
        }

        private void barButtonItemCreateConn_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Creates a connector on the pipe.
            WeldeLin.kanalUserInterface._Instance.pipeCreateConnector();
        }

        private void barButtonItemFinalizationPipes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Sets finalization for pipes.
            WeldeLin.kanalUserInterface._Instance.pipeFinalization();
        }

        private void barButtonItemPipeEasyGM_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Creates easyGM links for pipes.
            WeldeLin.kanalUserInterface._Instance.pipeCreateGMLinks();
        }

        private void barButtonItemPipeEditUserFormula_ItemClick(object sender, ItemClickEventArgs e)
        {
            WeldeLin.kanalUserInterface._Instance.pipeEditUserFormula();
        }

        private void barButtonItemPipeKT_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Pipe edit call pipeEditKT with no arguments.
            WeldeLin.kanalUserInterface._Instance.pipeEditKT();
        }
    }
}
