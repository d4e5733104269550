using System;
using System.Collections.Generic;
using System.Linq;
using RalleVia;
using WeldeLin.FbsManholeOrder;

namespace WeldeLin
{
    /// <summary>
    /// Interface of the sewer module (easyKM) to the program's user interface: it holds the
    /// objects the ribbon and the object grids work on and opens their editors. The program
    /// connects its own implementation (012's LocalKMModuleUI) with EstablishConnection; the
    /// dialogs that live in the program are reached through the virtual members.
    /// </summary>
    public class kanalUserInterface
    {
        private static kanalUserInterface instance;

        public static kanalUserInterface _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new kanalUserInterface();
                }
                return instance;
            }
        }

        /// <summary>
        /// Makes this object the interface the module talks to.
        /// </summary>
        public void EstablishConnection()
        {
            instance = this;
        }

        #region current objects
        public GarvotorHaltung LocPipe { get; set; }

        public GarvotorHausanschluss LocConn { get; set; }

        public GarvotorSchacht CurrentManhole { get; set; }

        public ISL_SectionProfile CurrentProfile { get; set; }

        public GARVOTOR_Aufbruch ActCut { get; set; }

        public clsPitUnion ActPit { get; set; }

        public GarvotorDoublePit SelectedPit { get; set; }
        #endregion

        #region dialogs of the program
        public virtual void SetButtonPositionAtObject()
        {
        }

        public virtual void EditManholeExtraParts(GarvotorSchacht actManhole, Boolean isAtConnector)
        {
        }

        public virtual void ShowFormstueckeDialog(GarvotorHausanschluss anschluss)
        {
        }

        public virtual void ShowUserFormulaDialog(FilterObjectTypes objecttype)
        {
        }

        public virtual void ShowBillingCriteriaAssignmentDialog(FilterObjectTypes objectType)
        {
        }

        /// <summary>
        /// Opens the editor of SelectedPit; the editor lives in the program.
        /// </summary>
        public virtual void editDoublePit()
        {
        }
        #endregion

        #region editors
        /// <summary>
        /// Opens the pipe editor for LocPipe.
        /// </summary>
        public void editPipe()
        {
            if (LocPipe == null) return;
            frmEditPipeDX frm = frmEditPipeDX.Get();
            frm.LocPipe = LocPipe;
            frm.IniForm();
            frm.Show();
        }

        /// <summary>
        /// Opens the manhole editor for CurrentManhole.
        /// </summary>
        public void EditCurrentManhole()
        {
            frmEditSchachtDX frm = frmEditSchachtDX.Get();
            frm.EditManhole(CurrentManhole);
            // The editor is reused: its fields are filled for this manhole, not only at its first load.
            if (frm.Visible && frm.LocSchacht == CurrentManhole) frm.InitialiseForm();
        }

        /// <summary>
        /// Opens the connector editor for LocConn.
        /// </summary>
        public void EditConnector()
        {
            if (LocConn == null) return;
            xFrmEditConnector.editConnector(ConnectorConstructionMode.AtSewerSection, LocConn, false);
        }

        /// <summary>
        /// Opens the long section of CurrentProfile.
        /// </summary>
        public void editSection()
        {
            if (CurrentProfile == null) return;
            frmProfileDevEx frm = new frmProfileDevEx(true);
            if (!WeldeLin.Get().iniProfileForm(frm, CurrentProfile)) return;
            frm.Show();
        }
        #endregion

        #region print
        /// <summary>
        /// Writes the reports chosen in the quantity export to PDF (one file each), named after the
        /// report, in the document folder (the persistent one when isPersistant).
        /// </summary>
        public List<string> startPDF_Print(bool isTestData, bool isErrorList, bool isParamList, bool isMain, bool isCrossings, bool onlyShowMulti,
            bool isPipeSketch, bool isPipeResult, bool isConnResult, bool isConnSketch, bool isPitStat, bool isCover, bool isPrices,
            bool isConnCover, bool isSinglePDF, bool isPersistant, string datum, int startPage)
        {
            WeldeLin net = WeldeLin.Get();
            List<string> files = new List<string>();
            void print(Root.Reports.Report report, string name) => files.Add(pdfTools.createPDF(report, name + ".pdf", isPersistant, OpenViewer));

            if (isCover) print(new printSinglePipeList(net.dictPipes.Values.ToList(), datum), "Haltungsliste");
            if (isMain) print(new printPipeList(net.dictPipes, datum), "Projektstatistik");
            if (isErrorList) print(new printPruefList(net.dictPipes, net.dictManholes, net.dictConnectors, datum, false), "Pruefliste");
            if (isParamList) print(new printPruefList(net.dictPipes, net.dictManholes, net.dictConnectors, datum, true), "Mengenparameter");
            if (isCrossings) print(new printCrossing(datum), "Kreuzungen");
            if (isPipeSketch) print(new printPipeSketch(net.dictPipes.Values.ToList(), datum, isPipeResult, startPage), "Haltungsskizzen");
            if (isPitStat) print(new printPitStationList(datum), "Grubenstatistik");
            if (isConnSketch) print(new printConnector(net.dictConnectors.Values.ToList(), isConnResult, isPrices, datum, exportD11Option.all, startPage), "Anschluesse");
            if (isConnCover) print(new printConnSumList(datum), "Anschlusssummen");
            return files;
        }

        /// <summary>
        /// Whether startPDF_Print shows each written PDF.
        /// </summary>
        public bool OpenViewer { get; set; } = true;
        #endregion

        #region net data
        /// <summary>
        /// Saves the net to the project's sewer file and reports where.
        /// </summary>
        public void KanaldatenSpeichern()
        {
            kanalModuleInterface._Instance.saveData(false, true);
        }

        /// <summary>
        /// Saves the net under a file name chosen by the user.
        /// </summary>
        public void KanaldatenSpeichernUnter()
        {
            kanalModuleInterface._Instance.saveData(true, true);
        }

        /// <summary>
        /// Deletes LocPipe from the net.
        /// </summary>
        public void deletePipe()
        {
            if (LocPipe == null) return;
            if (WeldeLin.Get().DeletePipe(LocPipe)) LocPipe = null;
        }

        /// <summary>
        /// Deletes CurrentManhole from the net.
        /// </summary>
        public void DeleteManhole()
        {
            if (CurrentManhole == null) return;
            if (WeldeLin.Get().DeleteManhole(CurrentManhole)) CurrentManhole = null;
        }

        /// <summary>
        /// Deletes LocConn from the net.
        /// </summary>
        public void deleteConnector()
        {
            if (LocConn == null) return;
            if (WeldeLin.Get().delConnector(LocConn, false)) LocConn = null;
        }

        /// <summary>
        /// Deletes SelectedPit (the pipes stay).
        /// </summary>
        public void deleteDoublePit()
        {
            if (SelectedPit == null) return;
            WeldeLin.Get().delDoublePit(SelectedPit.Bezeichnung);
            SelectedPit = null;
        }

        /// <summary>
        /// Deletes ActPit, the selected pit union.
        /// </summary>
        public void deletePitUnion()
        {
            if (ActPit == null) return;
            if (pitUnionListContainer.deletePitUnion(ActPit)) ActPit = null;
        }

        public void Visualize()
        {
            WeldeLin.Get().Visualize();
        }

        public void VisualizeClear()
        {
            WeldeLin.Get().VisualizeClear();
        }

        public void refreshPipeID()
        {
            WeldeLin.Get().refreshPipeID();
        }

        /// <summary>
        /// Prints the pipe list of the net to PDF.
        /// </summary>
        public void DruckHaltungsliste()
        {
            pdfTools.createPDF(new printPipeList(WeldeLin.Get().dictPipes, DateTime.Now.ToShortDateString()), "Haltungsliste.pdf", false, OpenViewer);
        }

        public void ZoomToPipe()
        {
            if (LocPipe != null) LocPipe.zoomToMe();
        }

        public void zoomToDrain()
        {
            if (CurrentManhole != null) CurrentManhole.ZoomToMe();
        }

        /// <summary>
        /// Deletes the whole net data (objects and tables).
        /// </summary>
        public void NetzdatenLoeschen()
        {
            WeldeLin.Get().clearAllData(true);
        }

        /// <summary>
        /// Prints the parts of all manholes, with those at connectors.
        /// </summary>
        public void DruckListeSchachtbauteile()
        {
            WeldeLin.Get().PrintManholeparts(DateTime.Now.ToShortDateString(), true, false, null);
        }

        public void HaltungenSortieren()
        {
            WeldeLin.Get().sortPipes(false);
        }

        public void SchaechteeSortieren()
        {
            WeldeLin.Get().sortManholes();
        }
        #endregion

        #region net commands
        /// <summary>
        /// Rebuilds the trench width table from the pipe table.
        /// </summary>
        public void BreitentabelleNeuLaden()
        {
            WeldeLin.Get().createWidthTable();
        }

        /// <summary>
        /// Opens the trench width table.
        /// </summary>
        public void BreitentabelleBearbeiten()
        {
            new frmTrenchWidthDevEx().ShowDialog();
        }

        /// <summary>
        /// Opens the calculation options of the module.
        /// </summary>
        public void ShowBerechnungsoptionen()
        {
            garvotorForm frmOpt = new garvotorForm("Berechnungsoptionen", false, false, true);
            frmOpt.AddControl(new xCtrlSewerOptions());
            frmOpt.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frmOpt.ShowDialog();
        }

        /// <summary>
        /// Reverses, after asking, every pipe that runs against the flow (names kept).
        /// </summary>
        public void FließrichtungPruefenKorrigieren()
        {
            int count = WeldeLin.Get().GetAllPipesWithWrongFlowDirection().Count;
            if (count == 0 || garvotorMessageBox.ShowMessage(count + " Haltungen gegen die Fließrichtung umdrehen?", "Fließrichtung") != System.Windows.Forms.DialogResult.Yes) return;
            WeldeLin.Get().ChangeFlowDirection(false);
            WeldeLin.Get().DrawNet();
        }

        /// <summary>
        /// Adds the pipe types of the net that the pipe table lacks; true when any was added.
        /// </summary>
        public bool TryAddPipeTableByExistingPipes(bool showMessage)
        {
            WeldeLin.Get().testExistingPipeInList(out int newProfiles);
            if (showMessage) garvotorMessageBox.ShowMessage(newProfiles + " Rohre in die Rohrtabelle übernommen.", "Rohrtabelle");
            return newProfiles > 0;
        }

        /// <summary>
        /// Links the house connections to their pipes again and refreshes their stations.
        /// </summary>
        public void HausanschluesseAktualisieren()
        {
            WeldeLin.Get().LinkConnectorsToParent();
            WeldeLin.Get().setLinkToConnectors();
            WeldeLin.Get().refreshConnectorStationPoints();
        }

        public void LageDerKreuzungenAktualisieren()
        {
            WeldeLin.Get().refreshCrossingCoord();
        }

        public void AlleSchachtbauteileNeuErzeugen()
        {
            WeldeLin.Get().refrehsAllPartsOfManholes();
        }

        /// <summary>
        /// Opens the manhole part editor at CurrentManhole; with onlyCurrent false it starts at the
        /// first manhole when none is chosen.
        /// </summary>
        public void EditManholeParts(bool onlyCurrent)
        {
            GarvotorSchacht manhole = CurrentManhole ?? (onlyCurrent ? null : WeldeLin.Get().AllNewManholes.FirstOrDefault());
            if (manhole == null) return;
            new telviRo.frmManHoleParts(manhole).ShowDialog();
        }

        public void KoordinatenunterschiedePruefen()
        {
            if (WeldeLin.Get().testCoordinates()) garvotorMessageBox.ShowMessage("Keine Koordinatenunterschiede gefunden.", "Koordinaten");
        }

        public void HausanschluessePruefen()
        {
            GARVOTOR_errorList._Instance.clearErrors();
            WeldeLin.Get().testConnectors();
            errorTool.ShowErrors("Hausanschlüsse prüfen", true);
        }

        /// <summary>
        /// Writes every manhole to a CSV file for Excel chosen by the user.
        /// </summary>
        public void ExportSchaechteNachExcel()
        {
            string fileName = saveFileName("Excel (CSV)|*.csv", "Schaechte.csv");
            if (fileName == null) return;
            if (!WeldeLin.Get().writeManholesToExcel(fileName, out string message)) garvotorMessageBox.ShowMessage(message, "Excel");
        }

        /// <summary>
        /// Prints the sketches of all manholes.
        /// </summary>
        public void StartManholeSketch(bool isRequest)
        {
            pdfTools.createPDF(new PrintManholSketch(WeldeLin.Get().AllNewManholes.ToList(), DateTime.Now.ToShortDateString()), "Schachtskizzen.pdf", false, OpenViewer);
        }

        /// <summary>
        /// Prints the measured manhole parts of all manholes.
        /// </summary>
        public void DruckAufmassSchachtbauteile()
        {
            pdfTools.createPDF(new printPartListMeasure(WeldeLin.Get().AllNewManholes.ToList()), "AufmassSchachtbauteile.pdf", false, OpenViewer);
        }

        /// <summary>
        /// Opens the quantity export (lists to PDF).
        /// </summary>
        public void AusgabeMengenliste()
        {
            new xFrm_QuantityExport().ShowDialog();
        }

        public void AnschluesseLoeschen()
        {
            if (garvotorMessageBox.ShowMessage("Alle Hausanschlüsse löschen?", "Löschen") != System.Windows.Forms.DialogResult.Yes) return;
            WeldeLin.Get().delAllConnectors();
        }

        public void SchnellErfassung(System.Windows.Forms.IWin32Window owner)
        {
            braleVex.weldelinModule.Functions.devExpress.xFrmSchnellErfassung.showSchnellerfassungDialog(owner);
        }

        public void Kostenberechnung()
        {
            WeldeLin.Get().CreateAllQuantitiesWithProgress(false);
        }

        public void ExportSoleAsDXF()
        {
            if (!WeldeLin.Get().Export3DpolyFromPipes(out string mssg)) garvotorMessageBox.ShowMessage(mssg, "Export");
        }

        public void CreateLineGroupByPipeBase()
        {
            WeldeLin.Get().Create3DpolyFromPipes(out string mssg);
            garvotorMessageBox.ShowMessage(mssg, "Liniengruppen");
        }

        /// <summary>
        /// Moves the net by two picked point pairs (old, new).
        /// </summary>
        public void transform()
        {
            pickPoint p1Old = WeldeLin.Get().pickPoint("1. Punkt alt");
            pickPoint p1New = p1Old == null ? null : WeldeLin.Get().pickPoint("1. Punkt neu");
            pickPoint p2Old = p1New == null ? null : WeldeLin.Get().pickPoint("2. Punkt alt");
            pickPoint p2New = p2Old == null ? null : WeldeLin.Get().pickPoint("2. Punkt neu");
            if (p2New == null) return;
            WeldeLin.Get().calculateTransformation(p1Old, p1New, p2Old, p2New);
        }

        public void punkteErzeugen()
        {
            WeldeLin.Get().CreatePointsFromSewerObjects();
        }

        public void SchachdeckelAnHorizont()
        {
            WeldeLin.Get().SetManholesToHorizon();
        }

        public void FertigstellungsgradeBearbeiten()
        {
            new braleVex.XfrmGlobalFinalization().ShowDialog();
        }

        public void AlleFertigstellungsgradeLoeschen()
        {
            clsFinalizationTool.delFinaliseALL();
        }

        public void VorlageSpeichern()
        {
            WeldeLin.Get().saveTepmlate();
        }

        /// <summary>
        /// Opens the global edit tools at the page of the object type chosen in the navigation.
        /// </summary>
        public void globalAendern(int selectedElement)
        {
            new frmEditToolsDevEx(selectedElement).ShowDialog();
        }

        /// <summary>
        /// Opens the billing periods of the project.
        /// </summary>
        public void AbrechnungszeitraeumeBearbeiten()
        {
            new pelveNo.xfrmAbrechnungszeitraeume().ShowDialog();
        }

        public void AusgabeD11Hausanschl()
        {
            WeldeLin.Get().ExportD11ConnectorsSingle();
        }

        /// <summary>
        /// Prints the check list of the net.
        /// </summary>
        public void propertyListeDrucken()
        {
            WeldeLin net = WeldeLin.Get();
            pdfTools.createPDF(new printPruefList(net.dictPipes, net.dictManholes, net.dictConnectors, DateTime.Now.ToShortDateString(), false), "Pruefliste.pdf", false, OpenViewer);
        }

        /// <summary>
        /// Deletes one pipe of each doubled pair; with onlyPipes false also the single pipes and
        /// the manholes left without pipes.
        /// </summary>
        public void DeleteDouble(bool onlyPipes)
        {
            WeldeLin.Get().DeleteDoublePipes(onlyPipes);
        }

        /// <summary>
        /// Opens the assistant that writes the trench and pipe zone layers into the calculation
        /// data of the project.
        /// </summary>
        public void StartAssistant()
        {
            new garvotorForm("LV-Assistent", true, true, new braleVex.weldelinModule.Functions.userControls.xCtrlPitContainer()).ShowDialog();
        }

        /// <summary>
        /// Refreshes the lists of sections and double trenches.
        /// </summary>
        public void akualisiereRohrlisten()
        {
            WeldeLin.Get().RefreshPipeSources();
        }

        private static string saveFileName(string filter, string defaultName)
        {
            using (System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog { Filter = filter, FileName = defaultName })
            {
                return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dlg.FileName : null;
            }
        }

        private static string openFileName(string filter)
        {
            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog { Filter = filter })
            {
                return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dlg.FileName : null;
            }
        }
        #endregion

        #region manhole commands
        /// <summary>
        /// Opens the manhole editor for a new manhole.
        /// </summary>
        public void createNewDrain()
        {
            frmEditSchachtDX frm = frmEditSchachtDX.Get();
            frm.IsNew = true;
            frm.LocSchacht = new GarvotorSchacht();
            frm.InitialiseForm();
            frm.Show();
        }

        /// <summary>
        /// Sets the cover elevation of CurrentManhole to the height the user enters.
        /// </summary>
        public void editElevation()
        {
            if (CurrentManhole == null) return;
            frmCaptureDepth frm = new frmCaptureDepth();
            frm.setModus(false);
            frm.setValue(CurrentManhole.StandardShaft.CenterCover.Z);
            frm.ShowDialog();
            if (!CurrentManhole.SetNewManholeElevation(frm.Val, out string mssg)) garvotorMessageBox.ShowMessage(mssg, "Schachthöhe");
        }

        public void editSurface()
        {
            if (CurrentManhole != null) xFrmSurfaceExcavationKanal.ShowForm(CurrentManhole);
        }

        public void ManholesToCostUnit()
        {
            WeldeLin.Get().testDrainsToCostunit();
        }

        public void editUserFormula()
        {
            ShowUserFormulaDialog(FilterObjectTypes.Schacht);
        }

        public void CalcAtPipe()
        {
            if (CurrentManhole != null) new frmCalcPipeDevEx(CurrentManhole).ShowDialog();
        }

        public void editSpecialPositionsDrain()
        {
            if (CurrentManhole != null) EditManholeExtraParts(CurrentManhole, false);
        }
        #endregion

        #region cut commands
        /// <summary>
        /// Creates the surface cuts of the net with the given pit shape.
        /// </summary>
        public void CreateCut(pitShapeTye shape)
        {
            WeldeLin.Get().write2DConnctedCurve(0, shape, true);
        }

        public void deleteCut()
        {
            if (ActCut != null && WeldeLin.Get().delCut(ActCut)) ActCut = null;
        }

        public void deleteAllCuts()
        {
            WeldeLin.Get().delAllCuts();
            ActCut = null;
        }

        public void createGMAreaFromCut()
        {
            WeldeLin.Get().createGMobjectsByCut();
        }

        public void cutAsArea()
        {
            if (ActCut != null) WeldeLin.Get().drawTempCut(ActCut, true);
        }

        public void calculatePitUnion()
        {
            if (ActPit != null) ActPit.calcHorizon();
        }
        #endregion

        #region section commands
        public void CreateSectionPickTemp()
        {
            WeldeLin.Get().pickProfileByManholes();
        }

        public void createSectionPickPipes()
        {
            WeldeLin.Get().pickProfileByPipes();
        }

        public void deleteSection()
        {
            if (CurrentProfile != null && GARVOTOR_SectionList._Instance.delSection(CurrentProfile)) CurrentProfile = null;
        }

        /// <summary>
        /// Creates the planum horizon of CurrentProfile with the name and offset the user gives.
        /// </summary>
        public void createPlanumHorizon()
        {
            if (CurrentProfile == null) return;
            xFrmPitHorizonValues frm = new xFrmPitHorizonValues("Planum");
            frm.ShowDialog();
            if (!frm.isCanceled) clsHorizonPitTool.createPlanumHorizon(CurrentProfile, frm.Description, frm.DeltaZ);
        }

        /// <summary>
        /// Rebuilds the ground and soil horizons of every section from the chosen terrain models.
        /// </summary>
        public void refreshSectionDGMHorizons()
        {
            frmDGMAuswahlDevEx frm = new frmDGMAuswahlDevEx(false);
            frm.ShowDialog();
            if (frm.isCanceled) return;
            foreach (ISL_SectionProfile section in GARVOTOR_SectionList._Instance._ListOfSections.Values)
            {
                clsHorizonTools.createHorizonProfiles(section, frm.isManholeMove, frm.isNewSoilElevation, frm.CurrentHorizon, frm.NewHorizon, frm._LevelOutHor, frm._MaxDiff);
                clsHorizonTools.createSoilHorizons(section, frm.SoilLayers);
            }
        }

        public void sectionDeleteUrgelaende()
        {
            GARVOTOR_SectionList._Instance.delAllSoilPoints(true);
        }
        #endregion

        #region pipe commands
        /// <summary>
        /// Opens the pipe editor for a new pipe.
        /// </summary>
        public void createPipe()
        {
            frmEditPipeDX frm = frmEditPipeDX.Get();
            frm.isNew = true;
            frm.LocPipe = new GarvotorHaltung();
            frm.IniForm();
            frm.Show();
        }

        public void pipeEditSoilHZ()
        {
            if (LocPipe != null) new frmSoilLayersDevEx(LocPipe).ShowDialog();
        }

        public void pipeCrossings()
        {
            if (LocPipe != null) new frmQuerungenDX(LocPipe).ShowDialog();
        }

        public void pipeVerfuellStationen()
        {
            if (LocPipe != null) new frmVerfuellStationenDX(LocPipe).ShowDialog();
        }

        public void pipeExChange()
        {
            if (LocPipe != null) new frmSoilExchangeDX(LocPipe).ShowDialog();
        }

        public void pipeSupport()
        {
            if (LocPipe != null) new frmSupportDevEx(LocPipe).ShowDialog();
        }

        public void pipeSurface()
        {
            if (LocPipe != null) xFrmSurfaceExcavationKanal.ShowForm(LocPipe);
        }

        public void pipePitWidth()
        {
            if (LocPipe != null) new frmPitWidthDevEx(LocPipe).ShowDialog();
        }

        public void pipeFinalization()
        {
            if (LocPipe != null) new frmFinalizationDevEx(LocPipe).ShowDialog();
        }

        public void pipeEditUserFormula()
        {
            ShowUserFormulaDialog(FilterObjectTypes.Haltung);
        }

        public void pipeEditKT()
        {
            ShowBillingCriteriaAssignmentDialog(FilterObjectTypes.Haltung);
        }

        public void pipeManager()
        {
            if (LocPipe != null) new frmPipeManagerDevEx(LocPipe).ShowDialog();
        }

        /// <summary>
        /// Copies the extended options of LocPipe to the selected pipes.
        /// </summary>
        public void pipeCopyExtended()
        {
            if (LocPipe != null) WeldeLin.Get().copyExtendedOptionsSelected(LocPipe);
        }
        #endregion

        #region connector commands
        public void CreateConnectorAtPipe()
        {
            createConnector(ConnectorConstructionMode.AtSewerSection, null);
        }

        public void CreateConnectorAtManhole()
        {
            createConnector(ConnectorConstructionMode.AtManhole, null);
        }

        public void CreateConnectorAtConnector()
        {
            if (LocConn != null) createConnector(ConnectorConstructionMode.AtConnector, LocConn);
        }

        public void CreateConnectoAsOutlet()
        {
            createConnector(ConnectorConstructionMode.Free, null);
        }

        public void anschlussVerlängern()
        {
            if (LocConn != null) createConnector(ConnectorConstructionMode.Extention, LocConn);
        }

        /// <summary>
        /// Opens the connector editor for a new connector, linked to the parent connector (and its
        /// pipe) or, at a pipe, to LocPipe.
        /// </summary>
        private void createConnector(ConnectorConstructionMode mode, GarvotorHausanschluss parent)
        {
            GarvotorHausanschluss connector = WeldeLin.Get().getNextNewConnector();
            if (parent != null)
            {
                connector.ParentConnector = parent;
                connector.Haltung = parent.Haltung;
            }
            else if (mode == ConnectorConstructionMode.AtSewerSection && LocPipe != null)
            {
                connector.Haltung = LocPipe;
            }
            xFrmEditConnector.editConnector(mode, connector, true);
        }

        public void pipeCreateConnector()
        {
            CreateConnectorAtPipe();
        }

        public void editConnectorSurface()
        {
            if (LocConn != null) xFrmSurfaceExcavationKanal.ShowForm(LocConn);
        }

        public void connectorExtraObj()
        {
            if (LocConn != null) new frmConnectorObjectsDevEx(LocConn).ShowDialog();
        }

        public void editConnectorUserFormula()
        {
            ShowUserFormulaDialog(FilterObjectTypes.Anschluß);
        }

        public void editConnectorManholeUserFormula()
        {
            ShowUserFormulaDialog(FilterObjectTypes.SchachtAnAnschluß);
        }

        public void connectorKT()
        {
            ShowBillingCriteriaAssignmentDialog(FilterObjectTypes.Anschluß);
        }

        public void printConnectorList()
        {
            pdfTools.createPDF(new printConnectorList(DateTime.Now.ToShortDateString(), "Hausanschlüsse"), "Anschlussliste.pdf", false, OpenViewer);
        }

        public void EditFormstuecke()
        {
            if (LocConn != null) ShowFormstueckeDialog(LocConn);
        }
        #endregion

        #region positions, exchange and search
        /// <summary>
        /// Fills the fitting table from the net and lets the user give the fittings their positions.
        /// </summary>
        public void PositionenFormstuecke()
        {
            WeldeLin net = WeldeLin.Get();
            net.fillFormstueckTableByFormStueck();
            net.fillFormstueckTableByRedStueck();
            new frmAddOzToFormDevEx(net.dtFormstuecke, "Formstücke und Reduzierungen zuweisen", true).ShowDialog();
        }

        /// <summary>
        /// Opens the positions of the pipe table (modal when isModal).
        /// </summary>
        public void PositionenRohrtabelle(bool isModal)
        {
            frmPositions frm = new frmPositions();
            if (isModal) frm.ShowDialog();
            else frm.Show();
        }

        /// <summary>
        /// Opens the positions at the objects and saves them when the window is closed.
        /// </summary>
        public void ShowPositionAtObject_Options()
        {
            xctrlPositionAtObjects ctrl = new xctrlPositionAtObjects();
            ctrl.setValues();
            new garvotorForm("Positionen am Objekt", true, true, ctrl).ShowDialog();
            ctrl.saveAllPositions();
        }

        /// <summary>
        /// Creates the net from the master data of an ISYBAU XML file.
        /// </summary>
        public void ImportIsybauStammdatenHaltung()
        {
            string fileName = openFileName("ISYBAU XML|*.xml");
            if (fileName == null) return;
            GARVOTOR_errorList._Instance.clearErrors();
            bool ok = clsIsybauXML._Instance.TryCreateSewerFromIsybau(fileName, "", entwTypeList.Mischwasser, "", out int pipes, out int manholes, out int connectors, out int piggyBack, out string msg);
            errorTool.ShowErrors("ISYBAU Import", true);
            garvotorMessageBox.ShowMessage(ok ? pipes + " Haltungen, " + manholes + " Schächte, " + connectors + " Anschlüsse eingelesen." : msg, "ISYBAU Import");
            WeldeLin.Get().DrawNet();
        }

        /// <summary>
        /// Writes the net as ISYBAU XML (2013) master data.
        /// </summary>
        public void ExportISYBAUStammdatenHaltung()
        {
            string fileName = saveFileName("ISYBAU XML|*.xml", "Kanalnetz.xml");
            if (fileName == null) return;
            clsIsybauXML._Instance.ExportIsybauXml(fileName, "", IsybauVersions.ISYBAU_2013, "_", true, false, out int pipes, out int manholes, out int connectors);
            garvotorMessageBox.ShowMessage(pipes + " Haltungen, " + manholes + " Schächte, " + connectors + " Anschlüsse ausgegeben.", "ISYBAU Export");
        }

        /// <summary>
        /// Writes the whole net (all cost units) as CPIXML.
        /// </summary>
        public void NetzCPIXML_Export()
        {
            string fileName = saveFileName("CPIXML|*.cpixml", "Kanalnetz.cpixml");
            if (fileName == null) return;
            clsCPITools.ExportCPIXMLNet(fileName, Guid.Empty, new solsaBex.SimpleCPIXMLExportOptions(sytaTec.Leistungsverzeichnis.Instance.OZMask));
        }

        /// <summary>
        /// Reads a manhole offer of the concrete plant (FBS, phase 30) into the manholes.
        /// </summary>
        public void ImportSewerOrder30()
        {
            string fileName = openFileName("FBS|*" + SewereOrderTool.GetFileExtension(FileTypes.ManufacturerToCompanyPricingOffer));
            if (fileName == null) return;
            if (!ManholeOrderRoot.FromFile(fileName, out ManholeOrderRoot root, out string mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "FBS");
                return;
            }
            SewereOrderTool.ImportManholeOrder(root);
        }

        public void benutzerFormeln()
        {
            ShowUserFormulaDialog(FilterObjectTypes.Alle);
        }

        /// <summary>
        /// Picks the start and end manhole of a long section and opens it.
        /// </summary>
        public void LaengsschnittErzeugen()
        {
            if (!WeldeLin.Get().pickProfileByManholes()) return;
            frmProfileDevEx frm = new frmProfileDevEx(true);
            if (WeldeLin.Get().iniProfileForm(frm)) frm.Show();
        }

        public void erzeugeGrabenDGM()
        {
            if (!WeldeLin.Get().createPitHorizon(false, out string mssg)) garvotorMessageBox.ShowMessage(mssg, "Graben-DGM");
        }

        /// <summary>
        /// Refreshes the object tables (cuts, pipes, manholes, connectors).
        /// </summary>
        public void refreshControls()
        {
            WeldeLin.Get().refreshAllObjecttables();
        }

        /// <summary>
        /// Deletes the positions (OZ) of the net: only those no longer in use, or all.
        /// </summary>
        public void refreshLvPos(bool onlyMissing)
        {
            if (onlyMissing) clsLvTool.deleteOnlyMissing();
            else clsLvTool.clearAllOZ();
        }

        /// <summary>
        /// Asks for a manhole number and shows the manholes found.
        /// </summary>
        public void searchDrainPerCriteria()
        {
            search("Schachtnummer", IsybauObjectTypes.schacht);
        }

        public void searchPipe()
        {
            search("Haltungsnummer", IsybauObjectTypes.haltung);
        }

        private void search(string text, IsybauObjectTypes type)
        {
            if (!WeldeLin.Get().selectTextAsText(text, out string name)) return;
            List<weldelinObjekt> found = toolClasses.searchTool.getSearchResult(name, type, toolClasses.searchItem.name);
            if (found.Count == 0) return;
            WeldeLin.Get().zoomToObjects(found);
            WeldeLin.Get().showSelectedObject(found[0]);
        }

        public void setGmObjectLink()
        {
            linkGmObject(CurrentManhole);
        }

        public void pipeCreateGMLinks()
        {
            linkGmObject(LocPipe);
        }

        public void connectorSetGmObjLinks()
        {
            linkGmObject(LocConn);
        }

        /// <summary>
        /// Links a picked object of the ground model (not used elsewhere) to the sewer object.
        /// </summary>
        private void linkGmObject(weldelinObjekt sewerObject)
        {
            if (sewerObject == null) return;
            solsaBex.garvotor_interface_gmObjectBase gmObject = WeldeLin.Get().pickGM_objects();
            if (gmObject == null) return;
            if (!WeldeLin.Get().testGM_obj(gmObject, out string nummer))
            {
                garvotorMessageBox.ShowMessage(nummer, "GM-Objekt");
                return;
            }
            if (gmObject is solsaBex.garvotor_interface_DA11_childCoupleObject child) sewerObject.IF_AddChildObject(child);
        }
        #endregion

        #region pipe, pit and cut edits
        /// <summary>
        /// Splits LocPipe at a station the user gives, with a new manhole there.
        /// </summary>
        public void splitPipe()
        {
            if (LocPipe == null || !WeldeLin.Get().selectText("Station der Teilung", out double station)) return;
            if (!LocPipe.SplitPipe(station, WeldeLin.Get().getNextManholeNumber().ToString(), out string mssg)) garvotorMessageBox.ShowMessage(mssg, "Haltung teilen");
            WeldeLin.Get().DrawNet();
        }

        /// <summary>
        /// Creates a double trench from two picked pipes under a name the user gives.
        /// </summary>
        public void createDoublePit()
        {
            if (!WeldeLin.Get().selPipe(out GarvotorHaltung first) || !WeldeLin.Get().selPipe(out GarvotorHaltung second)) return;
            if (!WeldeLin.Get().selectTextAsText("Bezeichnung des Doppelgrabens", out string name)) return;
            if (!WeldeLin.Get().addDoublePit(name, first, second, out string messg)) garvotorMessageBox.ShowMessage(messg, "Doppelgraben");
        }

        /// <summary>
        /// Writes the outline of ActCut (all cuts when none is chosen) as 3D lines.
        /// </summary>
        public void cut3DView()
        {
            WeldeLin.Get().create3DlineFromCut(ActCut);
        }
        #endregion

        #region quantities of single objects
        /// <summary>
        /// Calculates the quantities of LocPipe and prints its sketch with the results.
        /// </summary>
        public void ShowSinglePipeQuantities()
        {
            if (LocPipe == null) return;
            LocPipe.FillTrenchStationList();
            LocPipe.CalcAllQuantities(true);
            pdfTools.createPDF(new printPipeSketch(new List<GarvotorHaltung> { LocPipe }, DateTime.Now.ToShortDateString(), true, 1), "Haltung_" + LocPipe.Nummer + ".pdf", false, OpenViewer);
        }

        /// <summary>
        /// Calculates the quantities of LocConn and prints them.
        /// </summary>
        public void calculateConnectorMasses()
        {
            if (LocConn == null) return;
            LocConn.CalculateQuantities();
            pdfTools.createPDF(new printConnector(new List<GarvotorHausanschluss> { LocConn }, true, false, DateTime.Now.ToShortDateString(), exportD11Option.all, 1), "Anschluss_" + LocConn.Nummer + ".pdf", false, OpenViewer);
        }
        #endregion

        #region connector edits, finalization and checks
        /// <summary>
        /// Creates the 3D pit of LocConn against the terrain model the user chooses.
        /// </summary>
        public void connectorCreatePit()
        {
            if (LocConn == null) return;
            frmSelectHorizonDevEx frm = new frmSelectHorizonDevEx();
            frm.ShowDialog();
            if (!frm.isCanceled) LocConn.createPit3D(frm.SelectedHorizon, null, false, true, false);
        }

        /// <summary>
        /// Gives LocConn a soil exchange of the thickness the user enters, from start to end.
        /// </summary>
        public void connectorExChange()
        {
            if (LocConn == null || !WeldeLin.Get().selectText("Dicke des Bodenaustauschs [m]", out double thickness)) return;
            LocConn.AddTotalSoilExchange(thickness);
        }

        /// <summary>
        /// Edits the fixed start pit depths of all connectors in a table.
        /// </summary>
        public void editConnectorsStartPit()
        {
            System.Data.DataTable table = WeldeLin.Get().getConnectorsStartPit();
            showTable("Anschlussschachtkoten", table);
            WeldeLin.Get().setConnectorStartPit(table);
        }

        /// <summary>
        /// Shows the price index of the manhole offers (FBS) in the folder the user chooses;
        /// false when nothing is shown.
        /// </summary>
        public bool ShowPriceIndex()
        {
            using (System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog())
            {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
                PriceIndex.ReadFromFiles(dlg.SelectedPath, out System.Data.DataTable overview, out _);
                if (overview == null) return false;
                showTable("Preisspiegel", overview);
                return true;
            }
        }

        private static void showTable(string caption, object table)
        {
            using (DevExpress.XtraEditors.XtraForm frm = new DevExpress.XtraEditors.XtraForm { Text = caption })
            {
                frm.Controls.Add(new DevExpress.XtraGrid.GridControl { DataSource = table, Dock = System.Windows.Forms.DockStyle.Fill });
                frm.ShowDialog();
            }
        }

        public void SetFinalizationDate()
        {
            finalize(CurrentManhole);
        }

        public void connectorFinalization()
        {
            finalize(LocConn);
        }

        /// <summary>
        /// Opens the finalization dialog with only the given object selected.
        /// </summary>
        private void finalize(weldelinObjekt sewerObject)
        {
            if (sewerObject == null) return;
            toolClasses.clsEditTools._Instance.deSelectAll();
            toolClasses.clsEditTools._Instance.addSelectedObject(sewerObject);
            new braleVex.XfrmGlobalFinalization().ShowDialog();
        }

        /// <summary>
        /// Joins the pit of CurrentProfile between two stations with a picked sewer section or
        /// supply pipe.
        /// </summary>
        public void createPitUnion()
        {
            if (CurrentProfile == null) return;
            xFrmPitUnionOptions frm = new xFrmPitUnionOptions();
            frm.ShowDialog();
            if (frm.isCanceled || !CurrentProfile.pickStations(out double start, out double end)) return;
            solsaBex.isl_interface_PipePit second = frm.isSewer ? GARVOTOR_SectionList._Instance.picSection() : WeldeLin.Get().selSupplyPipe();
            pitUnionListContainer.addPitUnionSewer(CurrentProfile, start, end, second);
        }

        /// <summary>
        /// Creates the trench axis cut points at the combined manholes.
        /// </summary>
        public void cutPoints()
        {
            WeldeLin.Get().CalcKombiCutPoints();
        }

        /// <summary>
        /// Checks the pipes for crossings closer than the safety distance the user enters.
        /// </summary>
        public void startClashDetect()
        {
            if (!WeldeLin.Get().selectText("Sicherheitsabstand [m]", out double safetyDistance)) return;
            kanalModuleInterface._Instance.PerformClashDetection2D(new GeometrieManager.GeoToolClashDetection(), safetyDistance);
        }
        #endregion

        #region document links, properties and net refresh
        public void startDocLinkManhole()
        {
            editDocLinks(CurrentManhole);
        }

        public void startDocLinkPipe()
        {
            editDocLinks(LocPipe);
        }

        public void startDocLinkConnector()
        {
            editDocLinks(LocConn);
        }

        /// <summary>
        /// Opens the documents linked to the sewer object (copied into the document folder).
        /// </summary>
        private static void editDocLinks(weldelinObjekt sewerObject)
        {
            if (sewerObject == null) return;
            new garvotorForm("Dokumente " + sewerObject, true, true, new gardeZo.xCtrlLinkedDouments(sewerObject.getContainer())).ShowDialog();
        }

        /// <summary>
        /// Shows the property values of all pipes, manholes and connectors in one table, one row
        /// an object.
        /// </summary>
        public void OpenPropertyDialag()
        {
            WeldeLin net = WeldeLin.Get();
            System.Data.DataTable table = new System.Data.DataTable("Eigenschaften");
            table.Columns.Add("Objekt");
            foreach (weldelinObjekt sewerObject in net.dictPipes.Values.Cast<weldelinObjekt>().Concat(net.dictManholes.Values).Concat(net.dictConnectors.Values))
            {
                System.Data.DataRow row = table.Rows.Add(sewerObject.ToString());
                foreach (selneVo.PropertyBase prop in sewerObject.CreatePropertyListWithValues().ListOfProperties)
                {
                    if (!table.Columns.Contains(prop.Name)) table.Columns.Add(prop.Name);
                    row[prop.Name] = prop.GetValueString();
                }
            }
            showTable("Eigenschaften", table);
        }

        /// <summary>
        /// Edits the ISYBAU options (names, separator, checks, version) and saves them.
        /// </summary>
        public void editISYBAU_propertys()
        {
            if (!IsybauTools.ReadOptions(out IsybauOptions options)) options = new IsybauOptions();
            gardeZo.Interactive.ReusablePropertyEditor.EditObjectDialog(options, "ISYBAU-Eigenschaften");
            IsybauTools.SaveOptions(options);
        }

        /// <summary>
        /// Reads the pipes of an ISYBAU XML file with their state: the file's "zustand" marks each
        /// object as existing or planned.
        /// </summary>
        public void ImportZustandsdatenHaltung()
        {
            ImportIsybauStammdatenHaltung();
        }

        /// <summary>
        /// Moves the manholes linked to a survey point to the point's current position, after
        /// asking.
        /// </summary>
        public void refreshLinkedPointObj()
        {
            torvaRel.CommonDataPointSourceData points = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData;
            Dictionary<Guid, torvaRel.CommonDataNamedPoint> linked = new Dictionary<Guid, torvaRel.CommonDataNamedPoint>();
            foreach (GarvotorSchacht manhole in WeldeLin.Get().dictManholes.Values)
            {
                torvaRel.CommonDataNamedPoint point = manhole.SurveyPointID == Guid.Empty ? null : points.GetPointByGuid(manhole.SurveyPointID);
                if (point != null) linked[manhole.SurveyPointID] = point;
            }
            if (linked.Count > 0) WeldeLin.Get().RefreshModelByPoints(linked);
        }

        /// <summary>
        /// Recalculates the quantities of the whole net, the user formulas with them.
        /// </summary>
        public void projektErneuern()
        {
            WeldeLin.Get().CreateAllQuantitiesWithProgress(false);
        }

        /// <summary>
        /// Recalculates the lengths of all pipes from their manholes and ends.
        /// </summary>
        public void HaltungsRohrlangeAnpassen()
        {
            foreach (GarvotorHaltung pipe in WeldeLin.Get().dictPipes.Values) pipe.CalcPipeGeometry();
            WeldeLin.Get().calcNetLength();
            WeldeLin.Get().DrawNet();
        }
        #endregion

        #region second pipe, shoring and cuts
        /// <summary>
        /// Gives LocPipe a second pipe of the type chosen from the pipe table, on the invert
        /// heights of LocPipe.
        /// </summary>
        public void secondPipe()
        {
            if (LocPipe == null) return;
            xFrmSelectPipe frm = new xFrmSelectPipe("Sekundärrohr " + LocPipe.Nummer);
            foreach (System.Data.DataRow row in WeldeLin.Get().dtOptionsPipeList.Rows)
            {
                frm.addEntry(new pipeSelect { ID = int.Parse(row[clsPipe.cDbtPipeID].ToString()), descr = clsPipeTools.getPipeDescr(row[clsPipe.cItpPipeName].ToString(), row[clsPipe.cItpMaterial].ToString(),
                    row[clsPipe.cItpProfileTyp].ToString(), double.Parse(row[clsPipe.cItpWidth].ToString()), double.Parse(row[clsPipe.cItpHeight].ToString())) });
            }
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            garvotorSecondPipe second = new garvotorSecondPipe { MyParentPipe = LocPipe, ZA = LocPipe.Haltungsanfang.Z, ZE = LocPipe.Haltungsende.Z };
            second.setSimplePipe(frm.selectedID);
            LocPipe.SecondPipe = second;
            second.createREB_Pipe3D();
        }

        /// <summary>
        /// Edits the shoring stations of LocPipe in a table; of stations closer than 1 mm only
        /// the first is kept.
        /// </summary>
        public void pipeTrenchShoring()
        {
            if (LocPipe == null) return;
            System.ComponentModel.BindingList<shoringObj> stations = new System.ComponentModel.BindingList<shoringObj>(
                LocPipe.ListOfShoring?.UserStationList.ToList() ?? new List<shoringObj>()) { AllowNew = true };
            stations.AddingNew += (s, e) => e.NewObject = new shoringObj("Verbau");
            showTable("Verbau " + LocPipe.Nummer, stations);
            LocPipe.ListOfShoring = new shoringList(LocPipe);
            foreach (shoringObj station in stations) LocPipe.ListOfShoring.addStation(station);
        }

        /// <summary>
        /// Unites ActCut with a second cut picked in the graphic.
        /// </summary>
        public void mergeCuts()
        {
            if (ActCut == null) return;
            lorlaZa.graphicInteractiveContext GL = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            GL.AddSelectionByType(typeof(GARVOTOR_Aufbruch));
            GL.DisplayText("Zweiten Aufbruch wählen");
            GARVOTOR_Aufbruch second = GL.SelectObject() == lorlaZa.InputKind.InputSelect ? GL.SelectedObject as GARVOTOR_Aufbruch : null;
            GL.CloseContext();
            if (second != null && second != ActCut) WeldeLin.Get().mergeCutAreas(ActCut, second);
        }
        #endregion

        #region BRZ and sewer order
        /// <summary>
        /// Deletes, after asking, the data this program wrote to the BRZ database of the project.
        /// </summary>
        public void ClearBRZData()
        {
            if (garvotorMessageBox.ShowMessage("Alle ausgegebenen Daten aus der BRZ-Datenbank löschen?", "BRZ") != System.Windows.Forms.DialogResult.Yes) return;
            if (!callator.clsBRZ._Instance.clearGARVOTORData(out string mssg)) garvotorMessageBox.ShowMessage(mssg, "BRZ");
        }

        /// <summary>
        /// Reads the finalization dates from the BRZ database into the pipes, manholes and
        /// connectors.
        /// </summary>
        public void getEndeDatum()
        {
            if (callator.clsBRZ._Instance.importEndDate()) WeldeLin.Get().refreshFinalization();
        }

        /// <summary>
        /// Starts the BRZ export; its options dialog offers the VA quantities (grouting).
        /// </summary>
        public void ExportVAMengen()
        {
            caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(true, false);
        }

        /// <summary>
        /// Writes the manhole order (FBS, price inquiry to the concrete plant) of all manholes with
        /// their pipes as JSON.
        /// </summary>
        public void ExportSchemaSewerOrder()
        {
            WeldeLin net = WeldeLin.Get();
            string fileName = saveFileName("FBS|*" + SewereOrderTool.GetFileExtension(FileTypes.CompanyToManufacturerPricingInquiry), "Schachtauftrag" + SewereOrderTool.GetFileExtension(FileTypes.CompanyToManufacturerPricingInquiry));
            if (fileName == null || net.AllNewManholes.Count == 0) return;
            OrderDataAdditional orderData = new OrderDataAdditional(DateTime.Now, net.SupplierAddress ?? new solvino.CondensedAddress(), net.OwnAddress ?? new solvino.CondensedAddress(),
                System.IO.Path.GetFileNameWithoutExtension(fileName), FileTypes.CompanyToManufacturerPricingInquiry);
            if (!SewereOrderTool.ExportManholeOrder(net.AllNewManholes[0].ManholeSupplier, orderData, net.AllNewManholes.ToList(), true, fileName, out string mssg)) garvotorMessageBox.ShowMessage(mssg, "FBS");
        }
        #endregion
    }
}
