/*
 * Checks imported manhole, pipe and house-connector data and collects or shows findings. It groups
 * pipes into strands by walking the net from the deepest manhole that has no cutID yet. It works
 * out the date span of real finalization and handles interactive point input on the graphic.
 * CreateNetTree drives findAllMembers, findAllMembersLocal and isNextPipe over the shared
 * dictManholes, dictPipes and strangListe, and stops once isNetReady holds. findManHoleByCut runs
 * drawCutArcs, findCutPoints, drawIntersectPoints, getRefpointCoord, findNearestPoint and
 * drawSelectedPoint in that order. The draw methods write into the temporary list GC.TGL, which is
 * shown only after GC.RedrawTemp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GeometrieManager;
using solsaBex;
using torvaRel;
using solvino;
using lorlaZa;

namespace WeldeLin
{
    /// <summary>
    /// Application-Klasse
    /// </summary>
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {

        #region exchange methods

        /// <summary>
        /// Returns true when a problem was found, not when the data passed. Each check that trips
        /// shows its own message box and sets fail, and the loops carry on so every faulty object
        /// is reported. Manholes and lids are compared with a reference point taken from the first
        /// manhole visited. Connector polygon points are compared with the same reference, using a
        /// limit ten times wider.
        /// </summary>
        public bool testCoordinates()
        {
            // counter only marks the first manhole visited; coord1/coord2 hold the reference X/Y
            // for all later distance checks.
            int counter = 0;
            double coord1, coord2;
            coord1 = 0d;
            coord2 = 0d;
            bool fail = false;
            foreach (GarvotorSchacht man in dictManholes.Values)
            {
                DialogResult dr;
                // The reference is taken only when both X and Y are non-zero. A first manhole at
                // (5, 0) counts as missing coordinates, and the reference then stays at (0, 0) for
                // every later check.
                if (counter == 0)
                {
                    if ((man.Schachtmitte.X != 0d) && (man.Schachtmitte.Y != 0d))
                    {
                        coord1 = man.Schachtmitte.X;
                        coord2 = man.Schachtmitte.Y;
                    }
                    else
                    {
                        dr = garvotorMessageBox.ShowMessage("Schacht: " + man.Nummer + " hat die Koordinaten: " + "(0, 0)" + System.Environment.NewLine +
                                                " Die Koordinaten müssen neu eingelesen werden!", "fehlende  Koordinaten");
                        fail = true;
                    }
                }
                // This also runs for the first manhole, which is then compared with itself when it
                // became the reference. Example: reference (4500, 5200) and a manhole at (16000,
                // 5200) differ by 11500 in X, which is above 10000, so it is flagged.
                if ((Math.Abs(man.Schachtmitte.X - coord1) > 10000d) || (Math.Abs(man.Schachtmitte.Y - coord2) > 10000d))
                {
                    dr = garvotorMessageBox.ShowMessage("Schacht: " + man.Nummer + " hat auffällige Koordinaten: " + System.Environment.NewLine +
                                                            "Die Lage der Koordinaten mus nachgeprüft werden!", "Schachtdaten prüfen!");
                    fail = true;
                }
                // The lid centre is measured against the shared reference, not against its own
                // manhole centre.
                if ((Math.Abs(man.Deckelmitte.X - coord1) > 10000d) || (Math.Abs(man.Deckelmitte.Y - coord2) > 10000d))
                {
                    dr = garvotorMessageBox.ShowMessage("Deckel von Schacht: " + man.Nummer + " hat auffällige Koordinaten: " + System.Environment.NewLine +
                                                            "Die Lage der Koordinaten mus nachgeprüft werden!", "Schachtdaten prüfen!");
                    fail = true;
                }
                counter++;
            }

            // A label whose X and Y are both below 0.001 is moved to the pipe midpoint. Negative
            // values also count, so a label at (-3, -2) is moved. This loop shows no message and
            // does not change the return value.
            foreach (GarvotorHaltung haltung in dictPipes.Values)
            {
                if (haltung.Beschriftung.X < 0.001)
                {
                    if (haltung.Beschriftung.Y < 0.001)
                    {
                        haltung.Beschriftung.X = haltung.MidPoint.X;
                        haltung.Beschriftung.Y = haltung.MidPoint.Y;
                    }
                }
            }

            foreach (GarvotorHausanschluss stutz in dictConnectors.Values)
            {
                int cnt = 0;
                // cnt is the point index, used only to word the message: index 0 is the start, the
                // last index is the end, and anything else is a support point. A polygon with a
                // single point is reported as its start.
                foreach (GeoPoint3D p in stutz.PipeAxis3D.PipePolygon)
                {
                    // Connector points use a limit of 100000 against the manhole reference, versus
                    // 10000 for manholes and lids.
                    if ((Math.Abs(p.X - coord1) > 100000d) || (Math.Abs(p.Y - coord2) > 100000d))
                    {
                        DialogResult dr;
                        if (cnt == 0)
                        {
                            dr = garvotorMessageBox.ShowMessage("Hausanschluss: " + stutz.Nummer + " der Anfang hat auffällige Koordinaten: " + System.Environment.NewLine +
                                                            "Die Lage der Koordinaten mus nachgeprüft werden!", "Hausanschlussdaten prüfen!");
                        }
                        else if (cnt == (stutz.PipeAxis3D.PipePolygon.Count - 1))
                        {
                            dr = garvotorMessageBox.ShowMessage("Hausanschluss: " + stutz.Nummer + " das Ende hat auffällige Koordinaten: " + System.Environment.NewLine +
                                                            "Die Lage der Koordinaten mus nachgeprüft werden!", "Hausanschlussdaten prüfen!");
                        }
                        else
                        {
                            dr = garvotorMessageBox.ShowMessage("Hausanschluss: " + stutz.Nummer + " ein Stützpunkt hat auffällige Koordinaten: " + System.Environment.NewLine +
                                                            "Die Lage der Koordinaten mus nachgeprüft werden!", "Hausanschlussdaten prüfen!");
                        }
                        fail = true;
                    }
                    cnt++;
                }
            }
            return fail;
        }


        /// <summary>
        /// Clears the shared GARVOTOR_errorList, fills it through addError (with a type),
        /// addWarning and addInfo, and then hands it to errorTool.ShowErrors. The method returns
        /// true exactly when ShowErrors returns false.
        /// </summary>
        public bool testData()
        {
            GARVOTOR_errorList._Instance.clearErrors();
            bool found = false;
            // This first loop only finds out whether any pipe has cutHorIndex 2. The second loop
            // then adds an Info entry for each such pipe that lists EinbauOberbau entries.
            foreach (GarvotorHaltung haltung in dictPipes.Values)
            {
                if (haltung.cutHorIndex == 2)
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                foreach (GarvotorHaltung haltung in dictPipes.Values)
                {
                    if (haltung.cutHorIndex == 2)
                    {
                        if (haltung.EinbauOberbau.Count > 0)
                            GARVOTOR_errorList._Instance.addError("Haltung " + haltung.ToString() + ": " + " NE1-Leitung: Es müssen keine Einbaumaßnahmen angegeben werden!", ISL_ErrorTyp.Info);
                    }
                }
            }
            // Fehler bei Wandstärke kleiner 5
            foreach (GarvotorHaltung haltung in dictPipes.Values)
            {
                // The comparison is strict, so a WandstaerkeKaempfer of 4.9 is reported and 5 is
                // not.
                if (haltung.WandstaerkeKaempfer < 5)
                {
                    GARVOTOR_errorList._Instance.addError("Haltung " + haltung.ToString() + ": " + "Wandstärke = " + haltung.WandstaerkeKaempfer.ToString() + " ist nicht zulässig! Die Wandstärke wird auf den Mindestwert von 5 cm gesetzt!", ISL_ErrorTyp.Info);
                }
                //  Fehler bei Grabenbreite ungleich 0
                if (haltung.Grabenbreite > 0d)
                {
                    // Any positive Grabenbreite is reported; zero or a negative value adds
                    // nothing.
                    GARVOTOR_errorList._Instance.addError("Haltung " + haltung.ToString() + ": " + "Grabenbreite = " + haltung.Grabenbreite.ToString() + " ist nicht zulässig! Die Grabenbreite wird auf 0 gesetzt!", ISL_ErrorTyp.Info);
                }
                //  Warnung bei diff. Schachtmittenhöhe von 2 m zwischen Haltung und Schacht
                if (Math.Abs(haltung.Haltungsanfang.Z - haltung.Manhole1.Schachtmitte.Z) > 2)
                {
                    // Manhole1 is compared with Haltungsanfang and Manhole2 with Haltungsende.
                    // Only a height difference above 2 counts: 101.0 against 103.5 differs by 2.5
                    // and is reported.
                    GARVOTOR_errorList._Instance.addError("Haltung " + haltung.ToString() + ": " + "Höhe der Schachtmitte des unteren Schachtes ist mehr als 2 m von Höhe des Haltungsanfangs entfernt. Passen Sie die Daten ggf. in der BIM-Datei an und importieren Sie die Änderungen.", ISL_ErrorTyp.Info);
                }
                if (Math.Abs(haltung.Haltungsende.Z - haltung.Manhole2.Schachtmitte.Z) > 2)
                {
                    GARVOTOR_errorList._Instance.addError("Haltung " + haltung.ToString() + ": " + "Höhe der Schachtmitte des oberen Schachtes ist mehr als 2 m von Höhe des Haltungsendes entfernt. Passen Sie die Daten ggf. in der BIM-Datei an und importieren Sie die Änderungen.", ISL_ErrorTyp.Info);
                }
                //  Warnung bei Prolongation am Anfang
                if (haltung.Manhole2.IsEndManhole)
                {
                    // A pipe ending at an end manhole is expected to have a prolongation, and any
                    // other pipe is expected to have none. A value of exactly 0.001 trips neither
                    // info, since both tests are strict.
                    if (haltung.PitProlongation < 0.001d)
                    {
                        GARVOTOR_errorList._Instance.addInfo(haltung.ToString() + ": Schachtprolongation?");
                    }
                }
                else
                {
                    if (haltung.PitProlongation > 0.001d)
                    {
                        GARVOTOR_errorList._Instance.addInfo(haltung.ToString() + ": Schachtprolongation fehlt?");
                    }
                }
                // Index value 0 of cutHorIndex or fillHorIndex, combined with listed AushubOberbau
                // or EinbauOberbau entries, yields a warning rather than an error.
                if (haltung.cutHorIndex == 0)
                {
                    if (haltung.AushubOberbau.Count > 0)
                        GARVOTOR_errorList._Instance.addWarning(haltung.ToString() + ": NE1-NPW-Leitung: Es müssen keine Aushubmaßnahmen angegeben werden!");
                }
                if (haltung.fillHorIndex == 0)
                {
                    if (haltung.EinbauOberbau.Count > 0)
                        GARVOTOR_errorList._Instance.addWarning(haltung.ToString() + ": Stahlleitung: Es müssen keine Einbaumaßnahmen angegeben werden!");
                }
            }
            foreach (GarvotorSchacht schacht in dictManholes.Values)
            {
                // Every manhole whose Arbeitsraum differs from optArbeitsraumSchacht gets an Info
                // entry.
                if (schacht.Arbeitsraum != optArbeitsraumSchacht)
                {
                    GARVOTOR_errorList._Instance.addError("Schacht " + schacht.ToString() + ": " + "Arbeitraum = " + schacht.Arbeitsraum.ToString() + " ist in Modul-Optionen hinterlegt!", ISL_ErrorTyp.Info);
                }

                // Each manhole flagged IsExisting adds its own warning entry, so several existing
                // manholes give several identical warnings.
                if (schacht.IsExisting)
                {
                    GARVOTOR_errorList._Instance.addError("Schacht " + schacht.ToString() + ": " + "Wird ein vorhandener Schacht verwendet, so müssen alle Schächte den Bautyp 'vorh.' bzw. 'Seitlich angeschlossen' haben!", ISL_ErrorTyp.Warnung);
                }

            }

            // alle Tests wurden durchgeführt
            if (!errorTool.ShowErrors("Achtung -  Datenfehler, Datenwarnung, Infohinweise", false, false))
                return true;

            // Reached when errorTool.ShowErrors returns true after all findings were handed over.
            return false;
        }

        /// <summary>
        /// Uses exact string equality on cutID and returns on the first match. An empty manhole
        /// dictionary yields false.
        /// </summary>
        public bool isCutCurrent(string cutID)
        {
            foreach (GarvotorSchacht man in dictManholes.Values)
            {
                if (man.cutID == cutID)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// After this, isNetReady returns false as long as any manhole exists, and every manhole
        /// again becomes a start candidate in CreateNetTree.
        /// </summary>
        public void resetAllManholesCutID()
        {
            foreach (GarvotorSchacht man in dictManholes.Values)
            {
                man.cutID = "";
            }
        }

        /// <summary>
        /// Whitespace-only cutIDs count as unassigned because of Trim. An empty manhole dictionary
        /// yields true.
        /// </summary>
        public bool isNetReady()
        {
            foreach (GarvotorSchacht man in dictManholes.Values)
            {
                if (man.cutID.Trim() == "")
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds pipe strands (WeldeLinstrang) by starting at the deepest manhole that has no cutID
        /// yet and walking the pipes connected to it. It repeats until every manhole carries a
        /// cutID, giving up after 11 passes (cnt 0..10), so the net may be left incomplete without
        /// a message.
        /// </summary>
        public void CreateNetTree()
        {
            // 10000 is the starting height bound: a manhole whose Schachtmitte.Z is 10000 or more
            // can never be chosen as start.
            double deepestDeckelPos = 10000;
            bool netIsReady = false;
            string id = getNewCutID();
            int cnt = 0;
            while (!netIsReady)
            {
                // Later passes use the next number, so id "7" becomes "8". If id does not parse as
                // an integer, TryParse leaves 0 and the pass uses "1".
                if (cnt > 0)
                {
                    int idToInt;
                    bool parse = Int32.TryParse(id, out idToInt);
                    idToInt++;
                    id = idToInt.ToString();
                }
                // am tiefsten Schacht wird begonnen
                deepestDeckelPos = 10000;
                // Only manholes with a blank cutID that report isDeepest() compete, and the lowest
                // Schachtmitte.Z wins; on equal heights the first one visited stays. If none
                // qualifies, the field deepestManhole keeps the manhole it held before, such as
                // the previous pass's start.
                foreach (GarvotorSchacht man in dictManholes.Values)
                {
                    if (man.cutID.Trim() == "")
                    {
                        if (man.isDeepest())
                        {
                            if (man.Schachtmitte.Z < deepestDeckelPos)
                            {
                                deepestDeckelPos = man.Schachtmitte.Z;
                                deepestManhole = man;
                            }
                        }
                    }
                }

                // folgende Haltungen suchen
                foreach (GarvotorHaltung pipe in deepestManhole.ConnectedPipeList)
                {
                    // Pipes flagged IsExisting start no strand. Every other pipe at the start
                    // manhole opens its own strand, created with true, added to strangListe before
                    // it is filled, and walked with this pass's id.
                    if (!pipe.IsExisting)
                    {
                        WeldeLinstrang kS = new WeldeLinstrang(true);
                        strangListe.Add(kS);
                        findAllMembers(ref kS, pipe, deepestManhole, id);
                    }
                }

                // Completion is judged through Get().isNetReady after each pass; the loop ends
                // when every manhole holds a non-blank cutID or the pass limit is reached.
                netIsReady = Get().isNetReady();
                if (cnt == 10)
                    return;
                cnt++;
            }

        }

        /// <summary>
        /// Filter used when a walk reaches a manhole, with sType taken from that manhole's
        /// entwaesserungsType. For Kombi manholes a pipe continues only if GetDewateringTypeParent
        /// matches the incoming pipe's value; for every other type any pipe passes.
        /// </summary>
        private bool isNextPipe(GarvotorHaltung hLoc, GarvotorHaltung pipeSource, entwTypeList sType)
        {
            if (sType == entwTypeList.Kombi)
            {
                if (hLoc.GetDewateringTypeParent() == pipeSource.GetDewateringTypeParent())
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Entry point of the walk. The start manhole is passed as both the entry manhole and the
        /// previous manhole, so the first back-check in findAllMembersLocal compares the pipe's far
        /// end with the start manhole.
        /// </summary>
        private void findAllMembers(ref WeldeLinstrang kS, GarvotorHaltung h, GarvotorSchacht firstManhole, string cutID)
        {
            this.findAllMembersLocal(ref kS, h, firstManhole, cutID, firstManhole);
        }

        /// <summary>
        /// Depth-first walk. It adds pipeSource to kS, moves to the manhole at the pipe's far end,
        /// and follows the qualifying pipes there. The first such pipe extends kS and each further
        /// one opens a new strand. firstManhole is the manhole the walk entered pipeSource from,
        /// and previousManhole is the one before that.
        /// </summary>
        private void findAllMembersLocal(ref WeldeLinstrang kS, GarvotorHaltung pipeSource, GarvotorSchacht firstManhole, string cutID, GarvotorSchacht previousManhole)
        {
            // A strand holding more pipes than the whole net ends the walk. The error list is
            // cleared first, so this is its only entry. The return ends only this level, and
            // callers up the recursion carry on with their remaining pipes.
            if (kS.haltungsliste.Count > this.dictPipes.Count)
            {
                GARVOTOR_errorList._Instance.clearErrors();
                GARVOTOR_errorList._Instance.addError("Kanalnetz konnte nicht bestimmt werden - Bitte schauen sie in der Logdatei - bei doppelten CutIDs nach!");
                return;
            }
            kS.addPipe(pipeSource, cutID);




            List<GarvotorHaltung> referenceList = new List<GarvotorHaltung>();
            // getNextManhole returns the other end of the pipe relative to firstManhole. It also
            // writes the strand's isAgainstConstrDirection flag, so after the walk the flag
            // reflects the pipe walked last on this strand.
            GarvotorSchacht thirdManhole = pipeSource.getNextManhole(firstManhole, out kS.isAgainstConstrDirection);
            // Reaching the manhole the walk came from two steps back stops this branch with a
            // single error entry, after clearing the list.
            if (previousManhole == thirdManhole)
            {
                GARVOTOR_errorList._Instance.clearErrors();
                GARVOTOR_errorList._Instance.addError("Netz kontinuierlich: " + previousManhole.ToString() + "-" + thirdManhole.ToString());
                return;
            }

            // A manhole with only one connected pipe, the one just walked, ends the branch.
            if (thirdManhole.ConnectedPipeList.Count > 1)
            {


                foreach (GarvotorHaltung h in thirdManhole.ConnectedPipeList)
                {
                    // A pipe qualifies only if all of these hold: positive slope seen from this
                    // manhole, same dewatering parent for Kombi manholes, not the incoming pipe,
                    // not existing, and not yet found.
                    if (h.hasPositiveSlope(thirdManhole))
                    {
                        if (isNextPipe(h, pipeSource, thirdManhole.entwaesserungsType))
                        {
                            if (pipeSource != h)
                            {
                                if (!h.IsExisting && !h.isAlreadyFound)
                                {
                                    referenceList.Add(h);
                                }
                            }
                        }
                    }
                }

                // Example: three qualifying pipes A, B and C at a manhole. A continues kS, while B
                // and C each start a new strand created with false; all three strands share the
                // same cutID.
                if (referenceList.Count > 0)
                {

                    findAllMembersLocal(ref kS, referenceList[0], thirdManhole, cutID, firstManhole);
                    // The first pipe is marked found only after its whole branch has been walked.
                    // The further pipes are marked before their walk starts.
                    referenceList[0].isAlreadyFound = true;

                    for (int i = 1; i < referenceList.Count; i++)
                    {
                        WeldeLinstrang kSNew = new WeldeLinstrang(false);
                        strangListe.Add(kSNew);
                        referenceList[i].isAlreadyFound = true;
                        findAllMembersLocal(ref kSNew, referenceList[i], thirdManhole, cutID, firstManhole);
                    }
                }

            }
        }


        /// <summary>
        /// ermittelt die Grenzen des Zeitraumes das eine Sanierung erlaubt
        /// </summary>
        /// <param name="startFinalziation">früheste Datum des Sanierungsfensters</param>
        /// <param name="endFinalziation">späteste Datum des Sanierungsfensters</param>
        /// <returns></returns>
        public bool getFinalizationSpace(out DateTime startFinalziation, out DateTime endFinalziation)
        {
            // Anfangswert ein unrealistisches aktuelles Datum
            startFinalziation = DateTime.Now.AddDays(10);
            // Anfangswert ein unrealistisches älter Datum
            endFinalziation = DateTime.Now.AddDays(-1000);
            // Only finalized manholes set the return value. Pipes can widen the date range but
            // never make the method return true.
            bool isFinal = false;
            foreach (GarvotorSchacht intoshaft in this.dictManholes.Values)
            {
                if (intoshaft.IsFinalizedReal)
                {
                    isFinal = true;
                    if (intoshaft.TotalFinalizationReal > endFinalziation)
                        endFinalziation = intoshaft.TotalFinalizationReal;
                    if (intoshaft.TotalFinalizationReal < startFinalziation)
                        startFinalziation = intoshaft.TotalFinalizationReal;
                }
            }
            foreach (GarvotorHaltung rohr in this.dictPipes.Values)
            {
                // The outer test looks at FinalList, but the dates are read from
                // TotalFinalizationReal or FinalListReal. A pipe with FinalList entries and an
                // empty FinalListReal changes nothing.
                if (rohr.IsFinalizedReal || (rohr.FinalList.Count != 0))
                {
                    if (rohr.IsFinalizedReal)
                    {
                        if (rohr.TotalFinalizationReal > endFinalziation)
                            endFinalziation = rohr.TotalFinalizationReal;
                        if (rohr.TotalFinalizationReal < startFinalziation)
                            startFinalziation = rohr.TotalFinalizationReal;
                    }
                    else if (rohr.FinalListReal.Count > 0)
                    {
                        // Relies on FinalListReal being in date order: the last entry's toDate
                        // extends the end, and the first entry's fromDate extends the start.
                        // Example: entries 3.–5. and 8.–12. widen the range to 3.–12.
                        if (rohr.FinalListReal[(rohr.FinalListReal.Count - 1)].toDate > endFinalziation)
                            endFinalziation = rohr.FinalListReal[(rohr.FinalListReal.Count - 1)].toDate;
                        if (rohr.FinalListReal[0].fromDate < startFinalziation)
                            startFinalziation = rohr.FinalListReal[0].fromDate;
                    }
                }
            }
            // If nothing qualified, the out values keep their start values, so start lies 10 days
            // ahead and end 1000 days back, with start after end.
            return isFinal;
        }

        /// <summary>
        /// Abfrage der Koordinaten des Referenzpunktes
        /// </summary>
        /// <param name="isPointSelect">ist das ein Punkt der aus der Auswahl kommt</param>
        /// <param name="gpRef">die RückgabeKoordinate</param>
        /// <param name="commandText">die Aufforderung für den Benutzer</param>
        /// <returns></returns>
        public bool getRefpointCoord(bool isPointSelect, out GeoPoint3D gpRef, string commandText)
        {
            double px = 0d;
            double py = 0d;
            double pz = 0d;
            bool retVal = false;
            // gpRef exists before any input, so a cancelled or failed input leaves it at (0, 0,
            // 0).
            gpRef = new GeoPoint3D(px, py, pz);
            graphicInteractiveContext ctx = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext(false);
            ctx.DisplayText(commandText);
            // With isPointSelect the user must pick a named point object and Z comes from it;
            // otherwise a free coordinate is read and Z is forced to 0.
            if (isPointSelect)
            {
                ctx.AddSelectionByType(typeof(CommonDataNamedPoint));
                if (ctx.SelectObject() == InputKind.InputSelect)
                {
                    try
                    {
                        // The selected object is cast via CommonDataNamedPoint to a valtenia
                        // point. If the cast throws, the context is closed with CloseContext
                        // rather than CloseContextOnly and the method returns false.
                        valtenia.VectorGeometry.Point punktAbstand = (valtenia.VectorGeometry.Point)(CommonDataNamedPoint)ctx.SelectedObject;
                        px = punktAbstand.X;
                        py = punktAbstand.Y;
                        pz = punktAbstand.Z;
                        retVal = true;
                    }
                    catch
                    {
                        ctx.CloseContext();
                        return false;
                    }
                }
            }
            else if (ctx.InputCoord(false) == InputKind.InputCoord)
            {
                pz = 0.0;
                px = ctx.SelectedCoordX;
                py = ctx.SelectedCoordY;
                retVal = true;
            }
            // All three values are rounded to three decimals, so 1234.56789 becomes 1234.568.
            gpRef.X = System.Math.Round(px, 3);
            gpRef.Y = System.Math.Round(py, 3);
            gpRef.Z = System.Math.Round(pz, 3);
            ctx.CloseContextOnly();
            return retVal;
        }


        /// <summary>
        /// Registered as the selection delegate in getRefpointCoord2d, where it narrows the
        /// InterfacePointBase selection to CommonDataNamedPoint objects.
        /// </summary>
        public bool CheckObjectSelection(object connectedObject)
        {
            bool retVal = false;
            if (connectedObject is CommonDataNamedPoint)
                retVal = true;
            return retVal;
        }

        /// <summary>
        /// Abfrage der Koordinaten la Referenzpunkt
        /// </summary>
        /// <param name="px">Koordinate x</param>
        /// <param name="py">Koordinate y</param>
        ///  <param name="commandText">Hinweis an den Benutzer</param>
        /// <returns></returns>

        public bool getRefpointCoord2d(out double px, out double py, string commandText)
        {
            // Both outputs stay 0 when the user neither clicks nor selects.
            px = 0.0;
            py = 0.0;
            graphicInteractiveContext ctx = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext(false);
            ctx.InitSelection();
            ctx.DisplayText(commandText);
            ctx.AddSelectionByType(typeof(InterfacePointBase));
            ctx.SetSelectionDelegate(CheckObjectSelection);
            // A single prompt accepts either a clicked coordinate or a selected point; the result
            // kind decides which branch reads the values.
            InputKind ik = ctx.InputCoordAndSelect();
            if (ik == InputKind.InputCoord)
            {
                try
                {
                    px = ctx.SelectedCoordX;
                    py = ctx.SelectedCoordY;
                }
                catch
                {
                    ctx.CloseContext();
                    return false;
                }
            }
            else if (ik == InputKind.InputSelect)
            {
                try
                {
                    InterfacePointBase punktAbstand = (InterfacePointBase)ctx.SelectedObject;
                    px = punktAbstand.X;
                    py = punktAbstand.Y;
                }
                catch
                {
                    ctx.CloseContext();
                    return false;
                }
            }
            ctx.CloseContextOnly();
            // true for either accepted input kind; any other result, such as a cancel, returns
            // false with px and py at 0.
            return ik == InputKind.InputCoord || ik == InputKind.InputSelect;
        }



        /// <summary>
        /// zeichnet im KanalModul die passenden Kreisbögen, verlangt den Neuaufbau des Baumes
        /// </summary>
        /// <param name="centerP1">MidPunktManhole1</param>
        /// <param name="centerP2">MidPunktManhole2</param>
        /// <param name="r1">Radius1</param>
        /// <param name="r2">Radius2</param>
        public void drawCutArcs(GeoPoint3D centerP1, GeoPoint3D centerP2, double r1, double r2)
        {
            // Clearing GC.TGL removes all earlier temporary graphics. Nothing is shown until the
            // caller runs GC.RedrawTemp.
            GC.TGL.Clear();
            GC.TGL.AddAdaptiveModes(false, false);
            GC.TGL.AddBorderFillModes(true, false);
            GC.TGL.AddColorDef(Color.Blue);
            GC.TGL.AddCircle2D(centerP1.X, centerP1.Y, r1, 0.01);
            GC.TGL.AddCircle2D(centerP2.X, centerP2.Y, r2, 0.01);
        }
        /// <summary>
        /// zeichnet im KanalModul die Schnittkoordinaten der Kreisbögen, verlangt den Neuaufbau des Baumes
        /// </summary>
        /// <param name="cutP1">SchnittpunktKreisbogen1</param>
        /// <param name="cutP2">SchnittpunktKreisbogen2</param>
        private void drawIntersectPoints(GeoPoint cutP1, GeoPoint cutP2)
        {
            // No Clear here, so the points are added on top of the circles drawn by drawCutArcs.
            GC.TGL.AddAdaptiveModesOff();
            GC.TGL.AddBorderFillModes(true, false);
            GC.TGL.AddColorDef(Color.Red, Color.Black);
            GC.TGL.AddPoint3D(cutP1, 0.2);
            GC.TGL.AddPoint3D(cutP2, 0.2);
        }

        /// <summary>
        /// zeichnet im SchachtModul ein Punkt, verlangt den Neuaufbau des Baumes
        /// </summary>
        /// <param name="cp">zu zeichnender Punkt</param>
        public void drawPointTemp(InterfacePointBase cp)
        {
            // Adds to whatever GC.TGL already holds and redraws at once.
            GC.TGL.AddColorDef(Color.Green, Color.Black);
            GC.TGL.AddPoint3D(cp, 0.1, 0.05);
            GC.RedrawTemp();
        }

        /// <summary>
        /// zeichnet im KanalModul die passenden Linien - ohne Anlehnung an eine der Kreisbögen - verlangt den Neuaufbau des Baumes
        /// </summary>
        /// <param name="centerP1">MidPunktManhole1</param>
        /// <param name="centerP2">MidPunktManhole2</param>
        /// <param name="r1">Radius1</param>
        /// <param name="r2">Radius2</param>
        ///  <param name="cutP">Linienfusspunkt</param>
        public void drawSelectedPoint(GeoPoint3D centerP1, GeoPoint3D centerP2, double r1, double r2, GeoPoint cutP)
        {
            // Clears the circles and intersection points, leaving only the chosen point and two
            // lines from the centres with their radius labels.
            GC.TGL.Clear();
            GC.TGL.AddAdaptiveModes(false, false);
            GC.TGL.AddBorderFillModes(true, false);
            GC.TGL.AddColorDef(Color.Red, Color.Black);
            GC.TGL.AddPoint3D(cutP, 0.3, 0.05);
            GC.TGL.AddColorDef(Color.Blue, Color.Black);
            GC.TGL.AddLine2D(centerP1, cutP, 0.02);
            GC.TGL.AddLine2D(centerP2, cutP, 0.02);
            // Each radius is labelled with two decimals, so 6.456 shows as "6.46", using the
            // module's pipe text height.
            GC.TGL.AddTextOnLine2D(string.Format("{0:0.00}", r1), centerP1.X, centerP1.Y, cutP.X, cutP.Y, this._moduleOptions.TextHeightPipe, 5, false);
            GC.TGL.AddTextOnLine2D(string.Format("{0:0.00}", r2), centerP2.X, centerP2.Y, cutP.X, cutP.Y, this._moduleOptions.TextHeightPipe, 5, false);
            GC.RedrawTemp();
        }

        /// <summary>
        /// hilfsfunkiton, fügt einen neuen MessageText auf einen alten
        /// </summary>
        /// <param name="newMessg">neuer Text</param>
        /// <param name="mssgtext">alter Text</param>
        private void setMessgText(string newMessg, ref string mssgtext)
        {
            // An empty old text is replaced; otherwise the texts are joined by a line break, so
            // "a" and "b" give "a", newline, "b".
            if (mssgtext == "")
                mssgtext = newMessg;
            else
                mssgtext = mssgtext + System.Environment.NewLine + newMessg;
        }

        /// <summary>
        /// gibt den Index der Spalte für die Rohrtypen an
        /// </summary>
        public int getPipeTypeColumnidex()
        {
            int id = this.dtOptionsPipeList.Columns.IndexOf("PipeType");
            return id;
        }


        /// <summary>
        /// ermittelt die Punktkoordinaten aus Schnittpunkten zweier Kreisbögen sowie einer Schnittlinie aus den Mittelpunkten der Kreise
        /// </summary>
        /// <param name="centerP1">MidPunktManhole1</param>
        /// <param name="centerP2">MidPunktManhole2</param>
        /// <param name="r1">Radius1</param>
        /// <param name="r2">Radius2</param>
        public GeoPoint3D findManHoleByCut(GeoPoint3D centerP1, GeoPoint3D centerP2, double r1, double r2)
        {
            GeoPoint cutP1 = null;
            GeoPoint cutP2 = null;
            // The circles are drawn and shown before the intersection is computed, so they stay
            // visible even when no intersection exists.
            drawCutArcs(centerP1, centerP2, r1, r2);
            GC.RedrawTemp();
            GeoPoint3D retPoint = null;
            if (findCutPoints(centerP1, centerP2, r1, r2, out cutP1, out cutP2))
            {
                drawIntersectPoints(cutP1, cutP2);
                GC.RedrawTemp();
                // Lets the window process pending paint messages so the intersection points appear
                // before the prompt waits for input.
                Application.DoEvents();
                // false requests a free coordinate, so retPoint.Z is 0. A cancelled prompt returns
                // null.
                bool ret = getRefpointCoord(false, out retPoint, "Punkt eingeben");
                if (!ret)
                {
                    return null;
                }
                // The click only chooses between the two intersections. Example: centres (0, 0)
                // and (10, 0) with radii 6 and 8 meet at (3.6, 4.8) and (3.6, -4.8); a click at
                // (4, 5) snaps to (3.6, 4.8).
                GeoPoint cutP2c = Get().findNearestPoint(cutP1, cutP2, retPoint);
                retPoint.X = cutP2c.X;
                retPoint.Y = cutP2c.Y;
                drawSelectedPoint(centerP1, centerP2, r1, r2, retPoint);
            }
            // null when the circles do not cross or the user cancels; otherwise the snapped X/Y
            // with the Z from the input.
            return retPoint;
        }

        /// <summary>
        /// ermittelt dem Schnittpunkt welcher nahe am benutzen Punkt liegt
        /// </summary>
        ///  <param name="cutP1">SchnittpunktKreisbogen1</param>
        /// <param name="cutP2">SchnittpunktKreisbogen2</param>
        /// <param name="clickPoint">von Benutzer geklickter Punkt</param>
        public GeoPoint findNearestPoint(GeoPoint cutP1, GeoPoint cutP2, GeoPoint clickPoint)
        {
            GeoPoint nearestP = null;
            // The comparison is strict, so on equal distances cutP2 is returned.
            if (GeoTool.Get().PointDistance(cutP1, clickPoint) < GeoTool.Get().PointDistance(cutP2, clickPoint))
                nearestP = cutP1.createCopy();
            else
                nearestP = cutP2.createCopy();
            return nearestP;
        }

        /// <summary>
        /// ermittelt die Schnittpunkte zweier Kreisbögen
        /// </summary>
        /// <param name="gpRef1">Mittelpunkt des Kreises 1</param>
        /// <param name="gpRef2">Mittelpunkt des Kreises 2</param>
        /// <param name="r1">Radius des Kreises 1</param>
        /// <param name="r2">Radius des Kreises 2</param>
        /// <param name="cp1">cutPoint1 des Kreises 1</param>
        /// <param name="cp2">cutPoint2 des Kreises 2</param>
        public bool findCutPoints(GeoPoint3D gpRef1, GeoPoint3D gpRef2, double r1, double r2, out GeoPoint cp1, out GeoPoint cp2)
        {
            cp1 = null;
            cp2 = null;
            GeoArc curve1 = new GeoArc();
            bool created1 = curve1.Create(gpRef1.X, gpRef1.Y, r1);
            GeoArc curve2 = new GeoArc();
            bool created2 = curve2.Create(gpRef2.X, gpRef2.Y, r2);

            GeoToolIntersection intersection = new GeoToolIntersection();
            GeoToolIntersectionPoint p1 = new GeoToolIntersectionPoint();
            GeoToolIntersectionPoint p2 = new GeoToolIntersectionPoint();
            intersection.SetData(curve1, curve2);
            // Success needs at least two cut points, and only the first two are used. Circles that
            // merely touch at one point count as no intersection.
            if (intersection.Perform())
            {
                if (intersection.GetCutCount() > 1)
                {
                    p1 = intersection.GetCutPoint(0);
                    p2 = intersection.GetCutPoint(1);
                    cp1 = p1.createCopy();
                    cp2 = p2.createCopy();
                    return true;
                }
                else
                {
                    double dist;
                    // The 2D distance between the centres is shown so the user can compare it with
                    // the radii. The two failure messages differ only in the label before that
                    // value.
                    dist = GeoTool.Get().CoordDistance2D(gpRef1.X, gpRef1.Y, gpRef2.X, gpRef2.Y);
                    DialogResult dr = garvotorMessageBox.ShowMessage("Es gibt keinen Schnittpunkt!" + System.Environment.NewLine +
                                                         "Die Lage der Schächte muss ggf. im BIM-Editor nachgebessert werden!" +
                                                         "Soll fortgesetzt werden?" + System.Environment.NewLine +
                                                         "entflaceher =" + string.Format("{0:0.00}", dist), "Einstellung");
                    return false;
                }
            }
            else
            {
                double dist;
                // Reached when the intersection computation itself fails. It shows the same
                // message as the single-point case and returns false.
                dist = GeoTool.Get().CoordDistance2D(gpRef1.X, gpRef1.Y, gpRef2.X, gpRef2.Y);
                DialogResult dr = garvotorMessageBox.ShowMessage("Es gibt keinen Schnittpunkt!" + System.Environment.NewLine +
                                                     "Die Lage der Schächte muss ggf. im BIM-Editor nachgebessert werden!" +
                                                     "Soll fortgesetzt werden?" + System.Environment.NewLine +
                                                     "entflacheSchnitt =" + string.Format("{0:0.00}", dist), "Einstellung");
                return false;
            }
        }

        #endregion
    }
}
