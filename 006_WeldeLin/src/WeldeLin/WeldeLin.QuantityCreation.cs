/*
 * Runs the quantity calculation for the sewer project and keeps the part lists it depends on. The
 * progress-wrapped entry calls the main calculation, which checks the data with message boxes,
 * resets counters, print lists and 3D quantity objects, and then calculates quantities. It does
 * this for the filtered new pipes with their manholes, for pipeless finalized manholes and for
 * connectors, collecting print entries and DA11 export objects before it draws the net. Other
 * helpers total the surface cuts, look up units and colours of positions in the
 * Leistungsverzeichnis, count pipe pieces in rohrStueckListe, and rebuild the manhole part list
 * and the just-in-time list. Most methods share the singleton error list, which the calculation
 * clears at its start and again before it returns on most paths.
 */
using DevExpress.XtraEditors;
using WeldeLin.toolClasses;
using ixderen;
using callator;
using solvino;
using static solvino.Einheiten;
using lorlaZa;
using sytaTec;
using braleVex;
using veltaNia;
using fennoNor;
using ObreDex;
using fenreNo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    /// <summary>
    /// This class represents the sewer core.
    /// </summary>
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Calculates all quantities while a progress bar is shown.
        /// </summary>
        /// <param name="isPDF"></param>
        /// <returns></returns>
        public bool CreateAllQuantitiesWithProgress(bool isPDF, bool silentMode = false)
        {
            // Stays true unless the calculation returns false; the catch path returns false
            // directly.
            bool isOk = true;
            // The bar is started before the calculation, and both the normal path and the
            // exception path stop it.
            Get().GC.StartProgressBar(Get().GetLocString(Constants.key_ProgressBar_Title_DrawingQuantity), null, null);

            try
            {
                // Any exception from the calculation, including one from its dialogs, is caught
                // below: its message is shown and false is returned, so the caller only sees a
                // bool.
                isOk = CreateAllQuantities(isPDF, silentMode);
            }
            catch (Exception ex)
            {
                // The bar is stopped before the error box opens, so the exception path does not
                // leave it running.
                Get().GC.StopProgressBar();
                DialogResult res = garvotorMessageBox.ShowMessage(ex.Message, Get().GetLocString(Constants.key_Error), null);
                return false;
            }
            Get().GC.StopProgressBar();

            return isOk;
        }

        #region public methods

        /// <summary>
        /// Output amount report.
        /// </summary>
        /// <returns></returns>
        private bool CreateAllQuantities(bool isPDF, bool silentMode = false)
        {
            // Errors from earlier runs are dropped first, so every message collected from here on
            // belongs to this run.
            GARVOTOR_errorList._Instance.clearErrors();

            // Formulas are set up with the current Precision before any object is calculated.
            FormulaCollection.IniFormulas(Precision);

            int NR_Haltungen = 0;

            // Adds up the print entries of pipes, connectors and manholes. Outside PDF mode the
            // DA11 list count replaces it near the end, and a zero value reports missing
            // positions.
            int xx = 0;

            // Each of the checks below can end the run with false before any list or counter is
            // reset, so a run that is turned down leaves the earlier quantities untouched.
            if (!clsNavigationToolPipe.HasExportData())
            {
                DialogResult res1 = garvotorMessageBox.ShowMessage("Die Positions- und Bohrtabelle sind fehlerhaft und können dazu führen, dass die Mengenberechnung wiederholt ausgeführt werden muss.", "Fehler", null);
                return false;
            }

            // Asked only when positions are meant to sit on objects, printing all quantities is
            // off and no such position exists; answering No ends the run.
            if (!printAllQuantitys && isPositionAtObjects && !hasPosAtOobject())
            {
                if (garvotorMessageBox.ShowMessage("Es gibt keine Positionen mit Objektbezug. " + System.Environment.NewLine + "Soll die Berechnung trotzdem gestartet werden?", null) == DialogResult.No) return false;
            }

            // The manhole test gets silentMode, and a failing test ends the run.
            if (!manholeTestTool.testAllManholes(silentMode)) return false;

            if (dictPipes.Values.Count == 0)
            {
                DialogResult resdialog = garvotorMessageBox.ShowMessage("Im aktuellen Kanalprojektabschnitt befinden sich keine Haltungen!", "Fehler", null);
                return false;
            }

            // Extra areas (Zulage) without the horizontal cut option only raise a question;
            // answering Yes goes on.
            if (hasZulage() && (!IsHorizontalCut))
            {
                if (garvotorMessageBox.ShowMessage("Die Kanalhaltungen erfordern Zulageflächen." + System.Environment.NewLine + "Für den nicht orthogonalen Schnitt sollte die Option Horizontaler Schnitt aktiviert werden." + System.Environment.NewLine + "Soll die Berechnung trotzdem gestartet werden?", null) == DialogResult.No) return false;
            }

            if (!TestZulage())
            {
                if (garvotorMessageBox.ShowMessage(Get().GetLocString(Constants.key_hasZulageAndOrdinates) + System.Environment.NewLine + "Soll die Berechnung trotzdem gestartet werden?", null) == DialogResult.No) return false;
            }

            // Applies only when positions are not bound to objects, manhole pits are used and
            // excavation is not taken like the pipe's. An empty manhole soil table then asks
            // whether to continue.
            if (!isPositionAtObjects && isManholePit && !optIsAushubWieHaltung)
            {
                if (dtSoilPositionsManhole.Rows.Count == 0)
                {
                    if (garvotorMessageBox.ShowMessage(Get().GetLocString(Constants.key_NoSoilPositionsInManholeCut) + System.Environment.NewLine + Get().GetLocString(Constants.key_UseExampleProjectFor_ManholePit_oderOz40101010) + System.Environment.NewLine + Get().GetLocString(Constants.key_DoyouWantToContinue), Get().GetLocString(Constants.key_Warning), new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage, null) == DialogResult.No) return false;
                }
            }

            // With EN shoring, verbauAbTiefe is forced to 1.4 for this run; otherwise the stored
            // value is kept.
            if (isShoringEN) verbauAbTiefe = 1.4;

            singleManholes.Clear();   // damit Liste wieder sauber beginnt
            int counterSingleManholes = 0;
            globalPrintContainer.Clear();           // Liste wird hier geleert, damit sie gleich befüllt werden kann

            // Fitting counters are set back to zero so that a repeated run does not add to the old
            // sums.
            foreach (garvotorFormstueckZaehler fst in formStueckListe.Values)
            {
                fst.summe = 0;
            }

            // For each manhole the KT id is checked, pipeless finalized manholes are collected,
            // and the old 3D quantity objects are dropped.
            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                testOrResetKTID(s);

                // A manhole without pipes is kept for its own calculation only under the finalized
                // filter and when it is really finalized; other pipeless manholes get no
                // quantities here.
                if ((s.ConnectedPipeList.Count == 0) && (ObjectFilterType == ObjectFilterTypes.finalized))
                {
                    if (s.IsFinalizedReal)
                    {
                        counterSingleManholes += 1;
                        singleManholes.Add(s);
                    }
                }

                s.Clear3DQuantityObjects();
            }

            // nur wenn es einzelnstehende Schächte ohne Leitungen gibt
            if (counterSingleManholes > 0)
            {
                // Adds only a header line with the count; the manholes themselves are not listed
                // in this step.
                GARVOTOR_errorList._Instance.addError("Folgende " + counterSingleManholes + " Kanalschächte ohne Leitungsbezug werden nicht berücksichtigt:");
            }

            foreach (GarvotorHaltung h in dictPipes.Values)
            {
                testOrResetKTID(h);

                h.clear3DQuantityObjects();
            }
            // For connectors, the print list and end manhole quantities are reset. addFormStuecke
            // then counts their fittings into formStueckListe, which the fitting table step below
            // reads.
            foreach (GarvotorHausanschluss h in dictConnectors.Values)
            {
                // Braucht die Schweizer DBA für div. Einmessungszwecke, die richtigen Vermessungstiefen
                h.testPitStations(false);

                h.clear3DQuantityObjects();

                testOrResetKTID(h);

                h.printList.Clear();

                if (h.endManhole != null)
                {
                    h.endManhole.ClearQuantities();
                }
                addFormStuecke(h, true);
            }

            #region OZ´s auf Gültigkeit prüfen und benutztes Gewicht bestimmen.
            // All three job columns of every position row are checked, including empty ones, and
            // this sets the weight that is used.
            foreach (DataRow row in dtPositions.Rows)
            {
                testAndSetWeigthByOZ(row[Constants.jobObjectColumn].ToString());
                testAndSetWeigthByOZ(row[Constants.jobColumn].ToString());
                testAndSetWeigthByOZ(row[Constants.jobPositionColumn].ToString());
            }
            #endregion OZ´s auf Gültigkeit prüfen

            #region Formstücke in eigene Positionsliste einfügen
            bool hasAnyFSorRS = false;
            bool hasMissingData = false;

            // The assignment dialog opens only when a fitting or reducer list has entries, some
            // data is missing and the run is not silent; its result is not checked.
            if (formStueckListe.Count > 0)
            {
                hasAnyFSorRS = true;
                fillFormstueckTableByFormStueck();
                if (hasFormstueckDictMissingData()) hasMissingData = true;
            }
            if (redStueckListe.Count > 0)
            {
                hasAnyFSorRS = true;
                fillFormstueckTableByRedStueck();
                if (hasRedStueckMissingdata()) hasMissingData = true;
            }

            if (hasAnyFSorRS)
            {
                if (hasMissingData && !silentMode)
                {
                    frmAddOzToFormDevEx frmFormToOZ = new frmAddOzToFormDevEx(dtFormstuecke, "Formstücke und Reduzierungen zuweisen", true);
                    DialogResult dr = frmFormToOZ.ShowDialog();
                }
            }
            #endregion Formstücke in eigene Positionsliste einfügen

            #region OZ für Schachtbauteile finden

            // The part list is cleared, and each manhole is reset and given the pipe whose
            // calculation carries its quantities.
            this.bauteiStueckListe.Clear();

            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                s.ClearQuantities();
                s.QuantityCalculatedAtPipeLink = s.GetCalculationPipe();
            }

            foreach (GarvotorHaltung h in dictPipes.Values)
            {
                // Vorsichtshalber Printlist löschen, nicht dass es zu Doppelanhängungen kommt, da es auch die Möglichkeit gibt, die Mengenberechnung zu wiederholen
                h.printList.Clear();
            }
            // The manhole-as-meter tool is set up only when such a position exists.
            if (clsManholeAsMeterTool.hasManholeAsmeterOZ()) clsManholeAsMeterTool.iniData();

            ((caltaBex.ModuleBase)baseModuleInterface._Instance).graphicConnection.StartProgressBar(Get().GetLocString(Constants.key_ProgressBar_Title_Quantity), null, null);

            // Only in interactive runs with the pool cover type can missing dynamic positions open
            // the soil material dialog over dtTempPositions.
            bool hasFirstFindPositionBySoil = false;

            if (!silentMode)
            {
                if (ummantelungsTyp == coverType.pool)
                {
                    hasFirstFindPositionBySoil = testMissingDynOZ(Get().GetLocString(Constants.key_Layernametoppingagain));
                }
                if (hasFirstFindPositionBySoil)
                {
                    fillTempPosTable();
                    frmAddOzToFormDevEx frmFormToOZ = new frmAddOzToFormDevEx(dtTempPositions, Get().GetLocString(Constants.key_SoilmaterialGrp), false);
                    DialogResult dr = frmFormToOZ.ShowDialog();
                }
            }

            // Layers are prepared and cut IDs reset for every manhole before any pipe is
            // calculated.
            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                s.prepareLayers();
            }
            resetAllManholesCutID();
            #endregion OZ für Schachtbauteile finden

            #region haltungen
            // Trench station lists of all filtered pipes are filled first, because the manhole cut
            // polylines are created from them next, before any pipe quantity.
            foreach (GarvotorHaltung h in clsNavigationToolPipe.FilterListPipe)
            {
                h.FillTrenchStationList();
            }
            Get().createAllManholeCutPolylines();                   //2020-07-08 vor die Hausanschlüsse und Haltungen verlagert

            // Only new pipes are calculated; DoEvents lets the window update between pipes.
            foreach (GarvotorHaltung h in clsNavigationToolPipe.FilterListPipe)
            {
                if (!h.IsExisting)
                {
                    Application.DoEvents();

                    h.CalcAllQuantities(true);

                    //DA11-Export
                    exportD11._Instance.AddSewerObject(string.Format("Kanal-Haltung {0}", h), h.cLink);

                    AddPipeQuatitiesToList(h, isPDF);

                    // Counts the crossings of each calculated pipe into NR_Haltungen.
                    foreach (GarvotorQuerung iqu in h.ListeQuerungen)
                    {
                        NR_Haltungen++;
                    }

                    // Adds the pipe's print entries and the counts returned for both end manholes.
                    xx += h.PrintContainer.SortedListToPrint.Count;
                    xx += AddManholeQuatitiesToList(h, h.Manhole1, isPDF);
                    xx += AddManholeQuatitiesToList(h, h.Manhole2, isPDF);
                }
            }

            // Eigene Berechnung für die leitungslosen Schächte.
            if (singleManholes.Count > 0)
            {
                // Pipeless manholes get a pit shape from zero values at the bottom and are added
                // with no pipe.
                foreach (GarvotorSchacht sin in singleManholes)
                {
                    sin.calcPitShape(0, 0, pitShapeTye.bottom);
                    xx += AddManholeQuatitiesToList(null, sin, isPDF);
                }
            }
            #endregion haltungen

            #region Hausanschlüsse

            bool OzForEndmanholeFinalization = hasAnyConnectorOZ(Kot.HASCONN_ENDFINALSCHACHT);
            bool OzForEndmanholeDepth = hasAnyConnectorOZ(Kot.HASCONN_ENDSCHACHTTIEFE);

            // Unlike pipes, every filtered connector is calculated here, with no check for
            // existing ones, and the count of its end manhole is added too.
            foreach (GarvotorHausanschluss h in clsNavigationToolPipe.FilterListConn)
            {
                Application.DoEvents();
                GarvotorHausanschluss.haTypeList hausanschlussvertical = h.anschlussType;

                h.CalculateQuantities();

                AddConnectorQuatitiesToList(h, exportD11Option.all, isPDF);

                //DA11-Export
                exportD11._Instance.AddSewerObject(string.Format("Kanal-Haltung {0}", h), h.cLink);

                xx += h.PrintContainer.SortedListToPrint.Count;
                xx += AddManholeQuatitiesToList(h, h.endManhole, isPDF);
            }
            #endregion Hausanschlüsse

            double maxvorher = -1;
            double aktTiefe = maxDepthLV_Conn();
            double forMax = 0;
            foreach (GarvotorHausanschluss h in dictConnectors.Values)
            {
                if (h.HasOwnPit)
                {
                    forMax = h.PipeAxis3D.getMaxDepth();
                    if (forMax > maxvorher) { maxvorher = forMax; }
                }
            }

            ((caltaBex.ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressBar();

            // Fehlerausgabe nach der Berechnung.
            if (!silentMode)
            {
                // In interactive runs the DA11 error display can end the run; the errors are then
                // cleared and the net is not drawn.
                if (!exportD11._Instance.displayErrors(Get().GetLocString(Constants.key_Title_DrawingQuantity), "", true, true, false, true))
                {
                    GARVOTOR_errorList._Instance.clearErrors();
                    return false;
                }
            }

            GARVOTOR_errorList._Instance.clearErrors();

            // The net is drawn in both silent and interactive runs once the error check has
            // passed.
            DrawNet();

            if (!silentMode)
            {
                // Outside PDF mode a non-empty part list gets its positions looked up and written
                // to each counter.
                if (!isPDF)
                {
                    if (bauteiStueckListe.Count > 0)
                    {
                        bool hasAnyOZ = false;
                        findManholePartOZ(ref hasAnyOZ);
                    }
                }

                if (!isPDF)
                {
                    // Outside PDF mode the zero test below checks DA11 export entries instead of
                    // print entries.
                    xx = exportD11._Instance.ListD11.Count;
                }

                // Example: if no object matched any position, xx stays 0. The run then shows
                // either the collected errors or the missing positions message, and returns false.
                if (xx == 0)
                {
                    ((caltaBex.ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressBar();
                    if (!isPDF)
                    {
                        if (GARVOTOR_errorList._Instance.hasMessages)
                        {

                            bool displayErrorResult = exportD11._Instance.displayErrors(Get().GetLocString(Constants.key_Title_DrawingQuantity), "", true, false, false, false);
                            return false;
                        }
                    }
                    DialogResult result1 = garvotorMessageBox.ShowMessage(Get().GetLocString(Constants.key_Title_DrawingQuantity) + System.Environment.NewLine + System.Environment.NewLine + Get().GetLocString(Constants.key_key_Missing_Position_EntriesInTables) + System.Environment.NewLine + Get().GetLocString(Constants.key_New_Project_Reload_Example_Project_TemplatePosition) + System.Environment.NewLine + Get().GetLocString(Constants.key_New_Quantifie_Reload), Get().GetLocString(Constants.key_Title_Info), IconTypes.Information, null);
                    // Bei Cancel nicht abbrechen, diese Meldung soll immer nur kommen, wenn es keine Positionen gibt
                    return false;
                }

                // Sum errors are added after the last clear, so they stay in the error list when
                // the method returns true.
                if (sumErrorList.Count > 0)
                {
                    foreach (garvotor_SumError sme in sumErrorList.Values)
                    {
                        GARVOTOR_errorList._Instance.addError(sme.part + ": " + sme.message, sme.typ);
                    }
                }
            }
            ((caltaBex.ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressBar();
            return true;
        }

        public GARVOTOR_Aufbruch CreateSurfaceCut(out double cutArea, out double cutLength, out string messgText, out entwTypeList verfahren)
        {
            cutArea = 0;
            cutLength = 0;
            // Mitteilungstext vorbesetzen
            messgText = Get().GetLocString(Constants.key_Msg_Surface_Calc);
            int lowestzone = 0;
            int istzone = 0;

            // Mischwasser is returned unless a cut of the highest zone sets another method below.
            verfahren = entwTypeList.Mischwasser;
            GARVOTOR_Aufbruch trenngrab = null;

            // First pass: finds the highest zone number among cuts with zone text. Text that does
            // not parse gives 0 through TryParse and so never raises the maximum.
            foreach (GARVOTOR_Aufbruch aufbruch in this.listeAufbrueche)
            {
                if (aufbruch._AZ != "")
                {
                    bool res = Int32.TryParse(aufbruch._AZ, out istzone);
                    lowestzone = Math.Max(lowestzone, istzone);
                }
            }

            // Second pass: totals the area and cut length of cuts without zone text. The returned
            // cut is the last of these, or null if there is none.
            foreach (GARVOTOR_Aufbruch item in this.listeAufbrueche)
            {
                if (item._AZ == "")
                {
                    cutArea += item.Aufbruchflaeche;
                    cutLength += item.AufbruchSchnittlange;
                    trenngrab = item;
                }
            }
            // Cuts whose zone text equals the highest number are subtracted. Example: unzoned
            // areas 10 and 5 with cuts in zones 1 and 3 of areas 2 and 4 give zone 3 and 15 - 4 =
            // 11.
            if (lowestzone > 0)
            {
                messgText = Get().GetLocString(Constants.key_Msg_Surface_Calc2) + lowestzone.ToString();
                foreach (GARVOTOR_Aufbruch item in this.listeAufbrueche)
                {
                    // The match is on text, so zone text is compared with the number's ToString
                    // form.
                    if (item._AZ == lowestzone.ToString())
                    {
                        cutArea -= item.Aufbruchflaeche;
                        cutLength -= item.AufbruchSchnittlange;
                        verfahren = item.Verfahren; // Richtigen Verfahren in Positionsharmonisierung ansetzen
                    }
                }
            }
            return trenngrab;
        }

        /// <summary>
        /// Sucht die OZ für alle Schachtbauteile der Stückliste.
        /// </summary>
        /// <param name="hasAnyOZ"></param>
        public void findManholePartOZ(ref bool hasAnyOZ)
        {
            string OZ = "";

            // An empty lookup leaves the counter's OZ and hasAnyOZ as they were; hasAnyOZ is only
            // ever set to true here, so the caller's starting value counts.
            foreach (GARVOTOR_Schachtbauteilzaehler sbz in this.bauteiStueckListe.Values)
            {
                OZ = getBauteilOZ(sbz.partName, sbz.typ);
                if (OZ != "")
                {
                    hasAnyOZ = true;
                    sbz.oz = OZ;
                }
            }
        }


        /// <summary>
        /// Liefert die Einheit der Position.
        /// </summary>
        /// <param name="OZ"></param>
        /// <returns></returns>
        public solvino.Einheiten.Einheit GetUnitFromLV(string OZ, Einheit defaultUnit = Einheit.m)
        {
            // The short text is thrown away and no mass type is passed, so only the unit is of use
            // to the caller.
            string dump = "";
            return (this.getUnitFromLV(OZ, "", out dump, defaultUnit));
        }

        public Einheit getUnitFromLV(string OZ, string massTyp /*nur DownPipe*/, out string shorttext, Einheit defaultUnit = Einheit.m)
        {
            // A null or blank OZ returns the default unit with empty short text and does no
            // lookup.
            if (string.IsNullOrWhiteSpace(OZ))
            {
                shorttext = "";
                return defaultUnit;
            }

            Einheit einheit = Einheit.keine;
            PositionStufe stufe = Leistungsverzeichnis.Instance.GetStufe(OZ);

            // When the position is found, its weight is checked and its unit and short text are
            // used. Otherwise the default unit and the mass type serve as the short text.
            if (stufe != null)
            {
                this.testAndSetWeigthByPosition(ref stufe);
                einheit = stufe.Einheit._GARVOTOR_Einheit;
                shorttext = stufe.Kurztext;
            }
            else
            {
                einheit = defaultUnit;
                shorttext = massTyp;
            }

            return einheit;
        }

        /// <summary>
        /// Liefert die Farbe zur Position, falls sie eine StyleLink-Fläche ist.
        /// </summary>
        /// <param name="OZ"></param>
        /// <returns></returns>
        public System.Drawing.Color GetColorByOZ(string OZ)
        {
            // Black is returned when the position is not found.
            System.Drawing.Color color = System.Drawing.Color.Black;

            PositionStufe stufe = Leistungsverzeichnis.Instance.GetStufe(OZ);
            if (stufe != null)
            {
                bool hasStyle = false;
                GARVOTORStyle style = stufe.StyleLink.GetStyle();
                // The fill colour of a surface style wins; any other style, or no style, falls
                // back to the position's own colour.
                if (style != null)
                {
                    if (style is GARVOTORStyleSurface)
                    {
                        color = ((GARVOTORStyleSurface)style).Flaechenfarbe;
                        hasStyle = true;
                    }
                }

                if (!hasStyle)
                {
                    color = stufe.Color;
                }
            }
            return color;
        }

        /// <summary>
        /// wenn leer, dann default (muss für bessere Ausgabe im Mengenbäumchen eingefügt werden!
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="defaultUnit"></param>
        /// <returns></returns>
        public string SetDefaultIfEmpty(string unit, string defaultUnit)
        {
            // Only the exact empty string is replaced; null and blank text are returned as given.
            if (unit == "")
            {
                return defaultUnit;
            }
            else
            {
                return unit;
            }
        }

        public bool calcPipeParts(bool showErrors)
        {
            // Holds the result of the last CreateSinglePipes3D call only. Example: the first pipe
            // fails and a later one builds, so the result is true; pipes that already have pieces
            // do not change it.
            bool res = true;

            // Counters are cleared so that each call counts all pipes anew.
            rohrStueckListe.Clear();

            if (showErrors)
            {
                GARVOTOR_errorList._Instance.clearErrors();
            }
            foreach (GarvotorHaltung h in dictPipes.Values)
            {
                // Pieces are built only for pipes that have none yet, and afterwards every 3D part
                // of the pipe is counted.
                if (h.PipeObjList.PipeList.Count == 0)
                {
                    res = h.CreateSinglePipes3D();
                }
                foreach (SewerParts3D s3D in h.PipeList3D)
                {
                    addPipeToList(s3D, h);
                }
            }
            return res;
        }
        private void addPipeToList(SewerParts3D s3D, GarvotorHaltung h)
        {
            string typ = "";

            // Pieces with the same width, material, profile and piece type share a counter. Height
            // is not in the key, so the counter keeps the height of the first pipe seen. The cast
            // throws InvalidCastException for parts that are not SewerPipe3D.
            string key = h.Breite.ToString() + "_" + h.Material + "_" + h.profilTyp + "_" + ((SewerPipe3D)s3D).Type;

            if (!rohrStueckListe.ContainsKey(key))
            {
                // Types other than these four leave the label empty.
                switch (((SewerPipe3D)s3D).Type)
                {
                    case PipeTypes.GelenkMuffe:
                        typ = Get().GetLocString(Constants.key_Key_Muffe);
                        break;
                    case PipeTypes.GelenkSpitzende:
                        typ = Get().GetLocString(Constants.key_Key_Cross);
                        break;
                    case PipeTypes.Standard:
                        typ = Get().GetLocString(Constants.key_Key_ST);
                        break;
                    case PipeTypes.Sonder:
                        typ = Get().GetLocString(Constants.key_Key_SR);
                        break;
                }
                // The first piece of a key creates its counter with a sum of 1; later pieces only
                // add 1.
                GARVOTOR_Rohrzaehler partcount = new GARVOTOR_Rohrzaehler();
                partcount.rohrBreite = h.Breite;
                partcount.rohrHöhe = h.Hoehe;
                partcount.rohrmaterial = h.Material;
                partcount.rohrProfil = h.profilTyp.ToString();
                partcount.rohrTyp = typ;
                partcount.entwTyp = h.GetDewateringTypeParent();
                partcount.summe = 1;

                rohrStueckListe.Add(key, partcount);
            }
            else
            {
                rohrStueckListe[key].summe += 1;
            }
        }


        /// <summary>
        /// Baut die Liste der Schachtbauteile und die Just-in-Time-Liste neu auf.
        /// </summary>
        /// <returns></returns>
        public bool RefreshManholePartsList(bool isPrint, bool onlyWithoutAZ, string newAzID)
        {
            // Both lists are rebuilt from scratch on every call.
            bauteiStueckListe.Clear();

            justInTimeDict.Clear();

            #region OZ am Schacht (Bodenplatte, Wand, Konus, Stehende Leiter usw.)
            // The error list is cleared only for printing, so in other calls older errors stay and
            // count in the return value.
            if (isPrint)
            {
                GARVOTOR_errorList._Instance.clearErrors();
            }

            foreach (GarvotorSchacht manhole in this.AllNewManholes)
            {
                AddManHolparts(manhole);
            }
            #endregion OZ am Schacht (Bodenplatte, Wand, Konus, Stehende Leiter usw.)

            #region OZ an den Anschlüssen
            // End manholes of connectors are added and errors shown only when printing.
            if (isPrint)
            {
                foreach (GarvotorHausanschluss h in dictConnectors.Values)
                {
                    if (h.endManhole != null)
                    {
                        AddManHolparts(h.endManhole);
                    }
                }

                bool res = errorTool.ShowErrors(Get().GetLocString(Constants.key_KeineOZAnManholepartPosition), true, false);
            }
            #endregion OZ an den Anschlüssen

            // Returns true when errors exist, not when the rebuild succeeded.
            return GARVOTOR_errorList._Instance.hasErrors;
        }

        /// <summary>
        /// Fügt die Bauteile des Schachts der Bauteilliste hinzu.
        /// </summary>
        public void AddManHolparts(GarvotorSchacht manhole)
        {
            #region OZ am Schacht (Bodenplatte, Wand, Konus, Stehende Leiter usw.)
            // Fictitious manholes skip the check; any other manhole without standard parts gets an
            // error and adds no parts.
            if (manhole.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                if (manhole.StandardParts.Count == 0)
                {
                    GARVOTOR_errorList._Instance.addError("Kanalschacht " + manhole.Nummer + " ist fehlerhaft, da es keinen Zuweisungspunkt gibt.", ISL_ErrorTyp.Fehler);
                    return;
                }
            }

            AddPartsToList(manhole);
            #endregion OZ am Schacht (Bodenplatte, Wand, Konus, Stehende Leiter usw.)
        }

        /// <summary>
        /// Returns the just-in-time entries as a list.
        /// </summary>
        /// <returns></returns>
        public List<GARVOTOR_SchachtBauteilDatum> getJustInTimeList()
        {
            // Copies the dictionary values into a new list in the order the dictionary gives them.
            List<GARVOTOR_SchachtBauteilDatum> items = new List<GARVOTOR_SchachtBauteilDatum>();
            foreach (GARVOTOR_SchachtBauteilDatum item in justInTimeDict.Values)
            {
                items.Add(item);
            }
            return items; 
        }

        public List<GARVOTOR_Schachtbauteilzaehler> GetSortedPartList(bool sortOZ)
        {
            List<GARVOTOR_Schachtbauteilzaehler> sorted = new List<GARVOTOR_Schachtbauteilzaehler>();

            foreach (GARVOTOR_Schachtbauteilzaehler sizb in bauteiStueckListe.Values)
            {
                sorted.Add(sizb);
            }

            // Sorts either by position number or by the default part comparison.
            if (sortOZ)
            {
                sorted.Sort(GARVOTOR_Schachtbauteilzaehler.sortValuesOZ);
            }
            else
            {
                sorted.Sort(GARVOTOR_Schachtbauteilzaehler.sortValues);
            }

            return sorted;
        }

        #endregion public methods

        #region private methods
        /// <summary>
        /// Prüft, ob jeder Schacht Standardbauteile hat.
        /// </summary>
        /// <returns></returns>
        private bool hasEachManholeParts(out int counter)
        {
            // The counter counts non-fictitious manholes without standard parts, and any such
            // manhole makes the result false.
            bool res = true;
            counter = 0;
            foreach (GarvotorSchacht item in dictManholes.Values)
            {
                if (item.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    if (item.StandardParts.Count == 0)
                    {
                        res = false;
                        counter += 1;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Prüft, ob für den Anschlusstyp eine Position hinterlegt ist.
        /// </summary>
        /// <returns></returns>
        private bool hasAnyConnectorOZ(string typ)
        {
            // Any row in the connector depth table gives true, whatever typ is.
            if(Get().dtConnectorDepth.Rows.Count > 0) return true;
            
            // Quotes in typ are doubled for the Select filter, and only the first matching row
            // decides.
            DataRow[] rows = dtPositions.Select("OZ = '" + (typ ?? "").Replace("'", "''") + "'");  

            if (rows.Length == 0)
                return false;

            // True when any of the three job columns of that row has non-blank text.
            if (rows[0][Constants.jobColumn].ToString().Trim() != "")
                return true;

            if (rows[0][Constants.jobObjectColumn].ToString().Trim() != "")
                return true;

            if (rows[0][Constants.jobPositionColumn].ToString().Trim() != "")
                return true;

            return false;

        }

        /// <summary>
        /// Adds the parts of a new manhole to the parts list and the just-in-time list.
        /// </summary>
        /// <param name="manhole"></param>
        public void AddPartsToList(GarvotorSchacht manhole)
        {
            // Existing manholes add nothing, and null parts are skipped.
            if (manhole.IsExisting)
                return;

            foreach (GARVOTOR_Schachtbauteil item in manhole.AllManholeParts)
            {
                if (item != null)
                {
                    this.TestAndAddManholePart(item, manhole.entwaesserungsType, manhole.KostentraegerID);
                    // A just-in-time entry is made only when finalization is planned after
                    // refDate, and it is dated one day earlier. Example: planned for the 10th
                    // gives an entry on the 9th.
                    if (manhole.TotalFinalizationPlaned > refDate)
                        testAndAddJustInTime(manhole.TotalFinalizationPlaned.AddDays(-1), manhole.Nummer, item);
                }
            }
        }

        #endregion private methods
    }
}
