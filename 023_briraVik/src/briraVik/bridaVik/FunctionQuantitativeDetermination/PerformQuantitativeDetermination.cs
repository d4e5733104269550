/*
 * Computes, as a background task, a cut between the two horizons of a cut definition and turns the
 * result into four separated horizons, a report, optional project horizons, a 3D view and REB or
 * OKSTRA export files. PerformCutWithTask creates a calculationTask whose overridden events drive
 * the sequence. LoadDataByCurrentSelection prepares working copies of the two input horizons.
 * PerformCalculation fills SeparationTool with four result horizons and cleans them. After the
 * progress bar has closed, CreateResultHorizonsAndLists names these horizons, stores them on the
 * cut definition, reports them, adds or exports them and shows them. CutDefinition and
 * SeparationTool carry the data between these steps, so the calls must run in this order on one
 * instance.
 */
using bridaVik.DataStructures;
using solvino;
using solvino.garvotor_taskManager;
using lorlaZa;
using briraVik.bridaVik.FunctionHorizonCut;
using caltaBex;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using bridaVik;
using ToolHullFunctions = bridaVik.FunctionHorizonCut.ToolHullFunctions;
using ToolPointNameCheck = bridaVik.FunctionHorizonCut.ToolPointNameCheck;
using static A.cd10fb48a1c5f7c531fc7542c542d8740;

namespace briraVik.bridaVik.FunctionQuantitativeDetermination
{
    /// <summary>
    /// Each run uses a fresh instance created by PerformCutWithTask, so the fields below hold the
    /// state of exactly one cut.
    /// </summary>
    public class PerformQuantitativeDetermination
    {
        /// <summary>
        /// Supplies the input horizons and every option, and also receives the working horizons and
        /// the four result horizons that later steps read back.
        /// </summary>
        private dgmCutDefinition CutDefinition = null;
        /// <summary>
        /// Set only when the cut mode is not CutPerformModeNothing; otherwise it is explicitly
        /// null.
        /// </summary>
        private FunctionToolHorizonCut CalculationTool = null;
        /// <summary>
        /// Holds dgmONE_TOP, dgmONE_BOTTOM, dgmTWO_TOP and dgmTWO_BOTTOM, which every step after
        /// PerformCalculation reads.
        /// </summary>
        private FunctionToolHorizonSeparation SeparationTool = null;
        private ReportToolQuantitativeDetermination ReportTool = null;

        /// <summary>
        /// Filled from the cut definition's directory name during loading; used as GruppenName of
        /// all four results and as the key for removing existing project horizons.
        /// </summary>
        private string HorizonGroupName = string.Empty;

        public PerformQuantitativeDetermination()
        {
        }

        /// <summary>
        /// Only the cut definition is handed in; loading, calculation and result handling all run
        /// through the events of the task created here.
        /// </summary>
        public static void PerformCutWithTask(dgmCutDefinition cutdef)
        {
            calculationTask task = new calculationTask();
            task.CalculationTool = new PerformQuantitativeDetermination();
            task.CalculationTool.CutDefinition = cutdef;

            task.PerformAsBackgroundTaskAndWait();
        }

        /// <summary>
        /// Returns true only when both HorizonOne and HorizonTwo are set and preparing them throws
        /// nothing. If either is null it returns false with no message. On false the task marks
        /// itself cancelled by the user.
        /// </summary>
        private bool LoadDataByCurrentSelection()
        {
            try
            {
                HorizonGroupName = CutDefinition.GetDirectoryName();

                dgmHorizon HorizonOne = CutDefinition.HorizonOne;
                dgmHorizon HorizonTwo = CutDefinition.HorizonTwo;

                if (HorizonOne != null)
                    if (HorizonTwo != null)
                    {
                        // The later steps work on the objects returned by CreateCopy, stored as
                        // CalculationHorizonONE/TWO, and not on HorizonOne/HorizonTwo themselves.
                        CutDefinition.CalculationHorizonONE = HorizonOne.CreateCopy(false, true);
                        CutDefinition.CalculationHorizonTWO = HorizonTwo.CreateCopy(false, true);
                        // Each working horizon first drops its unused triangles and then gets its
                        // calculation data set, before any cut tool reads it.
                        CutDefinition.CalculationHorizonONE.InternalTriangulation.Groups.RemoveUnusedTriangles();
                        CutDefinition.CalculationHorizonONE.IF_REALLYSetCalculationData();
                        CutDefinition.CalculationHorizonTWO.InternalTriangulation.Groups.RemoveUnusedTriangles();
                        CutDefinition.CalculationHorizonTWO.IF_REALLYSetCalculationData();

                        return true;
                    }
            }
            catch
            {
                // Any exception from the copy and preparation steps ends here, and the method
                // returns false.
                garvotorMessageBox.ShowMessage(c46c92f20195decacad3f1b9a4ae0ad12(97690), c46c92f20195decacad3f1b9a4ae0ad12(39791));
            }
            return false;
        }

