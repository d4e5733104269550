/*
 * Keeps finalization dates on the shared manhole, pipe and connector collections of the WeldeLin
 * singleton and turns finished work into a priced total. Selection drives the edits:
 * selelectByPolygon marks objects, then setDatesToObjekts stamps a date on them, or
 * delFinaliseSelected clears their dates, and each of these resets the selection marks it acts on.
 * drawFinalizedDates shows each date as a flag in a display list. getTotalRevenueDeadline fills
 * the global print container with quantities finished by the project deadline, and getTotalRevenue
 * prices that container. The container is cleared at the start of the deadline run, so the second
 * call only reads what the first one filled.
 */
using System;
using WeldeLin.toolClasses;
using solvino;
using fennoNor;
using sytaTec;
using solsaBex;
using GeometrieManager;
using System.Windows.Forms;

namespace WeldeLin
{
    public static class clsFinalizationTool
    {
        /// <summary>
        /// Draws a flag with the short date for every fully finalized object. Manhole flags sit at
        /// the cover centre, pipe flags at the midpoint and connector flags at the end point. A
        /// pipe that is only partly finalized gets "Stat: " and its reached station to three
        /// decimals instead.
        /// </summary>
        public static void drawFinalizedDates(lorlaZa.localDisplayList GL)
        {
            // Adaptive modes are turned off on the list before any flag is added.
            GL.AddAdaptiveModesOff();

            foreach (var oneManhole in WeldeLin.Get().dictManholes.Values)
            {
                if (oneManhole.IsFinalizedReal == true)
                {
                    drawFinalizedDates(GL, oneManhole.Deckelmitte, oneManhole.TotalFinalizationReal.ToShortDateString());
                }
            }

            foreach (var onePipe in WeldeLin.Get().dictPipes.Values)
            {
                if (onePipe.IsFinalizedReal == true)
                {
                    drawFinalizedDates(GL, onePipe.MidPoint, onePipe.TotalFinalizationReal.ToShortDateString());
                }
                else
                {
                    GARVOTOR_FinalizationReal locFinalSation;
                    // IsPartialFinalized is only asked for pipes that are not fully finalized, so
                    // a pipe never gets both a date flag and a station flag.
                    if (onePipe.IsPartialFinalized(out locFinalSation))
                    {
                        drawFinalizedDates(GL, onePipe.MidPoint, "Stat: " + garvotorFormat.format(locFinalSation.toStat, 3));
                    }
                }
            }

            foreach (var oneConnector in WeldeLin.Get().dictConnectors.Values)
            {
                if (oneConnector.IsFinalizedReal == true)
                {
                    drawFinalizedDates(GL, oneConnector.EndPoint, oneConnector.TotalFinalizationReal.ToShortDateString());
                }
            }
        }


        /// <summary>
        /// Places one text flag at the given point through infoTool; the public overload calls this
        /// for each flag.
        /// </summary>
        static private void drawFinalizedDates(lorlaZa.localDisplayList GL, GeoPoint gP, string locText)
        {
            infoTool.drawInfoFlag(GL, gP, locText);
        }


        /// <summary>
        /// Decides whether an object that is already final gets the new date, and returns that
        /// decision. Only TotalFinalizationReal is written here, because IsFinalizedReal is already
        /// true. While askForOverride is true the user is asked about each object. The two ref
        /// flags belong to the caller, so this state carries over from one object to the next.
        /// </summary>
        static bool testOverride(weldelinObjekt kO, DateTime finalDate, ref bool askForOverride, ref bool isAsked)
        {
            bool doTheOverride = false;

            if (askForOverride == false)
            {
                doTheOverride = true;
            }
            else
            {
                if (garvotorMessageBox.ShowMessage(kO.ToString() + " ist bereits Final ... mit dem vorhandenen Datum " +
                                              kO.TotalFinalizationReal.ToShortDateString() +
                                              ".\n Soll das Datum geändert werden auf " + finalDate.ToShortDateString() + "?") ==
                                              System.Windows.Forms.DialogResult.Yes)
                {
                    doTheOverride = true;
                }
            }

            if (doTheOverride == true)
            {
                kO.TotalFinalizationReal = finalDate;
            }


            // The "change all" question is asked only once per run, after the first already-final
            // object; answering Yes turns off further asking, so every later final object is
            // overwritten without a prompt.
            if (askForOverride == true && isAsked == false)
            {
                isAsked = true;
                if (garvotorMessageBox.ShowMessage("Sollen alle von Final geändert werden?") == System.Windows.Forms.DialogResult.Yes)
                {
                    askForOverride = false;
                }
            }

            return doTheOverride;
        }

