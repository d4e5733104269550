/*
 * Checks that every pipe, connector and extra position has an OZ, gathers quantity rows of pipes,
 * connectors and manholes into their print containers for the D11 export or a PDF report, and
 * keeps the model dictionaries of manholes, pipes and cuts consistent. Missing OZ go through
 * addSummError into sumErrorList, keyed by the part text, so each part is reported once.
 * AddManholeQuatitiesToList and AddPipeQuatitiesToList first clear an object's PrintContainer and
 * QuantityList. They then pass each quantity container through SwitchQuantityPDForD11 with the
 * isPDF flag, so the order of these calls sets the order of the rows. The add and rename methods
 * test numbers against dictManholes and dictPipes before Dictionary.Add, and the cut methods keep
 * listeAufbrueche, the cut grid and each manhole's cutID in step.
 */
using DevExpress.XtraVerticalGrid.Events;
using GeometrieManager;
using zendaZa;
using callator;
using solsaBex;
using solvino;
using static solvino.Einheiten;
using lorlaZa;
using braleVex;
using caltaBex;
using WeldeLin;
using fennoNor;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{   /**
 * @addtogroup WeldeLin
 * @{
 */
    /// <summary>
    /// Track - data model for cable tray, tube trench construction @ingroup WeldeLin
    /// </summary>
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Testet, ob zu allen Haltungen und Hausanschlüssen eine OZ existiert,
        /// und zeigt fehlende als Fehler an.
        /// </summary>
        public void TestPosOZ()
        {
            // All three extra-position tables share one message text; only the column used to name
            // an offending row differs.
            string mssg = "weldelin_Planung.datasystem.Projekt.WeldeLin.TestPosOZ";
            // dtPositions is identified by the column named in resources.QtyTyp, the two soil
            // tables by the short-text column.
            testTable(dtPositions, resources.QtyTyp, mssg);
            testTable(dtSoilPositions, KMNames.c_kurztext, mssg);
            testTable(dtSoilPositionsManhole, KMNames.c_kurztext, mssg);

            // Pipes and connectors share a second message; because errors are keyed by part, all
            // pipes with the same material and width produce a single entry.
            mssg = "Siehe file GUID getPosition()";
            foreach (GarvotorHaltung val in dictPipes.Values)
            {
                // The OZ is set first, so the PipeOZ read on the next line reflects the pipe's
                // current data.
                val.SetCurrentPipeOZ();
                if (val.PipeOZ == "")
                {
                    // The part key joins material and width with an underscore, e.g. material PVC
                    // and width 200 give PVC_200.
                    addSummError("", val.Material + "_" + val.Breite, mssg, ISL_ErrorTyp.Fehler);
                }
            }
            foreach (GarvotorHausanschluss val in dictConnectors.Values)
            {
                if (val.GetPipeOZ(true) == "")
                {
                    // Connectors without a material are skipped, so only connectors that have a
                    // material but no OZ are reported.
                    if (val.Material != "")
                        addSummError("", val.Material + "_" + val.Durchmesser, mssg, ISL_ErrorTyp.Fehler);
                }
            }
        }

        /// <summary>
        /// Testet die Einträge in die Zusatzpositionen, 
        /// da OZ mit Text ist und nicht leer sein darf..
        /// </summary>
        /// <param name="dT"></param>
        /// <param name="colName"></param>
        /// <param name="text"></param>
        private void testTable(DataTable dT, String colName, String text)
        {
            String oz = "";
            foreach (DataRow row in dT.Rows)
            {
                // A row is reported only when its OZ cell is empty and its identifying column
                // holds text; rows empty in both are ignored. DBNull cells turn into an empty
                // string through ToString and count as empty.
                if (row["OZ"].ToString() == "")
                {
                    oz = row[colName].ToString();
                    if (oz != "")
                    {
                        addSummError("", oz, text, ISL_ErrorTyp.Fehler);
                    }
                }
            }
        }

        /// <summary>
        /// Error werden in eine Liste gespeichert.
        /// danach werden die Errors ausgegeben.
        /// </summary>
        /// <param name="oz"></param>
        /// <param name="part"></param>
        /// <param name="messg"></param>
        /// <param name="typ"></param>
        public void addSummError(string oz, string part, string messg, ISL_ErrorTyp typ)
        {
            // The first error for a part wins: later calls with the same part, even with another
            // message or type, are dropped. This also keeps Dictionary.Add from throwing on a
            // duplicate key.
            if (sumErrorList.ContainsKey(part)) return;
            garvotor_SumError error = new garvotor_SumError();
            error.OZ = oz;
            error.part = part;
            error.message = messg;
            error.typ = typ;
            sumErrorList.Add(part, error);
        }


        /// <summary>
        /// Aushubformel der Mengelistezen 
        /// </summary>
        /// <param name="formula"></param>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        bool splitAushubFormula(string formula, out string t1, out string t2)
        {
            t1 = "";
            t2 = "";
            // IndexOf returns -1 when the marker is absent, giving pos 0 and a false result;
            // otherwise pos points just past the opening bracket. For A*[Aushub] the marker starts
            // at index 2, so pos is 3, t1 becomes A*[ and t2 becomes Aushub].
            int pos = formula.IndexOf("[Aushub") + 1; // darf hier nicht mit übersetzung rein...
            if (pos < 1) return false;
            t1 = formula.Substring(0, pos);
            t2 = formula.Substring(pos);
            return true;
        }

        /// <summary>
        /// Fügt alle Schachtmengen für den Da11 hinzu
        /// </summary>
        /// <param name="currentSewerObject"></param>
        /// <param name="manHole"></param>
        /// <param name="isPDF"></param>
        /// <returns></returns>
        public int AddManholeQuatitiesToList(weldelinObjekt currentSewerObject, GarvotorSchacht manHole, bool isPDF)
        {
            // hal and hauS record which kind of object the manhole quantities are taken for; at
            // most one of them is set.
            GarvotorHaltung hal = null;
            GarvotorHausanschluss hauS = null;
            // isPipeMassCalc marks the connector path, where the pit belongs to the connector and
            // the manhole's general quantity test below is skipped.
            bool isPipeMassCalc = false;
            bool isPitSlope = false;
            // Stays empty for pipes and stand-alone manholes; the connector path sets a fixed OZ
            // that is handed to IsQuantityTakeOff when deciding on manhole parts.
            string extraPositionOzForPipe = "";
            if (manHole == null) return 0;


            // A connector without its own pit contributes no manhole quantities, so the result is
            // 0 rows.
            if (currentSewerObject != null && currentSewerObject is GarvotorHausanschluss && !((GarvotorHausanschluss)currentSewerObject).HasOwnPit)
            {
                return 0;
            }

            if (currentSewerObject != null)
            {
                if (currentSewerObject is GarvotorHaltung)
                {
                    hal = ((GarvotorHaltung)currentSewerObject);
                    isPitSlope = hal.IsPitSlope;
                }
                else if (currentSewerObject is GarvotorHausanschluss)
                {
                    hauS = ((GarvotorHausanschluss)currentSewerObject);
                    // Only the connector's end manhole is calculated here; any other manhole
                    // passed together with this connector returns 0.
                    if (hauS.endManhole != manHole)
                    {
                        return 0;
                    }
                    // A positive cost bearer station marks the end manhole as private, which later
                    // flows into the private flag of its part and numeric containers.
                    if (hauS.KostentraegerStation > 0)
                    {
                        hauS.endManhole.isPrivate = true;
                    }
                    // A connector pit without base diameter cannot be shaped, so an error is
                    // logged and no rows are produced.
                    if (manHole.BasisDurchmesser == 0)
                    {
                        GARVOTOR_errorList._Instance.addError("Hausanschlussschacht OZ : " + hauS.ToString() + " \n Schacht wurde ohne Durchmesser angelegt !!! ");
                        return 0;
                    }


                    isPipeMassCalc = true;
                    extraPositionOzForPipe = "EXTRA_POSITION_OZ";
                    // Manhole properties are synced from the connector before the pit shape is
                    // calculated from the end angle of the connector axis; the connector is then
                    // stored as the object the masses were calculated at.
                    hauS.SyncManholeProperties();
                    manHole.calcPitShape(hauS.PipeAxis3D.getManholePitAngleEnd(), 0f, pitShapeTye.bottom);
                    manHole.MassCalculatedAtConn = hauS;
                }
                else
                {
                    // Any object other than a pipe or a connector yields 0.
                    return 0;
                }
            }

            // Pipes and a null object go through the manhole's own general quantity test;
            // connector pits bypass it.
            if (!isPipeMassCalc)
            {
                if (!manHole.IsQuantityCalculatioGenerally(hal))
                {
                    return 0;
                }
            }

            bool isBeginPit = false;
            // Fiktiv manholes get no positions, parts or numeric quantities here, but still pass
            // through volume creation, export linking and the user and numeric formulas below.
            if (manHole.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                if (!isPipeMassCalc && hal != null)
                {
                    // isBeginPit is true when this manhole is the pipe's first manhole; it selects
                    // which end of the pipe is tested and calculated as a pit.
                    if (manHole.Equals(hal.Manhole1))
                    {
                        isBeginPit = true;
                    }
                }

                // With positions at objects the manhole computes its own positions; otherwise
                // parts are added when no meter-tool OZ exists and the take-off allows it, and the
                // lump-sum calculation is the fallback.
                if (isPositionAtObjects)   // position at objects...
                {

                    manHole.CalcPosPerObj();
                }
                else
                {
                    bool partsAdded = false;
                    /* I create simple pit extra position*/
                    if (!clsManholeAsMeterTool.hasManholeAsmeterOZ())
                    {
                        if (IsQuantityTakeOff(extraPositionOzForPipe, QtoTypes.Schachtbauteile, manHole.KostentraegerID))
                        {
                            AddManHolparts(manHole);
                            partsAdded = true;
                        }
                    }
                    if (!partsAdded)
                    {
                        manHole.calcPauschal();
                    }
                }
            }
            // Volumes are created before the containers are cleared, so every row printed for this
            // manhole comes from the steps after the clear and a rerun does not duplicate rows.
            manHole.Create3DVolumes();
            manHole.PrintContainer.Clear();
            manHole.QuantityList.Clear();

            ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(String.Format("Calculating quantities for manhole {0}.", manHole));

            if (manHole.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                // Numeric quantities are created for connector pits, stand-alone manholes,
                // polygonal manholes and pipe ends the pipe treats as a manhole pit; && binds
                // tighter than ||, so the polygonal test applies whatever the pipe says.
                if (isPipeMassCalc || hal == null || (hal != null && hal.isManholePit(isBeginPit) || manHole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal))
                {
                    manHole.CreateNumericManholeQuantities(currentSewerObject, isBeginPit);

                    // With a pipe or connector, its number and the pipe's pit-slope flag are
                    // passed on; a stand-alone manhole passes an empty number and no pit slope,
                    // which leaves the trench shoring eligible.
                    if (isPipeMassCalc || hal != null)
                    {
                        addManholeQuantitysToD11(currentSewerObject.Nummer, manHole, isPitSlope, isPDF);
                    }
                    else
                    {
                        addManholeQuantitysToD11("", manHole, false, isPDF);
                    }
                }
            }

            // Part and extra-position rows follow the numeric rows, the manhole is then linked to
            // its export entry, and user and numeric formulas come last; this is the row order in
            // the print container.
            AddDrainFormulasAndPartsToD11(manHole, isPDF);
            exportD11._Instance.AddSewerObject(String.Format("DM_{0}", manHole), manHole.cLink); // connect the export of the drain with the object, that is necessary for data management....
            bool id = manHole.CalculateUserFormulas(isPDF);
            AddManholeFormulas(manHole, isPDF);

            // The count of sorted rows is the result, so 0 means nothing was printed for this
            // manhole, whether through an early exit or empty quantities.
            return manHole.PrintContainer.SortedListToPrint.Count;

        }

        /// <summary>
        /// Adding all children Quantities for print to D11 for child objects
        /// of Pipes and Connector drains
        /// </summary>
        public bool addKM_childObjectsToD11()
        {
            // The result is true when at least one filtered pipe or connector has DA11 links; only
            // those objects create child quantities.
            bool Widereturn = false;
            foreach (GarvotorHaltung pipe in clsNavigationToolPipe.FilterListPipe)
            {
                if (pipe.DA11Links.Count > 0)
                {
                    Widereturn = true;
                    pipe.IF_CreateChild_Quantitys();
                }
            }
            foreach (GarvotorHausanschluss conn in clsNavigationToolPipe.FilterListConn)
            {
                if (conn.DA11Links.Count > 0)
                {
                    Widereturn = true;
                    conn.IF_CreateChild_Quantitys();
                }
            }
            return Widereturn;
        }

        /// <summary>
        /// Method add the quantities to the pipe for the cad
        /// </summary>
        /// <param name="currentPipe"></param>
        /// <param name="isPDF"></param>
        public void AddPipeQuatitiesToList(GarvotorHaltung currentPipe, bool isPDF)
        {
            // Both containers are cleared first so repeated runs do not accumulate rows; every
            // block below appends in a fixed order.
            currentPipe.PrintContainer.Clear();
            currentPipe.QuantityList.Clear();
            currentPipe.GetLocationName();

            // Excavation quantities come first, then the quantities of the excavation and shoring
            // volume objects, each routed by SwitchQuantityPDForD11 according to isPDF.
            foreach (QuantityContainer object3D in currentPipe.AushubMengen)
            {
                object3D.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (VolumenObjektSewer object3D in currentPipe.AushubObjekte)
            {
                foreach (VolumeCalcObjects vObj in object3D.CalcVolumes)
                {
                    vObj.MainQuantity.SwitchQuantityPDForD11(currentPipe, isPDF);
                }
            }

            foreach (VolumenObjektSewer object3D in currentPipe.VerbauObjekte)
            {
                foreach (VolumeCalcObjects vObj in object3D.CalcVolumes)
                {
                    vObj.MainQuantity.SwitchQuantityPDForD11(currentPipe, isPDF);
                }
            }

            foreach (QuantityContainer object3D in currentPipe.VerbauMengen)
            {
                object3D.SwitchQuantityPDForD11(currentPipe, isPDF);
            }
            // Water drainage is added only when the pipe is flagged for it, has a container and
            // take-off is enabled for its OZ, group and cost bearer.
            if (currentPipe.IsWaterDrainige)
            {
                if (currentPipe.Wasserhaltung != null)
                {

                    if (IsQuantityTakeOff(currentPipe.Wasserhaltung.MengeOz, QtoTypes.Wasserhaltung, currentPipe.KostentraegerID))
                    {
                        currentPipe.Wasserhaltung.SwitchQuantityPDForD11(currentPipe, isPDF);
                    }
                }
            }
            // Soil removal needs no flag, only a container and an enabled take-off.
            if (currentPipe.Bodenabfuhr != null)
            {
                if (IsQuantityTakeOff(currentPipe.Bodenabfuhr.MengeOz, QtoTypes.Bodenabfuhr, currentPipe.KostentraegerID))
                {
                    currentPipe.Bodenabfuhr.SwitchQuantityPDForD11(currentPipe, isPDF);
                }
            }

            // Bedding, subgrade, second bedding, both encasements, backfill, replacement backfill,
            // soil exchange removal and installation, crossings and the pipe itself follow, each
            // container added without a take-off check.
            foreach (QuantityContainer cont in currentPipe.AuflagerMengen)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.PlanumMengen)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.AuflagerMengenB)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.UmmantelungsMengen)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.UmmantelungsMengen2)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.VerfuellungungsMengen)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.VerfuellungungErsatz)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.BodenAustauschMenge)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.BodenAustauschMengeEinbau)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.QuerungsMengen)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            foreach (QuantityContainer cont in currentPipe.RohrMenge)
            {
                cont.SwitchQuantityPDForD11(currentPipe, isPDF);
            }

            if (isPDF)
            {
                // it is important to add the gm results, after the da11 pipe object is fill. Becaus in this routine it is control,
                // if the gm object exist. At the end here, it is made to easyer mannage the ordering in the list.
                if (currentPipe.DA11Links.Count > 0)
                {
                    // Only a PDF run with DA11 links creates the child quantities and copies them,
                    // so D11 output never contains GM link rows from here.
                    currentPipe.IF_CreateChild_Quantitys();
                    addGM_resultsToTable(currentPipe);
                }
            }

            // Backfill volume objects are added after the GM results, so their rows follow the GM
            // rows.
            foreach (VolumenObjektSewer object3D in currentPipe.VerfuellObjekte)
            {
                foreach (VolumeCalcObjects vObj in object3D.CalcVolumes)
                {
                    vObj.MainQuantity.SwitchQuantityPDForD11(currentPipe, isPDF);
                }
            }

            // User formulas and then numeric quantities close the list; AddManholeFormulas handles
            // pipes as well as manholes.
            bool id = currentPipe.CalculateUserFormulas(isPDF);
            AddManholeFormulas(currentPipe, isPDF);

        }

        /// <summary>
        /// Fügt die verknüpften Ergebnisse eines Mengenobjekts
        /// der Druckliste des Kanalobjekts hinzu.
        /// </summary>
        /// <param name="kO"></param>
        /// <param name="locOb"></param>
        /// <param name="objectInformation"></param>
        public void addChild_results(weldelinObjekt kO, mengenObj locOb, string objectInformation)
        {
            // A null quantity object adds nothing.
            if (locOb == null)
            {
                return;
            }
            // Each linked row is appended to the object's printList; for connectors the private
            // flag is decided per row from its station.
            List<printRow> list = exportD11._Instance.getLinkedObjectsAsTable(locOb, objectInformation);

            foreach (printRow pr in list)
            {
                if (kO is GarvotorHausanschluss)
                {
                    pr.isPrivate = ((GarvotorHausanschluss)kO).IsPrivatePart(pr.station);
                }
                kO.printList.Add(pr);
            }
        }

        private void addGM_resultsToTable(weldelinObjekt kO)
        {
            foreach (printRow pr in kO.printList)
            {
                // Every row already in printList becomes a GM link row; its unit text must name an
                // Einheit member, matched case-insensitively, or Enum.Parse throws.
                kO.PrintContainer.AddQuantityRowGMLink(pr.OZ, pr.objectInformation, pr.formula, pr.Result, (solvino.Einheiten.Einheit)System.Enum.Parse(typeof(solvino.Einheiten.Einheit), pr.unit, true), pr.isPrivate, pr.isGM_Link);
            }
        }

        /// <summary>
        /// Adding the quantitys to report for calculated quantity manholes
        /// </summary>
        /// <param name="pipeNumber"></param>
        /// <param name="currentManhole"></param>
        /// <param name="isPitSlope"></param>
        /// <param name="isPDF"></param>
        private void addManholeQuantitysToD11(string pipeNumber, GarvotorSchacht currentManhole, bool isPitSlope, bool isPDF)
        {
            // Excavation volumes and the excavation list come first, followed by subgrade,
            // shoring, soil removal and backfill.
            foreach (VolumenObjektSewer object3D in currentManhole.AushubObjekte)
            {
                foreach (VolumeCalcObjects vObj in object3D.CalcVolumes)
                {
                    vObj.MainQuantity.SwitchQuantityPDForD11(currentManhole, isPDF);
                }
            }

            foreach (QuantityContainer object3D in currentManhole.AushubMengeListe)
            {
                object3D.SwitchQuantityPDForD11(currentManhole, isPDF);
            }

            // Subgrade is taken only for manholes that are not existing ones.
            if (!currentManhole.IsExisting && currentManhole.QuantityPlanum != null)
            {
                currentManhole.QuantityPlanum.SwitchQuantityPDForD11(currentManhole, isPDF);
            }

            // Shoring is taken only while the main masses are not done and the pit has no slope;
            // the caller passes false for stand-alone manholes.
            if (!currentManhole.mainMassesDone && !isPitSlope && currentManhole.TrenchShoring != null)
            {
                currentManhole.TrenchShoring.SwitchQuantityPDForD11(currentManhole, isPDF);
            }

            if (currentManhole.SoilRemoval != null)
            {
                currentManhole.SoilRemoval.SwitchQuantityPDForD11(currentManhole, isPDF);
            }

            foreach (VolumenObjektSewer object3D in currentManhole.VerfuellObjekte)
            {
                foreach (VolumeCalcObjects vObj in object3D.CalcVolumes)
                {
                    // Backfill volumes without an OZ are skipped together with their extra
                    // objects; extra objects are refilled with fillValues before being routed.
                    if (vObj.MainQuantity.D11valueRow.position.OZ != "")
                    {
                        vObj.MainQuantity.SwitchQuantityPDForD11(currentManhole, isPDF);
                        if (vObj.numericExtraObjects != null)
                        {
                            foreach (QuantityContainer cont in vObj.numericExtraObjects)
                            {
                                cont.fillValues();
                                cont.SwitchQuantityPDForD11(currentManhole, isPDF);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fügt die numerischen Zusatzmengen des Objekts dem Ausdruck hinzu.
        /// </summary>
        /// <param name="kO"></param>
        public void AddManholeFormulas(weldelinObjekt kO, bool isPDF)
        {
            string ozType = "momentanOZNoChange";
            if (kO is GarvotorHausanschluss)
            {
                ozType += "Conn";
            }
            else if (kO is GarvotorSchacht)
            {
                ozType += "Man";
            }

            foreach (QuantityContainer cont in kO.NumericQuantities)
            {
                // Only manholes copy their private flag onto each numeric container; for pipes and
                // connectors the containers keep their own flag.
                GarvotorSchacht locSchacht = kO as GarvotorSchacht;
                if (locSchacht != null)
                    cont.IsPrivate = locSchacht.isPrivate;
                cont.SwitchQuantityPDForD11(kO, isPDF);
            }
        }

        /// <summary>
        /// Schacht bauteile für den print hinzufügen.
        /// feste OZ.
        /// 
        /// 
        /// </summary>
        /// <param name="locManhole"></param>
        public void AddDrainFormulasAndPartsToD11(GarvotorSchacht locManhole, bool isPDF)
        {
            // Fiktiv manholes have no parts or extra positions.
            if (locManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv) return;

            foreach (GARVOTOR_Schachtbauteilzaehler par in locManhole.getPartList())
            {
                // Each part is taken only if take-off is enabled for its OZ in the manhole parts
                // group and the manhole's cost bearer.
                if (Get().IsQuantityTakeOff(par.oz, QtoTypes.Schachtbauteile, locManhole.KostentraegerID))
                {
                    QuantityContainer cont = new QuantityContainer(par.oz, solvino.Einheiten.Einheit.Stck, locManhole.ToString() + "_" + par.partName,
                        QtoTypes.Schachtbauteile, locManhole.cLink);
                    cont.IsPrivate = locManhole.isPrivate;
                    // Parts counted in metres yield count times height, e.g. 3 parts of height 0.5
                    // give 1.5; other units yield the count alone.
                    if (par.unit == solvino.Einheiten.Einheit.m)
                    {
                        cont.AddSingleQuantity("Gesamteinbaulänge", par.summe * par.height);
                    }
                    else
                    {
                        cont.AddSingleQuantity("Anzahl " + par.partName, par.summe);
                    }
                    cont.SwitchQuantityPDForD11(locManhole, isPDF);
                }
            }
            if (locManhole.MepContainer != null)
            {
                foreach (manholeExtraPosition mep in locManhole.MepContainer.posList)
                {
                    // manholeExtraPosition is per definition not a meter tool !
                    if (mep.isExport)
                    {
                        // Flagged extra positions are exported without a take-off check and carry
                        // their own unit, description and formula.
                        QuantityContainer cont = new QuantityContainer(mep.OZ, mep.Unit, mep.Description + "_" + locManhole.ToString(), QtoTypes.ExtraManhole, locManhole.cLink);
                        cont.SetFormulas(mep.Description, mep.Formula);
                        cont.SwitchQuantityPDForD11(locManhole, isPDF);
                    }
                }
            }
        }

        /// <summary>
        /// Schachtnummer dürfen nicht doppelt vorkommen....
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public bool testDrainNumber(string number, bool isSilent = false)
        {
            // A number already in dictManholes is rejected; isSilent suppresses the dialog but not
            // the false result.
            if (dictManholes.ContainsKey(number))
            {
                if (!isSilent)
                {
                    DialogResult dResult = garvotorMessageBox.ShowMessage("Im Modell existiert bereits ein Schacht mit der Nummer : " + number + "\n Schacht kann nicht erstellt werden !");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Schacht in das Modell schreiben, Schachtnummer wird dabei getestet !
        /// </summary>
        /// <param name="locDrain"></param>
        public bool AddManhole(GarvotorSchacht locDrain, bool CreateAlso3D = true)
        {
            // The test precedes Dictionary.Add, which would throw on a duplicate number; after
            // adding, the optional 3D symbol, GUID and text block are created and a backup is
            // saved.
            if (!testDrainNumber(locDrain.Nummer))
            {
                return false;
            }
            dictManholes.Add(locDrain.Nummer, locDrain);
            if (CreateAlso3D)
            {
                locDrain.CreateSymbolic3D();
            }

            locDrain.CreateGuid();
            locDrain.SetTextBlock();
            int i = dictManholes.Count;
            SaveCurrentBackup();

            return true;
        }


        /// <summary>
        /// Schachtnamen in der Datenhaltung ändern
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="locDrain"></param>
        public void ChangeManholeName(string oldName, GarvotorSchacht locDrain)
        {
            // locDrain.Nummer must already hold the new number, and no duplicate test is made, so
            // the caller must ensure it is free, since Dictionary.Add throws on an existing key.
            WeldeLin.Get().dictManholes.Remove(oldName);
            WeldeLin.Get().dictManholes.Add(locDrain.Nummer, locDrain);
        }

        /// <summary>
        /// Haltungsnamen in der Datenhaltung ändern
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="locPipe"></param>
        public bool changePipeName(string oldName, GarvotorHaltung locPipe)
        {
            // locPipe.Nummer already carries the new name, and the test passes when no other pipe
            // holds it; the old key is then removed, crossings are pointed at the new number and
            // the pipe is re-added under it.
            if (TestPipeName(locPipe, false))
            {
                bool b = dictPipes.Remove(oldName);
                foreach (GarvotorQuerung lq in locPipe.ListeQuerungen)
                {
                    lq.Haltung = locPipe.Nummer;
                }

                dictPipes.Add(locPipe.Nummer, locPipe);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Testet den namen in dictionary
        /// </summary>
        /// <param name="currentPipe"></param>
        /// <returns></returns>
        public bool TestPipeNameAndRename(GarvotorHaltung currentPipe)
        {
            // On a conflict the pipe gets a type-based postfix and false is returned; the new name
            // is not tested again here.
            if (!TestPipeName(currentPipe, false))
            {

                currentPipe.SetNamePostfixByType(currentPipe.Nummer);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Testet den namen in dictionary
        /// </summary>
        /// <param name="sewerToTest"></param>
        /// <returns></returns>
        public bool TestPipeName(GarvotorHaltung sewerToTest, bool addErrorList)
        {
            // Passes when the number is free or held by this same pipe, so re-testing a registered
            // pipe succeeds.
            if (dictPipes.ContainsKey(sewerToTest.Nummer))
            {
                if (dictPipes[sewerToTest.Nummer].Equals(sewerToTest))
                {
                    return true;
                }
                else
                {
                    ShowMssgExistingSewer(sewerToTest.Nummer, addErrorList);
                    return false;
                }
            }
            return true;
        }

        private void ShowMssgExistingSewer(string name, bool addErrorList)
        {
            // addErrorList chooses between a modal dialog and an entry in the global error list.
            string mssg = "Die haltung : " + name + " existiert bereits !";
            if (!addErrorList)
            {
                DialogResult dResult = garvotorMessageBox.ShowMessage(mssg + "\n Die Haltung muss umbenannt werden !");
            }
            else
            {
                GARVOTOR_errorList._Instance.addError(mssg + "\n Die Haltung muss umbenannt werden !");
            }

        }

        /// <summary>
        /// Testet den namen in dictionary und zeigt diesen nicht an
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool TestPipeName(string name, bool addErrorList, bool isSilent)
        {
            // Unlike the object overload, any existing entry fails, including the pipe being
            // tested.
            if (dictPipes.ContainsKey(name))
            {
                if (isSilent)
                    return false;

                ShowMssgExistingSewer(name, addErrorList);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Testen und in die Liste hinzufügen:
        /// </summary>
        /// <param name="locPipe"></param>
        public bool testAndAddPipeToDict(GarvotorHaltung locPipe, bool addErrorList)
        {
            // The pipe is added under its number only after the name test passes.
            if (!TestPipeName(locPipe, addErrorList))
            {
                return false;
            }
            dictPipes.Add(locPipe.Nummer, locPipe);
            return true;
        }

        /// <summary>
        /// Methode ist als vereinfachung gedacht, leider kann diese noch nicht auf allen
        /// Funktionen angepasst werden.
        /// </summary>
        /// <param name="locPipe"></param>
        public bool addPipe(GarvotorHaltung locPipe)
        {
            // Name conflicts are shown as dialogs, not collected in the error list.
            return AddAndRefreshSewerSection(locPipe, false);
        }

        /// <summary>
        /// Vereinheitlicht das Hinzufügen einer haltungsgrafik. dabei wird die Graphik erstellt, in die Datenhaltung
        /// eingesetzt, und die REB Kurve erstellt.
        /// </summary>
        /// <param name="locPipe"></param>

        public bool AddAndRefreshSewerSection(GarvotorHaltung locPipe, bool addErrorList)
        {
            // A name conflict stops before any geometry is built; otherwise the pipe is
            // registered, its geometry, middle axis and 3D pipe are built, a GUID is assigned and
            // a backup is saved.
            if (!testAndAddPipeToDict(locPipe, addErrorList))
            {
                return false;
            }

            bool b = locPipe.CreatePipeGeom();
            locPipe.middleAxis = locPipe.GetNewMiddleAxis();
            locPipe.CreateREB_Pipe3D(null);
            locPipe.CreateGuid();
            SaveCurrentBackup();
            return true;
        }

        public bool createGMobjectsByCut()
        {
            // A GM object is created from each cut's 3D polyline; the first exception ends the
            // loop with false, leaving objects already created for earlier cuts in place, and an
            // empty list returns true.
            foreach (GARVOTOR_Aufbruch cut in listeAufbrueche)
            {
                try
                {
                    garvotor_interface_gmObjectBase ifGM = InterfaceModuleGM._Instance.IF_CreateObjektByPolyline3D(cut._Line);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fügt einen Aushub in die Liste ein um später die
        /// daraus resultierende Fläche mittels VBSCript zu erstellen
        /// </summary>
        /// <param name="cut"></param>
        public void addCut(GARVOTOR_Aufbruch cut)
        {
            // Cuts are appended without a duplicate check, and the list order decides which cut
            // counts as last in delCut.
            listeAufbrueche.Add(cut);
        }

        /// <summary>
        /// Gibt die nächste verwendbare OZ zur Positionserstellung zurück.
        /// z.b. Anzahl Schachtbauteile
        /// </summary>
        /// <returns></returns>
        public int getNextPartID()
        {
            int test;
            int ret = 0;
            // AcceptChanges removes rows marked deleted, whose fields would otherwise throw on
            // read.
            dtSchachtbauteile.AcceptChanges();
            foreach (DataRow row in dtSchachtbauteile.Rows)
            {
                // An unparsable OZ leaves test at 0 and, like negative numbers, never raises the
                // maximum; OZ 3, 7 and x give 8, an empty table gives 1.
                bool succ = int.TryParse(row["OZ"].ToString(), out test);
                if (test > ret)
                {
                    ret = test;
                }
            }
            ret++;
            return ret;
        }

        /// <summary>
        /// Gibt die nächste verwendbare OZ zur Positionserstellung zurück.
        /// z.b. Anschüttung
        /// </summary>
        /// <returns></returns>
        private string getNewCutID()
        {
            int retval = 0;
            int locInt = 0;

            // The same rule applies to cut numbers: 2, 5 and A give 6, and no numeric cut gives 1.
            foreach (GARVOTOR_Aufbruch cut in listeAufbrueche)
            {
                if (int.TryParse(cut.Nummer, out locInt))
                {
                    if (locInt > retval)
                        retval = locInt;
                }
            }
            retval++;
            return retval.ToString();
        }

        /// <summary>
        /// Löscht einen Aushub
        /// </summary>
        /// <param name="cut"></param>
        public bool delCut(GARVOTOR_Aufbruch cut)
        {
            bool bret = false;
            string id = cut.Nummer;
            // Cuts are matched by reference, not by number.
            for (int i = 0; i < this.listeAufbrueche.Count; i++)
            {
                if (listeAufbrueche[i] == cut)
                {
                    // Removing the last cut in the list also clears the trench bottom polyline.
                    if (i == this.listeAufbrueche.Count - 1)
                    {
                        this.grabensohle.PL.Clear();
                    }

                    cut.IF_RemoveAllChildObjects();
                    this.listeAufbrueche.RemoveAt(i);
                    bret = true;
                    break;
                }
            }
            // The grid refresh and the cutID reset run even when the cut was not found; every
            // manhole referencing the cut's number is released.
            refreshCutCtrl();
            foreach (GarvotorSchacht man in dictManholes.Values)
            {
                if (man.cutID == id)
                {
                    man.cutID = "";
                }
            }

            return bret;
        }

        public void delAllCuts()
        {
            // Child objects of every cut are removed before the list is cleared, then the grid is
            // refreshed and each manhole's cutID reset.
            foreach (GARVOTOR_Aufbruch cut in listeAufbrueche)
            {
                cut.IF_RemoveAllChildObjects();
            }

            this.listeAufbrueche.Clear();
            refreshCutCtrl();
            foreach (GarvotorSchacht man in dictManholes.Values)
            {
                man.cutID = "";
            }
        }

        public void refreshCutCtrl()
        {
            braleVex.weldelinModule.Functions.userControls.cutMainGrid._Instance.refreshDataSource();
        }

        /// <summary>
        /// Letzte/n Haltung/Schacht löschen, Methode wird von XML benötigt
        /// </summary>
        /// <returns></returns>
        public GarvotorSchacht delLastPipeWithManhole()
        {
            // The pipe taken is the last one enumerated from dictPipes.Values; its end manhole is
            // deleted with it and its start manhole returned, or null when a deletion throws.
            GarvotorHaltung locPipe = dictPipes.Values.Last();
            GarvotorSchacht i = locPipe.Manhole1;
            string manID = locPipe.Manhole2.Nummer;
            try
            {
                DeletePipe(locPipe, true);
                bool succ = DeleteManhole(locPipe.Manhole2);

            }
            catch
            {
                return null;
            }
            return i;
        }

        /// <summary>
        /// Haltungsfilterlisten Refresh...
        /// </summary>
        public void RefreshPipeSources()
        {
            // Both the section grid and the double pit grid are rebound.
            braleVex.weldelinModule.Functions.userControls.sectionsMainGrid._Instance.refreshDataSource();
            braleVex.weldelinModule.Functions.userControls.doublePitMainGrid._Instance.refreshDataSource();
        }

        /// <summary>
        /// checkt, ober eine haltung in profiltechnik eingehägt ist.
        /// 08.11.2022: in single manhole pit, it is necessary to split the merge pipe,
        /// thatswhy, asking of removing of the profile is forbidden here.
        /// </summary>
        /// <param name="locPipe"></param>
        /// <returns></returns>
        public bool IsPipeInSection(GarvotorHaltung locPipe, bool askUserAndRefreshSource, out bool isDeleted, bool isDividing = false)
        {
            // isDeleted reports whether an enclosing section was removed.
            isDeleted = false;
            ISL_SectionProfile locSec = GARVOTOR_SectionList._Instance.isPipeInAnySection(locPipe);
            if (locSec != null)
            {
                if (askUserAndRefreshSource)
                {
                    string language = "löschen";

                    // isDividing only changes the verb shown in the dialog.
                    if (isDividing)
                    {
                        language = "teilen";
                    }

                    DialogResult dialogR = garvotorMessageBox.ShowMessage(String.Format("Die Haltung {1} ist in einem Profil eingehängt. Das Profil sollte vor dem {0} der Haltung geöffnet werden, um die resultierenden Haltungen wieder als Profil zu generieren ! \n Fortfahren ?", language, locPipe));
                    // Declining is the only case that returns false; otherwise, even when the pipe
                    // is in no section, true is returned.
                    if (dialogR == DialogResult.No)
                    {
                        return false;
                    }
                }
                // The section is deleted whether or not the user was asked; the grid is refreshed
                // only when asking.
                isDeleted = GARVOTOR_SectionList._Instance.delSection(locSec);
                if (askUserAndRefreshSource)
                {
                    braleVex.weldelinModule.Functions.userControls.sectionsMainGrid._Instance.refreshDataSource();
                }
            }
            return true;
        }
    }
}
/** @} */ // end of WeldeLin