        /// <summary>
        /// Runs after the progress bar has closed on a successful task. It returns false when
        /// cancellation is found at any of its three checkpoints. It returns true right after the
        /// REB export, without the 3D display, node refresh or memory cleanup. Otherwise it returns
        /// true at the end.
        /// </summary>
        private bool CreateResultHorizonsAndLists(calculationTask task)
        {
            if (task.IsTaskCancelled())
                return false;

            // Bezeichnungen setzen
            if (CutDefinition.OriginalHorizonKennziffer || CutDefinition.EXPORT_REBFiles)
            {
                // When original numbers are requested or REB export is on, a real cut copies
                // horizon one's Kennziffer to both ONE results and horizon two's to both TWO
                // results. In mode CutPerformModeNothing nothing is set here.
                if (CutDefinition.CutPerformMode != dgmCutDefinition.CutPerformModeDef.CutPerformModeNothing)
                {
                    SeparationTool.dgmONE_TOP.InternalPropertyData.Kennziffer = CutDefinition.CalculationHorizonONE.InternalPropertyData.Kennziffer;
                    SeparationTool.dgmONE_BOTTOM.InternalPropertyData.Kennziffer = CutDefinition.CalculationHorizonONE.InternalPropertyData.Kennziffer;
                    SeparationTool.dgmTWO_TOP.InternalPropertyData.Kennziffer = CutDefinition.CalculationHorizonTWO.InternalPropertyData.Kennziffer;
                    SeparationTool.dgmTWO_BOTTOM.InternalPropertyData.Kennziffer = CutDefinition.CalculationHorizonTWO.InternalPropertyData.Kennziffer;
                }
            }
            else
            {
                // Otherwise the four results get consecutive numbers. For example, if GetNextKZ
                // returns 120, ONE_TOP gets "120", ONE_BOTTOM "121", TWO_TOP "122" and TWO_BOTTOM
                // "123".
                int KZ = dgmModuleInterface._Instance.GetNextKZ();
                SeparationTool.dgmONE_TOP.InternalPropertyData.Kennziffer = KZ.ToString();
                KZ++;
                SeparationTool.dgmONE_BOTTOM.InternalPropertyData.Kennziffer = KZ.ToString();
                KZ++;
                SeparationTool.dgmTWO_TOP.InternalPropertyData.Kennziffer = KZ.ToString();
                KZ++;
                SeparationTool.dgmTWO_BOTTOM.InternalPropertyData.Kennziffer = KZ.ToString();
            }
            // Fixed mapping read by all later code: ONE_TOP is AbtragDeckel, TWO_BOTTOM is
            // AbtragTopf, ONE_BOTTOM is AuftragTopf and TWO_TOP is AuftragDeckel.
            SeparationTool.dgmONE_TOP.InternalPropertyData.Name = c46c92f20195decacad3f1b9a4ae0ad12(97779);
            SeparationTool.dgmONE_TOP.InternalPropertyData.GruppenName = HorizonGroupName;
            CutDefinition.SeparateHorizonAbtragDeckel = SeparationTool.dgmONE_TOP;

            SeparationTool.dgmTWO_BOTTOM.InternalPropertyData.Name = c46c92f20195decacad3f1b9a4ae0ad12(97806);
            SeparationTool.dgmTWO_BOTTOM.InternalPropertyData.GruppenName = HorizonGroupName;
            CutDefinition.SeparateHorizonAbtragTopf = SeparationTool.dgmTWO_BOTTOM;

            SeparationTool.dgmONE_BOTTOM.InternalPropertyData.Name = c46c92f20195decacad3f1b9a4ae0ad12(97829);
            SeparationTool.dgmONE_BOTTOM.InternalPropertyData.GruppenName = HorizonGroupName;
            CutDefinition.SeparateHorizonAuftragTopf = SeparationTool.dgmONE_BOTTOM;

            SeparationTool.dgmTWO_TOP.InternalPropertyData.Name = c46c92f20195decacad3f1b9a4ae0ad12(97854);
            SeparationTool.dgmTWO_TOP.InternalPropertyData.GruppenName = HorizonGroupName;
            CutDefinition.SeparateHorizonAuftragDeckel = SeparationTool.dgmTWO_TOP;

            // The report receives the whole cut definition, so it must come after the four
            // Separate… properties have been assigned above.
            ReportResult();

            // Horizons already in the project under this group name are removed before the new
            // results may be added below.
            dgmModuleInterface._Instance.RemoveHorizonsByGroupname(HorizonGroupName);

            if (CutDefinition.CreateResultHorizons)
            {
                if (task.IsTaskCancelled())
                    return false;

                task.SetProgressBarText(c46c92f20195decacad3f1b9a4ae0ad12(97883), 0);

                // ResultMode is passed on, so the separation tool decides which of the four
                // horizons go into the project.
                SeparationTool.AddResultHorizonsToProject(CutDefinition.ResultMode);
            }

            if (CutDefinition.EXPORT_REBFiles)
            {
                if (task.IsTaskCancelled())
                    return false;

                task.SetProgressBarText(c46c92f20195decacad3f1b9a4ae0ad12(97946), 0);
                // The export path leaves here, so DisplayResultViewer3D, RefreshBufferedNodes and
                // the complete garbage collection are not done after an export.
                PerformOutputREB();
                return true;
            }

            task.SetProgressBarText(c46c92f20195decacad3f1b9a4ae0ad12(97997), 0);

            if (CutDefinition.DisplayResultViewer3D)
                PerformDisplay3D();

            dgmModuleInterface._Instance.RefreshBufferedNodes();
            //es wird eine prophylaktische Komplettbereinigung ausgeführt. Im speziellen wurde hier von einem
            //Anwender ein Überlauf des physikalischen Speichers beobachtet.
            mitaZo.MemoryTool.PerformGarbageCollectionComplete();
            return true;
        }

