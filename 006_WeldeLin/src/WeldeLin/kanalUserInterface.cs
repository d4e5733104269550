using System;
using System.Collections.Generic;
using System.Linq;
using RalleVia;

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
            frmEditSchachtDX.Get().EditManhole(CurrentManhole);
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
    }
}