        /// <summary>
        /// Stamps finalDate on every selected manhole, then pipe, then connector. Objects that are
        /// not yet final are set at once. Objects that are already final go through testOverride.
        /// One pair of ask flags is shared by all three loops, so a "change all" answer given on a
        /// manhole also covers the pipes and connectors after it.
        /// </summary>
        public static void setDatesToObjekts(DateTime finalDate)
        {

            bool askForOverride = true;
            bool askIsDone = false;
            //
            // alle selectierten Objekte mit Datum versehen
            //
            foreach (var oneManhole in WeldeLin.Get().dictManholes.Values)
            {
                if (oneManhole.isSelected == true)
                {
                    if (oneManhole.IsFinalizedReal == false)
                    {
                        oneManhole.IsFinalizedReal = true;
                        oneManhole.TotalFinalizationReal = finalDate;
                    }
                    else
                    {
                        testOverride(oneManhole, finalDate, ref askForOverride, ref askIsDone);
                    }

                    oneManhole.isSelected = false;
                }
            }

            foreach (var onePipe in WeldeLin.Get().dictPipes.Values)
            {
                if (onePipe.isSelected == true)
                {
                    if (onePipe.IsFinalizedReal == false)
                    {
                        onePipe.IsFinalizedReal = true;
                        onePipe.TotalFinalizationReal = finalDate;
                    }
                    else
                    {
                        bool overRide = testOverride(onePipe, finalDate, ref askForOverride, ref askIsDone);
                    }
                    onePipe.isSelected = false;
                }
            }

            foreach (var oneConnector in WeldeLin.Get().dictConnectors.Values)
            {
                if (oneConnector.isSelected == true)
                {
                    if (oneConnector.IsFinalizedReal == false)
                    {
                        oneConnector.IsFinalizedReal = true;
                        oneConnector.TotalFinalizationReal = finalDate;
                        // After a connector's date changes, SyncManholeProperties is called,
                        // whether the date was new or overwritten after a Yes.
                        oneConnector.SyncManholeProperties();
                    }
                    else
                    {
                        if (testOverride(oneConnector, finalDate, ref askForOverride, ref askIsDone) == true)
                            oneConnector.SyncManholeProperties();
                    }
                }
                // This line sits outside the selection check, so the mark is cleared on every
                // connector, selected or not.
                oneConnector.isSelected = false;
            }
        }

        /// <summary>
        /// Marks objects whose points fall inside the closed polyline. Manholes are tested by their
        /// centre. Pipes need both the start and the end inside, and connectors need both the
        /// connecting point and the end point inside. Objects outside are left as they were, so
        /// marks from earlier selections are kept.
        /// </summary>
        public static void selelectByPolygon(GeometrieManager.GeoObjectPolyline polygon)
        {
            GeoToolInside objLocPointIn = new GeoToolInside();
            bool hh =  objLocPointIn.AddLine(polygon);

            foreach (var oneManhole in WeldeLin.Get().dictManholes.Values)
            {
                if (objLocPointIn.CheckPointInside(oneManhole.Schachtmitte) == true)
                {
                    oneManhole.isSelected = true;
                }
            }
            foreach (var onePipe in WeldeLin.Get().dictPipes.Values)
            {
                if (objLocPointIn.CheckPointInside(onePipe.Haltungsanfang) == true)
                {
                    if (objLocPointIn.CheckPointInside(onePipe.Haltungsende) == true)
                        onePipe.isSelected = true;
                }
            }

            foreach (var oneConnector in WeldeLin.Get().dictConnectors.Values)
            {
                if (objLocPointIn.CheckPointInside(oneConnector.ConnectingPoint) == true)
                {
                    if (objLocPointIn.CheckPointInside(oneConnector.EndPoint) == true)
                        oneConnector.isSelected = true;
                }
            }
        }


        /// <summary>
        /// Removes finalization from the selected objects only. Each date is reset to
        /// DateTime.MinValue and the selection mark is cleared.
        /// </summary>
        public static void delFinaliseSelected()
        {
            foreach (var oneManhole in WeldeLin.Get().dictManholes.Values)
            {
                if (oneManhole.isSelected == true)
                {
                    oneManhole.IsFinalizedReal = false;
                    oneManhole.TotalFinalizationReal = DateTime.MinValue;
                    oneManhole.isSelected = false;
                }
            }
            foreach (var onePipe in WeldeLin.Get().dictPipes.Values)
            {
                if (onePipe.isSelected == true)
                {
                    onePipe.IsFinalizedReal = false;
                    onePipe.TotalFinalizationReal = DateTime.MinValue;
                    onePipe.isSelected = false;
                }
            }


            foreach (var oneConnector in WeldeLin.Get().dictConnectors.Values)
            {
                if (oneConnector.isSelected == true)
                {
                    oneConnector.IsFinalizedReal = false;
                    oneConnector.TotalFinalizationReal = DateTime.MinValue;
                    oneConnector.isSelected = false;
                }
            }
        }