        /// <summary>
        /// Runs inside the task's main function and leaves four result horizons in a new
        /// SeparationTool. It takes one of two paths: direct assignment by average height when no
        /// cut is wanted, or the cut tool followed by separation. Optional small-hull cleaning,
        /// unused-vertex removal and point name checks then run on all four results.
        /// </summary>
        private void PerformCalculation(calculationTask task)
        {
           
                #region Scheiben ermitteln

                // No cut is computed in this mode; the two working horizons are only ordered by
                // average Z.
                if (CutDefinition.CutPerformMode == dgmCutDefinition.CutPerformModeDef.CutPerformModeNothing)
                {
                    CalculationTool = null;
                    SeparationTool = new FunctionToolHorizonSeparation();

                    double HorizonOneZ = CutDefinition.CalculationHorizonONE.GetAverageZ();
                    double HorizonTwoZ = CutDefinition.CalculationHorizonTWO.GetAverageZ();

                    // ResultMode 1: the copy of the higher horizon becomes TWO_TOP (AuftragDeckel)
                    // and the lower becomes ONE_BOTTOM (AuftragTopf). The other two are empty
                    // horizons. For example, averages of 105.2 for one and 98.7 for two put
                    // horizon one into TWO_TOP.
                    if (CutDefinition.ResultMode == 1) // oben abgetragen
                    {
                        // Equal averages take the else branch, so horizon two is then treated as
                        // the higher one.
                        if (HorizonOneZ > HorizonTwoZ)
                        {
                            SeparationTool.dgmTWO_TOP = CutDefinition.CalculationHorizonONE.CreateCopy(false, true);
                            SeparationTool.dgmONE_BOTTOM = CutDefinition.CalculationHorizonTWO.CreateCopy(false, true);
                        }
                        else
                        {
                            SeparationTool.dgmTWO_TOP = CutDefinition.CalculationHorizonTWO.CreateCopy(false, true);
                            SeparationTool.dgmONE_BOTTOM = CutDefinition.CalculationHorizonONE.CreateCopy(false, true);
                        }

                        SeparationTool.dgmONE_TOP = new dgmHorizon();
                        SeparationTool.dgmTWO_BOTTOM = new dgmHorizon();
                    }
                    else if (CutDefinition.ResultMode == 2) // unten abgetragen
                    {
                        // ResultMode 2: the copy of the higher horizon becomes ONE_TOP
                        // (AbtragDeckel) and the lower becomes TWO_BOTTOM (AbtragTopf). The other
                        // two are empty horizons.
                        if (HorizonOneZ > HorizonTwoZ)
                        {
                            SeparationTool.dgmONE_TOP = CutDefinition.CalculationHorizonONE.CreateCopy(false, true);
                            SeparationTool.dgmTWO_BOTTOM = CutDefinition.CalculationHorizonTWO.CreateCopy(false, true);
                        }
                        else
                        {
                            SeparationTool.dgmONE_TOP = CutDefinition.CalculationHorizonTWO.CreateCopy(false, true);
                            SeparationTool.dgmTWO_BOTTOM = CutDefinition.CalculationHorizonONE.CreateCopy(false, true);
                        }

                        SeparationTool.dgmTWO_TOP = new dgmHorizon();
                        SeparationTool.dgmONE_BOTTOM = new dgmHorizon();
                    }

                    // All four results get display mode Komplett, including the empty ones,
                    // because later code touches all four.
                    SeparationTool.dgmONE_TOP.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;
                    SeparationTool.dgmONE_BOTTOM.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;
                    SeparationTool.dgmTWO_TOP.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;
                    SeparationTool.dgmTWO_BOTTOM.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;
                }
                else
                {
                    task.SetProgressBarText(c46c92f20195decacad3f1b9a4ae0ad12(98022), 0);

                    CalculationTool = new FunctionToolHorizonCut();
                    CalculationTool.SetCalculationTolerance();

                    // Both flags are passed to PerformCompleteCalculation; OutputGrids is always
                    // true here.
                    bool OutputGrids = true;

                    // Nachbesserung is true only for CutPerformModeComplete; any other cutting
                    // mode passes false.
                    bool Nachbesserung = false;
                    if (CutDefinition.CutPerformMode == dgmCutDefinition.CutPerformModeDef.CutPerformModeComplete)
                        Nachbesserung = true;

                    CalculationTool.PerformCompleteCalculation(CutDefinition.CalculationHorizonONE, CutDefinition.CalculationHorizonTWO, OutputGrids, Nachbesserung);


                    task.SetProgressBarText(c46c92f20195decacad3f1b9a4ae0ad12(98079), 0);

                    // Ergebnis- und Aufbereitungsthek.
                    SeparationTool = new FunctionToolHorizonSeparation();
                    // The separation reads the two working horizons after the cut tool has
                    // processed them, and it produces the four result horizons.
                    SeparationTool.PerformSeparation(CutDefinition.CalculationHorizonONE, CutDefinition.CalculationHorizonTWO);
                }
                #endregion

                #region Ausblendung sehr kleiner Flächenelemente
                // All four results are cleaned with one shared setting. Example: areas of 500,
                // 1200, 800 and 300 give maxarea 1200, which the cleaning tool receives together
                // with RemoveSmallHullsPercentValue.
                if (CutDefinition.RemoveSmallHulls)
                {
                    task.SetProgressBarText(c46c92f20195decacad3f1b9a4ae0ad12(98128), 0);

                    // Starting at 0 keeps maxarea at 0 when all four areas are 0, for example with
                    // the empty horizons of mode Nothing.
                    double maxarea = 0;
                    maxarea = Math.Max(maxarea, SeparationTool.dgmONE_TOP.GetArea2D());
                    maxarea = Math.Max(maxarea, SeparationTool.dgmONE_BOTTOM.GetArea2D());
                    maxarea = Math.Max(maxarea, SeparationTool.dgmTWO_TOP.GetArea2D());
                    maxarea = Math.Max(maxarea, SeparationTool.dgmTWO_BOTTOM.GetArea2D());

                    FunctionToolHorizonCleanHulls cl = new FunctionToolHorizonCleanHulls();

                    cl.SetCalculationValues(maxarea, CutDefinition.RemoveSmallHullsPercentValue);
                    cl.PerformCleaning(SeparationTool.dgmONE_TOP);
                    cl.PerformCleaning(SeparationTool.dgmONE_BOTTOM);
                    cl.PerformCleaning(SeparationTool.dgmTWO_TOP);
                    cl.PerformCleaning(SeparationTool.dgmTWO_BOTTOM);
                }
                #endregion

                #region Vertices bereinigen

                // Runs after the optional hull cleaning, so vertices left unused by removed hulls
                // are dropped as well.
                SeparationTool.dgmONE_TOP.InternalTriangulation.RemoveUnusedVertices();
                SeparationTool.dgmONE_BOTTOM.InternalTriangulation.RemoveUnusedVertices();
                SeparationTool.dgmTWO_TOP.InternalTriangulation.RemoveUnusedVertices();
                SeparationTool.dgmTWO_BOTTOM.InternalTriangulation.RemoveUnusedVertices();
                #endregion

                #region Namensgebung des ersten Punktes nochmals prüfen
                // One check object serves all four horizons and runs last, after vertices have
                // been removed.
                FunctionToolHorizonPointNameCheck c = new FunctionToolHorizonPointNameCheck();
                c.PerformHorizonCheck(SeparationTool.dgmONE_TOP);
                c.PerformHorizonCheck(SeparationTool.dgmONE_BOTTOM);
                c.PerformHorizonCheck(SeparationTool.dgmTWO_TOP);
                c.PerformHorizonCheck(SeparationTool.dgmTWO_BOTTOM);
                #endregion          
            
        }

        /// <summary>
        /// Reads the Separate… properties of the cut definition, so it needs the assignments made
        /// in CreateResultHorizonsAndLists first. ResultMode 0 shows all four horizons. Mode 1
        /// shows only the Auftrag pair, in dark and light green. Mode 2 shows only the Abtrag pair,
        /// in light and dark blue. Each horizon gets the same color as its triangle color and as
        /// its viewer entry.
        /// </summary>
        public void PerformDisplay3D()
        {
            ViewerDataContainer viewcontainer = new ViewerDataContainer();
            if (CutDefinition.ResultMode == 0 || CutDefinition.ResultMode == 1)
            {
                CutDefinition.SeparateHorizonAuftragTopf.IF_SetPropertyTriangleColor(System.Drawing.Color.DarkGreen);
                viewcontainer.AddObject(CutDefinition.SeparateHorizonAuftragTopf, c46c92f20195decacad3f1b9a4ae0ad12(65492), System.Drawing.Color.DarkGreen, true);
                CutDefinition.SeparateHorizonAuftragDeckel.IF_SetPropertyTriangleColor(System.Drawing.Color.LightGreen);
                viewcontainer.AddObject(CutDefinition.SeparateHorizonAuftragDeckel, c46c92f20195decacad3f1b9a4ae0ad12(65519), System.Drawing.Color.LightGreen, true);
            }
            if (CutDefinition.ResultMode == 0 || CutDefinition.ResultMode == 2)
            {
                CutDefinition.SeparateHorizonAbtragTopf.IF_SetPropertyTriangleColor(System.Drawing.Color.LightBlue);
                viewcontainer.AddObject(CutDefinition.SeparateHorizonAbtragTopf, c46c92f20195decacad3f1b9a4ae0ad12(65544), System.Drawing.Color.LightBlue, true);
                CutDefinition.SeparateHorizonAbtragDeckel.IF_SetPropertyTriangleColor(System.Drawing.Color.DarkBlue);
                viewcontainer.AddObject(CutDefinition.SeparateHorizonAbtragDeckel, c46c92f20195decacad3f1b9a4ae0ad12(65569), System.Drawing.Color.DarkBlue, true);
            }
            projectManagermentUI._Instance.PerformDisplayExternal3D(viewcontainer, false);
        }