        /// <summary>
        /// Resets finalization on every manhole, pipe and connector, whether selected or not, and
        /// leaves the selection marks unchanged.
        /// </summary>
        public static void delFinaliseALL()
        {
            foreach (var oneManhole in WeldeLin.Get().dictManholes.Values)
            {
                oneManhole.IsFinalizedReal = false;
                oneManhole.TotalFinalizationReal = DateTime.MinValue;
            }
            foreach (var onePipe in WeldeLin.Get().dictPipes.Values)
            {
                onePipe.IsFinalizedReal = false;
                onePipe.TotalFinalizationReal = DateTime.MinValue;
            }
            foreach (var oneConnector in WeldeLin.Get().dictConnectors.Values)
            {
                oneConnector.IsFinalizedReal = false;
                oneConnector.TotalFinalizationReal = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Adds up the quantities that were finished by WeldeLin.Get()._deadLine and returns their
        /// price through getTotalRevenue. The print container is cleared first, so only this run's
        /// entries are priced. Manhole quantities go in whole, once each. A pipe's quantities are
        /// scaled by how much of it was done by the deadline.
        /// </summary>
        static public double getTotalRevenueDeadline()
        {
            globalPrintContainer.Clear();

            double totalStrecke = 0.0;

            double SchachtStrecke = 0.0;
            double percentOfStreach = 0.0;
            string locOZ = "";
            var countedManholes = new System.Collections.Generic.HashSet<GarvotorSchacht>();

            foreach (var onePipe in WeldeLin.Get().dictPipes.Values)
            {
                // Each pipe adds both of its manholes; a manhole shared by several pipes is
                // added only once, by the first pipe it touches.
                if (onePipe.Manhole1.IsFinalizedReal)
                {
                    // A manhole counts only if its date is on or before the deadline. It takes the
                    // IsPitSlope value of the first pipe that adds it.
                    if (onePipe.Manhole1.TotalFinalizationReal <= WeldeLin.Get()._deadLine && countedManholes.Add(onePipe.Manhole1))
                    {
                        getTotalRevenueDeadlineDrain(onePipe.Manhole1, onePipe.IsPitSlope);
                    }
                }

                if (onePipe.Manhole2.IsFinalizedReal)
                {
                    if (onePipe.Manhole2.TotalFinalizationReal <= WeldeLin.Get()._deadLine && countedManholes.Add(onePipe.Manhole2))
                    {
                        getTotalRevenueDeadlineDrain(onePipe.Manhole2, onePipe.IsPitSlope);
                    }
                }

                if (onePipe.IsFinalizedReal || onePipe.FinalList.Count != 0)
                {
                    // A pipe passes if it is only partly finalized, or if it is fully finalized on
                    // or before the deadline. A fully finalized pipe with a later date is skipped.
                    if (!onePipe.IsFinalizedReal || !(onePipe.TotalFinalizationReal > WeldeLin.Get()._deadLine))
                    {
                        // The station reached by the deadline, minus half the base diameter of the
                        // first manhole. Example: station 12.5 with a 1.0 diameter gives 12.0.
                        SchachtStrecke = onePipe.stationAtDeadline(WeldeLin.Get()._deadLine) - onePipe.Manhole1.BasisDurchmesser / 2.0;

                        totalStrecke = SchachtStrecke;

                        // Fraction of the pipe done by the deadline; earthwork, shoring, bedding,
                        // casing, backfill and soil exchange quantities are scaled by it. Example: 12.0 m
                        // of a 40.0 m pipe gives 0.3. A zero Rohrlaenge makes this infinite or
                        // NaN.
                        percentOfStreach = totalStrecke / onePipe.Rohrlaenge;

                        foreach (QuantityContainer oneQCAushub in onePipe.AushubMengen)
                        {
                            locOZ = WeldeLin.Get().GetSoilOZ(oneQCAushub.LayerIndex, oneQCAushub.maxDepth, onePipe.GetDewateringTypeParent(), onePipe);
                            globalPrintContainer.AddTotalResult(locOZ, LVText.AushubText, oneQCAushub.MengeValue * percentOfStreach, QtoTypes.Aushub, oneQCAushub.MengeEinheit);
                        }

                        foreach (QuantityContainer oneQCVerbau in onePipe.VerbauMengen)
                        {
                            locOZ = WeldeLin.Get().getShoringOZbyLevel(oneQCVerbau.maxDepth, onePipe, LVText.VerbauText);
                            // Shoring is scaled by percentOfStreach like the other pipe
                            // quantities.
                            globalPrintContainer.AddTotalResult(locOZ, LVText.VerbauText, oneQCVerbau.MengeValue * percentOfStreach, QtoTypes.Verbau, oneQCVerbau.MengeEinheit);
                        }

                        foreach (QuantityContainer oneQCAuflager in onePipe.AuflagerMengen)
                        {
                            locOZ = WeldeLin.Get().GetOZbyName(LVText.AuflagerText, onePipe);
                            globalPrintContainer.AddTotalResult(locOZ, LVText.AuflagerText, oneQCAuflager.MengeValue * percentOfStreach, QtoTypes.Auflager, oneQCAuflager.MengeEinheit);
                        }

                        foreach (QuantityContainer oneQCCoverAuflager in onePipe.AuflagerMengenB)
                        {
                            locOZ = WeldeLin.Get().GetOZbyName(LVText.AuflagerTextCover, onePipe);
                            globalPrintContainer.AddTotalResult(locOZ, LVText.AuflagerTextCover, oneQCCoverAuflager.MengeValue * percentOfStreach, QtoTypes.Auflager, oneQCCoverAuflager.MengeEinheit);
                        }
                        // Umamntelung vom Rohr ...
                        string rohrOZ = "";
                        foreach (QuantityContainer oneQCensack in onePipe.UmmantelungsMengen)
                        {
                            // With isSeparateCover set, casing quantities are booked under the
                            // casing text; otherwise they go under the plain casing text. The text
                            // used becomes the label of the entry.
                            if (WeldeLin.Get().isSeparateCover)
                            {
                                locOZ = WeldeLin.Get().GetOZbyName(LVText.RohrEnsackung1MantelText, onePipe);
                                rohrOZ = LVText.RohrEnsackung1MantelText;
                            }
                            else
                            {
                                locOZ = WeldeLin.Get().GetOZbyName(LVText.RohrEnsackung1Text, onePipe);
                                rohrOZ = LVText.RohrEnsackung1Text;
                            }

                            globalPrintContainer.AddTotalResult(locOZ, rohrOZ, oneQCensack.MengeValue * percentOfStreach, QtoTypes.Ummantelung, oneQCensack.MengeEinheit);
                        }
                        foreach (QuantityContainer oneQCensackCover in onePipe.UmmantelungsMengen2)
                        {
                            locOZ = WeldeLin.Get().GetOZbyName(LVText.RohrEnsackung1MantelTextReal, onePipe);
                            globalPrintContainer.AddTotalResult(locOZ, LVText.RohrEnsackung1MantelTextReal, oneQCensackCover.MengeValue * percentOfStreach, QtoTypes.Ummantelung, oneQCensackCover.MengeEinheit);
                        }

                        // Schichtenpositions !!
                        locOZ = WeldeLin.Get().GetOZbyName(LVText.VerfuellungsLayerTextAll, onePipe);
                        foreach (QuantityContainer oneQCLayerAll in onePipe.VerfuellungungsMengen)
                        {
                            globalPrintContainer.AddTotalResult(locOZ, LVText.VerfuellungsLayerTextAll, oneQCLayerAll.MengeValue * percentOfStreach, QtoTypes.Verfuellung, oneQCLayerAll.MengeEinheit);
                        }

                        // Bodenaustausch ...
                        locOZ = WeldeLin.Get().GetOZbyName(LVText.BodenaustauschText, onePipe);
                        foreach (QuantityContainer oneQCBodenaus in onePipe.BodenAustauschMenge)
                        {
                            globalPrintContainer.AddTotalResult(locOZ, LVText.BodenaustauschText, oneQCBodenaus.MengeValue * percentOfStreach, QtoTypes.Bodenaustausch, oneQCBodenaus.MengeEinheit);
                        }
                        foreach (QuantityContainer oneQCBodeEinbau in onePipe.BodenAustauschMengeEinbau)
                        {
                            globalPrintContainer.AddTotalResult(locOZ, LVText.BodenaustauschEinbauText, oneQCBodeEinbau.MengeValue * percentOfStreach, QtoTypes.BodenaustauschEinbau, oneQCBodeEinbau.MengeEinheit);
                        }

                        // The pipe length goes under the pipe's own position when
                        // isPositionAtObjects is set, and under PipeOZ otherwise.
                        if (WeldeLin.Get().isPositionAtObjects == true)
                        {
                            locOZ = onePipe.GetIndividualOZByType(isl_mengenTypen.Rohr);
                        }
                        else
                        {
                            locOZ = onePipe.PipeOZ;
                        }

                        // The pipe length goes in as the unscaled distance in metres. The other
                        // quantities above were multiplied by the fraction.
                        globalPrintContainer.AddTotalResult(locOZ, LVText.PipeText, totalStrecke, QtoTypes.Rohr, Einheiten.Einheit.m);
                    }
                }
            }


            return getTotalRevenue();
        }

        /// <summary>
        /// Adds one manhole's quantities to the print container at full value. Excavation is always
        /// added. The support is skipped for existing manholes and end manholes. Trench shoring is
        /// skipped when the pipe that added the manhole uses pit slopes.
        /// </summary>
        static void getTotalRevenueDeadlineDrain(GarvotorSchacht currentManhole, bool isPitSlope)
        {
            foreach (QuantityContainer oneQCAushub in currentManhole.AushubMengeListe)
            {
                globalPrintContainer.AddTotalResult(WeldeLin.Get().GetSoilOZ(oneQCAushub.LayerIndex, currentManhole.SchachtGrubentiefe, currentManhole.entwaesserungsType, currentManhole), LVText.AushubText,
                                                    oneQCAushub.MengeValue, QtoTypes.Aushub, oneQCAushub.MengeEinheit);
            }

            if ((!currentManhole.IsExisting) && (!currentManhole.IsEndManhole))
            {
                QuantityContainer oneQCAuflager = currentManhole.GetSupport();
                globalPrintContainer.AddTotalResult(WeldeLin.Get().GetOZbyName(LVText.DrainAuflager, currentManhole), LVText.DrainAuflager, oneQCAuflager.MengeValue,
                                                    QtoTypes.Auflager, oneQCAuflager.MengeEinheit);
            }

            if (!isPitSlope)
            {
                QuantityContainer oneQCVerbau = currentManhole.TrenchShoring;
                globalPrintContainer.AddTotalResult(WeldeLin.Get().getShoringOZbyLevel(oneQCVerbau.maxDepth, currentManhole,
                                                                                        LVText.VerbauText), LVText.VerbauText, oneQCVerbau.MengeValue,
                                                    QtoTypes.Verbau, oneQCVerbau.MengeEinheit);
            }
        }



        /// <summary>
        /// Prices every entry in the global print container: each result is multiplied by the unit
        /// price found for its position number. Example: 3.5 units at 20.0 add 70.0.
        /// </summary>
        static public double getTotalRevenue()
        {
            // between function (Schacht und Haltung)
            string actOZ = "";
            double totalPrice = 0.0;
            double actPrice = 0.0;


            foreach (iPrintContainer oneResult in globalPrintContainer.ListToPrint)
            {
                actOZ = oneResult.OZ;
                actPrice = Leistungsverzeichnis.Instance.GetPriceByOZ(actOZ);

                // A price of zero or less adds nothing and instead leaves a warning that names the
                // position number.
                if (actPrice > 0.0)
                {
                    totalPrice += oneResult.Result * actPrice;
                }
                else
                {
                    GARVOTOR_errorList._Instance.addWarning("keine Kosteninformation vorhanden für \n\r" + actOZ);
                }
            }

            // The warnings are shown only the first time on the WeldeLin instance. ShowErrors then
            // clears the list, and later calls leave their warnings in the error list.
            if (WeldeLin.Get().hasFinalErrorsShown == false)
            {
                bool showFinalErrors = errorTool.ShowErrors("Fehler beim Finalisieren", true);
                WeldeLin.Get().hasFinalErrorsShown = true;
            }

            return totalPrice;
        }

        /// <summary>
        /// Returns true as soon as any manhole or connector is fully finalized, or any pipe is
        /// fully or partly finalized. It returns false when none is, including when all collections
        /// are empty.
        /// </summary>
        public static bool workWithFinalisation()
        {
            foreach (var oneManhole in WeldeLin.Get().dictManholes.Values)
            {
                if (oneManhole.IsFinalizedReal == true)
                    return true;
            }

            foreach (var onePipe in WeldeLin.Get().dictPipes.Values)
            {
                if ((onePipe.IsFinalizedReal == true) || (onePipe.FinalList.Count > 0))
                    return true;
            }

            foreach (var oneConnector in WeldeLin.Get().dictConnectors.Values)
            {
                if (oneConnector.IsFinalizedReal == true)
                    return true;
            }

            return false;
        }
    }
}