        /// <summary>
        /// Creates a new report tool on each call and passes the directory name and the full cut
        /// definition; the ReportTool field keeps the latest one.
        /// </summary>
        public void ReportResult()
        {
            ReportTool = new ReportToolQuantitativeDetermination();
 
            ReportTool.SetData(CutDefinition.GetDirectoryName(), CutDefinition);
            ReportTool.PerformReportCreation();
        }

        /// <summary>
        /// Writes one file per matched hull pair into paths chosen with save dialogs. With
        /// EXPORT_OKSTRA set, the Abtrag pair is exported to OKSTRA instead of the Auftrag REB
        /// block. The Abtrag REB block further down is checked separately, only against ResultMode.
        /// Pairs whose areas differ after processing are collected and reported together at the
        /// end.
        /// </summary>
        public void PerformOutputREB()
        {
            double z_Min;
            double z1_Min;
            double z2_Min;

            // Collects one message per exported pair whose two areas differ; it is shared by both
            // export blocks.
            List<string> aList = new List<string>();

            if (CutDefinition.EXPORT_OKSTRA)
            {
                DgmExportOKSTRA ok = new DgmExportOKSTRA();
                ok.RepairHorizonsAndExportToOkstra(CutDefinition.SeparateHorizonAbtragDeckel, CutDefinition.SeparateHorizonAbtragTopf);
            }
            else if (CutDefinition.EXPORT_REBFiles && CutDefinition.ResultMode == 0 || CutDefinition.ResultMode == 1)
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Title = c46c92f20195decacad3f1b9a4ae0ad12(65055);
                    dlg.Filter = c46c92f20195decacad3f1b9a4ae0ad12(65098);
                    dlg.FileName = c46c92f20195decacad3f1b9a4ae0ad12(65149);

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Application.DoEvents();

                        // Built from the chosen file's directory and its name without extension;
                        // each pair then appends its counter and a fixed ending.
                        string basefilename = Path.GetDirectoryName(dlg.FileName) + c46c92f20195decacad3f1b9a4ae0ad12(29154) + Path.GetFileNameWithoutExtension(dlg.FileName);

                        #region Flächenkörperzuordnung
                        ToolHullFunctions ToolHullFunc = new ToolHullFunctions();
                        // Splits AuftragDeckel and AuftragTopf into matching horizon pairs; when
                        // this returns false, no Auftrag file is written.
                        if (ToolHullFunc.CreateCorrespondingHorizonsFromHulls(CutDefinition.SeparateHorizonAuftragDeckel, CutDefinition.SeparateHorizonAuftragTopf))
                        {
                            // The counter also advances when a pair throws, so a failed third pair
                            // still leaves the fourth pair written with number 4.
                            int count = 1;
                            foreach (ToolHullFunctions.CorrespondingHorizons horizonPair in ToolHullFunc.CorrespondingHorizonList)
                            {
                                ToolHullFunctions.CorrespondingHorizons cordat = horizonPair;
                                try
                                {
                                    string outputfilename = basefilename + c46c92f20195decacad3f1b9a4ae0ad12(7063) + count.ToString() + c46c92f20195decacad3f1b9a4ae0ad12(65172);

                                    #region QS - vorbereitende Optimierung dgmHorizonPointSearchTree die ersten 6000 Anrufe extrem verlangsamt
                                    // Search data is built on the original input horizons because
                                    // the point name check below compares the pair against them.
                                    CutDefinition.HorizonOne.InternalTriangulation.InternalPointData.CreateSearchData(2000); 
                                    CutDefinition.HorizonTwo.InternalTriangulation.InternalPointData.CreateSearchData(2000);
                                    #endregion

                                    #region Punktnummern als Ausgangsbasis herstellen
                                    // Point relations to the original horizons are restored only
                                    // when a real cut ran; in mode CutPerformModeNothing the names
                                    // are left as they are.
                                    if (CutDefinition.CutPerformMode != dgmCutDefinition.CutPerformModeDef.CutPerformModeNothing)
                                    {
                                        #region Punktbeziehungen zu Ausgangspunkten herstellen
                                        ToolPointNameCheck.Init();
                                        ToolPointNameCheck.CheckPointNamesWithOriginalByDistance(new List<dgmHorizon>() { cordat.horizonONE, cordat.horizonTWO }, CutDefinition.HorizonOne, CutDefinition.HorizonTwo);
                                        #endregion
                                    }
                                    #endregion

                                    #region bearbeiten Horizonte aneinander anpassen
                                    // The adjustment runs in both directions, first fitting
                                    // horizon one to two and then two to one.
                                    FunctionToolHorizonHullAdjustment hoh = new FunctionToolHorizonHullAdjustment();
                                    hoh.Perform(cordat.horizonONE, cordat.horizonTWO);
                                    hoh.Perform(cordat.horizonTWO, cordat.horizonONE);
                                    #endregion

                                    #region Verbindung herstellen zwischen den Höhenmodellen
                                    TriangulationToolConnectObjectsNEWSOLUTION cO = new TriangulationToolConnectObjectsNEWSOLUTION();
                                    // The connected result horizons replace the pair, keeping the
                                    // Kennziffer of the pre-connection horizons. That Kennziffer
                                    // is copied before the replacement, because afterwards cordat
                                    // refers only to the results.
                                    cO.StartForCorrectionREB(cordat.horizonONE, cordat.horizonTWO);

                                    ((global::bridaVik.DataStructures.dgmHorizon)cO.resultHorizonONE).InternalPropertyData.Kennziffer = cordat.horizonONE.InternalPropertyData.Kennziffer;
                                    ((global::bridaVik.DataStructures.dgmHorizon)cO.resultHorizonTWO).InternalPropertyData.Kennziffer = cordat.horizonTWO.InternalPropertyData.Kennziffer;
                                    cordat.horizonONE = (global::bridaVik.DataStructures.dgmHorizon)cO.resultHorizonONE;
                                    cordat.horizonTWO = (global::bridaVik.DataStructures.dgmHorizon)cO.resultHorizonTWO;
                                    cordat.horizonONE.PerformCalculateAreas();
                                    cordat.horizonTWO.PerformCalculateAreas();
                                    #endregion

                                    #region vergleichen ob Flächen nach File Out etwas verändert haben
                                    // Flags the file when the two 2D areas differ by more than
                                    // 0.01. For example, 250.004 and 250.020 differ by 0.016 and
                                    // are reported.
                                    if (Math.Abs(cordat.horizonONE.InternalPropertyData.Area2D - cordat.horizonTWO.InternalPropertyData.Area2D) > 0.01)
                                    {
                                        string a = c46c92f20195decacad3f1b9a4ae0ad12(65181) + outputfilename;
                                        aList.Add(a);
                                    }
                                    #endregion

                                    #region Punktnamen erweitern
                                    ToolPointNameCheck.CreateAdditionalPointNames(cordat.horizonONE);
                                    ToolPointNameCheck.CreateAdditionalPointNames(cordat.horizonTWO);
                                    #endregion

                                    DgmExportREB d = new DgmExportREB();

                                    // Export uses the objects returned by CreateCopy after the
                                    // point names were extended, and the search data is rebuilt on
                                    // those objects.
                                    cordat.horizonONE = cordat.horizonONE.CreateCopy(false, true);
                                    cordat.horizonTWO = cordat.horizonTWO.CreateCopy(false, true);

                                    #region QS - vorbereitende Optimierung dgmHorizonPointSearchTree die ersten 6000 Anrufe extrem verlangsamt
                                    cordat.horizonONE.InternalTriangulation.InternalPointData.CreateSearchData(2000);
                                    cordat.horizonTWO.InternalTriangulation.InternalPointData.CreateSearchData(2000);
                                    #endregion


                                    List<dgmHorizon> outputList = new List<dgmHorizon>();
                                    outputList.Add(cordat.horizonONE);
                                    outputList.Add(cordat.horizonTWO);
                                    // z_Min becomes the lower of the two horizons' minimum heights
                                    // of used triangles. For example, 87.3 and 85.9 give 85.9. The
                                    // second out value is read but not used.
                                    z_Min = double.MaxValue;
                                    cordat.horizonONE.InternalTriangulation.GetUsedTriangleZRange(out z1_Min, out z2_Min);
                                    z_Min = Math.Min(z_Min, z1_Min);
                                    cordat.horizonTWO.InternalTriangulation.GetUsedTriangleZRange(out z1_Min, out z2_Min);
                                    z_Min = Math.Min(z_Min, z1_Min);

                                    // The Auftrag pair is written with PositionAuftrag; the Abtrag
                                    // block below passes PositionAbtrag.
                                    d.ExportHorizons(outputfilename, outputList, CutDefinition.PositionAuftrag, z_Min, false);

                                }
                                catch
                                {
                                }

                                count++;
                            }
                        }
                        #endregion
                    }
                }
            }

            // Runs for ResultMode 0 or 2 whatever happened in the branch above. It repeats the
            // same per-pair steps on AbtragDeckel and AbtragTopf, with its own default file name,
            // its own counter starting at 1, and PositionAbtrag.
            if (CutDefinition.ResultMode == 0 || CutDefinition.ResultMode == 2)
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Title = c46c92f20195decacad3f1b9a4ae0ad12(65055);
                    dlg.Filter = c46c92f20195decacad3f1b9a4ae0ad12(65098);
                    dlg.FileName = c46c92f20195decacad3f1b9a4ae0ad12(65248);

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Application.DoEvents();

                        string basefilename = Path.GetDirectoryName(dlg.FileName) + c46c92f20195decacad3f1b9a4ae0ad12(29154) + Path.GetFileNameWithoutExtension(dlg.FileName);

                        #region Flächenkörperzuordnung
                        ToolHullFunctions ToolHullFunc = new ToolHullFunctions();

                        // When no matching pairs are found among the Abtrag horizons, no Abtrag
                        // file is written.
                        if (ToolHullFunc.CreateCorrespondingHorizonsFromHulls(CutDefinition.SeparateHorizonAbtragDeckel, CutDefinition.SeparateHorizonAbtragTopf))
                        {
                            int count = 1;
                            foreach (ToolHullFunctions.CorrespondingHorizons horizonPair in ToolHullFunc.CorrespondingHorizonList)
                            {
                                ToolHullFunctions.CorrespondingHorizons cordat = horizonPair;
                                try
                                {
                                    string outputfilename = basefilename + c46c92f20195decacad3f1b9a4ae0ad12(7063) + count.ToString() + c46c92f20195decacad3f1b9a4ae0ad12(65172);

                                    #region QS - vorbereitende Optimierung dgmHorizonPointSearchTree die ersten 6000 Anrufe extrem verlangsamt
                                    CutDefinition.HorizonOne.InternalTriangulation.InternalPointData.CreateSearchData(2000);
                                    CutDefinition.HorizonTwo.InternalTriangulation.InternalPointData.CreateSearchData(2000);
                                    #endregion

                                    #region Punktnummern als Ausgangsbasis herstellen
                                    // As in the Auftrag block, point names are related to the
                                    // originals only after a real cut.
                                    if (CutDefinition.CutPerformMode != dgmCutDefinition.CutPerformModeDef.CutPerformModeNothing)
                                    {
                                        #region Punktbeziehungen zu Ausgangspunkten herstellen
                                        ToolPointNameCheck.Init();
                                        ToolPointNameCheck.CheckPointNamesWithOriginalByDistance(new List<dgmHorizon>() { cordat.horizonONE, cordat.horizonTWO }, CutDefinition.HorizonOne, CutDefinition.HorizonTwo);
                                        #endregion
                                    }
                                    #endregion

                                    #region bearbeiten Horizonte aneinander anpassen
                                    FunctionToolHorizonHullAdjustment hoh = new FunctionToolHorizonHullAdjustment();
                                    hoh.Perform(cordat.horizonONE, cordat.horizonTWO);
                                    hoh.Perform(cordat.horizonTWO, cordat.horizonONE);
                                    #endregion

                                    #region Verbindung herstellen zwischen den Höhenmodellen
                                    TriangulationToolConnectObjectsNEWSOLUTION cO = new TriangulationToolConnectObjectsNEWSOLUTION();
                                    cO.StartForCorrectionREB(cordat.horizonONE, cordat.horizonTWO);

                                    ((global::bridaVik.DataStructures.dgmHorizon)cO.resultHorizonONE).InternalPropertyData.Kennziffer = cordat.horizonONE.InternalPropertyData.Kennziffer;
                                    ((global::bridaVik.DataStructures.dgmHorizon)cO.resultHorizonTWO).InternalPropertyData.Kennziffer = cordat.horizonTWO.InternalPropertyData.Kennziffer;
                                    cordat.horizonONE = (global::bridaVik.DataStructures.dgmHorizon)cO.resultHorizonONE;
                                    cordat.horizonTWO = (global::bridaVik.DataStructures.dgmHorizon)cO.resultHorizonTWO;
                                    cordat.horizonONE.PerformCalculateAreas();
                                    cordat.horizonTWO.PerformCalculateAreas();
                                    #endregion

                                    #region vergleichen ob Flächen nach File Out etwas verändert haben
                                    // Uses the same 0.01 area tolerance as the Auftrag block, and
                                    // adds to the same message list.
                                    if (Math.Abs(cordat.horizonONE.InternalPropertyData.Area2D - cordat.horizonTWO.InternalPropertyData.Area2D) > 0.01)
                                    {
                                        string a = c46c92f20195decacad3f1b9a4ae0ad12(65181) + outputfilename;
                                        aList.Add(a);
                                    }
                                    #endregion

                                    #region Punktnamen erweitern
                                    ToolPointNameCheck.CreateAdditionalPointNames(cordat.horizonONE);
                                    ToolPointNameCheck.CreateAdditionalPointNames(cordat.horizonTWO);
                                    #endregion

                                    DgmExportREB d = new DgmExportREB();

                                    cordat.horizonONE = cordat.horizonONE.CreateCopy(false, true);
                                    cordat.horizonTWO = cordat.horizonTWO.CreateCopy(false, true);

                                    #region QS - vorbereitende Optimierung dgmHorizonPointSearchTree die ersten 6000 Anrufe extrem verlangsamt
                                    cordat.horizonONE.InternalTriangulation.InternalPointData.CreateSearchData(2000);
                                    cordat.horizonTWO.InternalTriangulation.InternalPointData.CreateSearchData(2000);
                                    #endregion

                                    List<dgmHorizon> outputList = new List<dgmHorizon>();
                                    outputList.Add(cordat.horizonONE);
                                    outputList.Add(cordat.horizonTWO);
                                    z_Min = double.MaxValue;
                                    cordat.horizonONE.InternalTriangulation.GetUsedTriangleZRange(out z1_Min, out z2_Min);
                                    z_Min = Math.Min(z_Min, z1_Min);
                                    cordat.horizonTWO.InternalTriangulation.GetUsedTriangleZRange(out z1_Min, out z2_Min);
                                    z_Min = Math.Min(z_Min, z1_Min);

                                    d.ExportHorizons(outputfilename, outputList, CutDefinition.PositionAbtrag, z_Min, false);

                                }
                                catch
                                {
                                }
                                // Advances even after a caught failure, so file numbers match the
                                // pair's position in the list.
                                count++;
                            }
                        }
                        #endregion
                    }
                }
            }

            // Messages from both blocks are shown in one box, each preceded by two line breaks.
            if (aList.Count > 0)
            {
                StringBuilder sb = new StringBuilder(c46c92f20195decacad3f1b9a4ae0ad12(65269));
                foreach (string item in aList)
                    sb.Append(Environment.NewLine + Environment.NewLine + item);

                fenreNo.Message.ShowMessageBox(sb.ToString());
            }
        }

        /// <summary>
        /// Connects this class to the task framework. The main function loads and calculates, while
        /// results, dialogs and viewers are produced only after the progress bar has closed.
        /// CalculationTool must be set before the task runs, because every event dereferences it.
        /// </summary>
        private class calculationTask : taskDescriptionBase
        {
            public PerformQuantitativeDetermination CalculationTool;

            public override void EventBeforeTaskPerforming()
            {
                // Clears the text of the GC display before each run, so only this run's messages
                // remain.
                dgmModuleInterface._Instance.GC.ClearText();
            }

            public override void EventTaskPerformingMainfunction()
            {
                
                if (CalculationTool.LoadDataByCurrentSelection())
                {
                    CalculationTool.PerformCalculation(this);
                }
                else
                {
                    // A failed load marks the task as cancelled by the user, so the closing event
                    // shows the cancel text and creates no results.
                    SetTaskStateCancelledByUser();
                }
            }

            public override void EventAfterTaskPerforming()
            {
                if (IsTaskSuccessfull())
                {
                    // After success a final text is shown and held for 500 ms before the progress
                    // bar closes.
                    SetProgressBarText(c46c92f20195decacad3f1b9a4ae0ad12(108901), 0);
                    Thread.Sleep(500);
                }
            }

            public override void EventAfterClosingProgressBar()
            {
                if (IsTaskSuccessfull())
                {
                    // Result creation runs only here, after the progress bar is closed. Its save
                    // dialogs, message boxes and 3D viewer therefore open with the progress bar
                    // already gone.
                    var ok = CalculationTool.CreateResultHorizonsAndLists(this);
                    dgmModuleInterface._Instance.GC.DisplayText(c46c92f20195decacad3f1b9a4ae0ad12(108944));
                }
                else
                {
                    // A non-successful task shows one text when it was cancelled, including a
                    // failed load, and another text otherwise.
                    if (IsTaskCancelled())
                        dgmModuleInterface._Instance.GC.DisplayText(c46c92f20195decacad3f1b9a4ae0ad12(109033));
                    else
                        dgmModuleInterface._Instance.GC.DisplayText(c46c92f20195decacad3f1b9a4ae0ad12(109106));
                }
            }
        }
    }
}
