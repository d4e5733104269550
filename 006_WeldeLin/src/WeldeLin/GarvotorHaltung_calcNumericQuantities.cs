/*
 * Rebuilds every quantity-takeoff collection of this run from its trench stations, soil exchanges,
 * crossings and pipe data. All lists are cleared first. When the run has its own trench,
 * excavation, pavement, planum, dewatering, shoring, fill, soil-exchange and crossing quantities
 * are built; support, pipe cover, fill replacement, soil removal and pipe length follow regardless
 * of the trench. Most sections filter trench stations by meaning flags, walk consecutive pairs and
 * add a QuantityContainer only when IsQuantityTakeOff accepts the position code for
 * KostentraegerID. Soil removal must run last because it sums the excavation, soil-exchange and
 * fill lists built earlier.
 */
using talneRa;
using solvino;
using static solvino.Einheiten;
using fennoNor;
using WeldeLin.TrenchStations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WeldeLin
{
    public partial class GarvotorHaltung
    {
        /// <summary>
        /// Must run as a whole: every section below only adds to lists that are emptied at the
        /// start, so calling it again replaces the previous results instead of piling new ones onto
        /// them.
        /// </summary>
        private void CalculateNumericQuantities()
        {
            // Placeholders only; GetPipeAreas overwrites both through its out parameters.
            double cutCircleRadius = 0.0;
            double cutCircleArea = 0.0;

            // The returned circle area and the two cut-circle values are kept for the pipe support
            // and pipe cover sections further down, which run after the trench block.
            double circleArea = GetPipeAreas(out cutCircleRadius, out cutCircleArea);



            // Each collection is emptied here because the sections below only call Add on them;
            // without this, repeated calculations would count the same sections twice.
            aushubMengen.Clear();
            auflagerMengen.Clear();
            planumMengen.Clear();

            ummantelungsMengen.Clear();
            auflagerMengenB.Clear();
            ummantelungsMengen2.Clear();
            verbauMengen.Clear();
            verfuellungungsMengen.Clear();
            verfuellungungErsatz.Clear();
            bodenAustauschMenge.Clear();
            bodenAustauschMengeEinbau.Clear();
            rohrMengen.Clear();
            QuerungsMengen.Clear();
            numericQuantities.Clear();


            // The axis is recomputed before the pavement step because CreatePavement receives it
            // as its reference line.
            middleAxis = GetNewMiddleAxis();
            double length = EndStatPitCalc - StartStatPitCalc;


            // Everything up to the end of this block depends on the run having its own trench:
            // excavation, pavement, planum, dewatering, second pipe, shoring, fill, soil exchange
            // and crossings.
            if (HasOwnTrench())
            {
                // Aushub der Graeben erstellen

                string osz;

                // The removal layers and the installation layers of the pavement are built
                // separately, and each only when that list has layers; the cutOrFill value tells
                // CreatePavement which side it is building.
                if (AushubOberbau.Count > 0)
                {
                    CreatePavement(middleAxis, cutOrFill.Aushub);
                }

                if (EinbauOberbau.Count > 0)
                {
                    CreatePavement(middleAxis, cutOrFill.Einbau);
                }

                // Sloped trench: excavation is split at every station whose meaning changes the
                // cross-section, and one volume is built for each pair of neighbouring stations.
                if (isPitSlope)
                {
                    // zunächst gleich mit Boeschung ausführen,
                    // waere aber auch alternativ ohne moeglich
                    List<TrenchStation> sL = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.Kink | TrenchStationMeanings.WidthChange | TrenchStationMeanings.Support | TrenchStationMeanings.Exchange | TrenchStationMeanings.DepthStepLV | TrenchStationMeanings.Pavement | TrenchStationMeanings.TrenchEnd | TrenchStationMeanings.Prolongation | TrenchStationMeanings.OtherChange | TrenchStationMeanings.UserShoring)).ToList();

                    // With N filtered stations this gives N-1 sections; zero or one station
                    // produces no excavation at all.
                    for (int i = 0; i < sL.Count - 1; i++)
                    {
                        TrenchStation ts1 = sL[i];
                        TrenchStation ts2 = sL[i + 1];

                        // The section length is rounded to three decimals, so stations at 10.0 and
                        // 12.34567 give 2.346.
                        length = Math.Round(ts2.StationValue - ts1.StationValue, 3);

                        // The deeper of the start depth and the depth just before the end station
                        // decides the soil position, so a section is never priced for a shallower
                        // class than its deepest point.
                        double depthMax = Math.Max(ts1.GetSignificantDepthCut(), ts2.GeomBefore.DepthCut);

                        // The soil position code is looked up for the range from 0 down to
                        // depthMax, taking the dewatering type of the parent into account.
                        osz = WeldeLin.Get().GetSoilOZ(0, depthMax, GetDewateringTypeParent(), (weldelinObjekt)this);

                        if (WeldeLin.Get().IsQuantityTakeOff(osz, QtoTypes.Aushub, KostentraegerID))
                        {
                            QuantityContainer quant;

                            // The station value in the description makes each section's container
                            // distinguishable in the output.
                            quant = new QuantityContainer(osz, Einheiten.Einheit.m3, "Aushub für " + nummer + " bei Station " + ts1.StationValue.ToString(), QtoTypes.Aushub, cLink);

                            double dMidStat;
                            // The lower layer width at the start station uses the width following
                            // ts1 and its significant cut depth; the out value helpvalue comes
                            // back together with it and feeds the helper below.
                            dMidStat = GetLowerLayerWidthValue(ts1.GetFollowingTrenchWidth(), 0, ts1.GetSignificantDepthCut(), out double helpvalue);

                            // k3 is a base copy of quant typed midWdth; it holds the start-side
                            // width as a helper value, not a quantity of its own.
                            QuantityContainer k3 = quant.CreateBaseCopy(QtoTypes.midWdth);

                            k3.FromFormattableFunc(FormulaCollection.Average, ("b", dMidStat), ("h", helpvalue));

                            // The same lookup for the end station, but with the width and cut
                            // depth on the side before ts2, so both ends describe the same
                            // section.
                            dMidStat = GetLowerLayerWidthValue(ts2.GetPreviousTrenchWidth(), 0, ts2.GetPreviousDepthCut(), out helpvalue);

                            QuantityContainer k4 = quant.CreateBaseCopy(QtoTypes.midWdth);

                            k4.FromFormattableFunc(FormulaCollection.Average, ("b", dMidStat), ("h", helpvalue));


                            // Boeschung
                            quant.AddHelpValue(k3, Einheiten.Einheit.m);
                            // Both width helpers are attached in metres so they appear together
                            // with the excavation volume.
                            quant.AddHelpValue(k4, Einheiten.Einheit.m);

                            // The first argument is the descriptive formula text; the second is
                            // the evaluated expression, assembled from the rounded length, both
                            // helper results and both end depths.
                            quant.SetFormulas("ͽV=( (b1 + (h1 + h2) * Bp) + (b2 + (h3 + h4) * Bp) ) / 2 * h2 ... Formel aus GarvotorHaltung_calcNumericQuantities.cs - Räumlicher (aka krummer) Boeschungsausgleich von zwei Boeschungen", WeldeLin.F(length) + " * ((" + WeldeLin.F(k3.FirstResult) + "+(" + WeldeLin.F(ts1.GetSignificantDepthCut())
                                + " + " + WeldeLin.F(k4.FirstResult) + "+(" + WeldeLin.F(ts2.GeomBefore.DepthCut) + ")*Bp) /2)");

                            // Only sections whose soil code passed the takeoff check reach the
                            // excavation list, which RealExcavationVolume later reads for soil
                            // removal.
                            aushubMengen.Add(quant);

                        }

                    }

                }

                // The planum is built after pavement and excavation within the trench block.
                CakculatePlanum();

                // Dewatering is billed per metre under the fixed name of the single-well item at
                // depth level 0.
                if (isWaterDrainige)
                {
                    // Wasserhaltung
                    osz = WeldeLin.Get().GetOZbyName("Einzelbrunnen-Entwässerung Tiefenstufe 0", this);

                    deWatering = new QuantityContainer(osz, Einheiten.Einheit.m, string.Format("Wasserhaltung ({0}) für {1}", "Einzelbrunnen-Entwässerung Tiefenstufe 0", this), QtoTypes.Wasserhaltung, cLink);

                    string FormelText;
                    // In a partial calculation only the defined section length is billed;
                    // otherwise the full run length haltungslaenge is used.
                    if (IsPartialCalculation(out GARVOTOR_FinalizationReal garvoTor_Finalization))
                    {
                        FormelText = WeldeLin.F(garvoTor_Finalization.GetDefinitionLength());
                    }
                    else
                    {
                        FormelText = WeldeLin.F(haltungslaenge);
                    }

                    deWatering.SetFormulas("Entwässerung Länge", FormelText);
                }
                if (secondPipe != null)
                {
                    // The second pipe computes its own quantities, but only over the trench
                    // stations between the start and end of the pipe zone.
                    secondPipe.calcMasses(GetTrenchStationsBetweenStations(StartLeitungszone, EndeLeitungszone));
                }

                //Wenn im Wasserbaum ein Verbau per Meterabrechnung eingegeben ist, 
                //muss die Verrechnug gemäß 'Verbau, Rechnen per Meterabrechnung' erfolgen
                bool isUserShoringDefined = false;
                // Shored trench (no slope): shoring walls and fill by section are built here.
                if (!isPitSlope)
                {
                    // A user-defined shoring list with at least one station switches off both
                    // whole-run paths below, so shoring is then always computed per section.
                    if (listOfShoring != null)
                    {
                        if (listOfShoring.UserStationList.Count > 0)
                        {
                            isUserShoringDefined = true;
                        }
                    }
                    //Cover
                    List<TrenchStation> sL = null;

                    // With coverHorIndex 0, pavement boundaries do not split shoring sections; any
                    // other value adds Pavement to the filter and gives more, shorter sections.
                    if (coverHorIndex == 0)
                    {
                        sL = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.Kink | TrenchStationMeanings.DepthStep125 | TrenchStationMeanings.DepthStepLV | TrenchStationMeanings.TrenchEnd | TrenchStationMeanings.Prolongation | TrenchStationMeanings.OtherChange | TrenchStationMeanings.UserShoring | TrenchStationMeanings.TopSoilElevation)).ToList();
                    }
                    else
                    {
                        sL = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.Kink | TrenchStationMeanings.DepthStep125 | TrenchStationMeanings.DepthStepLV | TrenchStationMeanings.Pavement | TrenchStationMeanings.TrenchEnd | TrenchStationMeanings.Prolongation | TrenchStationMeanings.OtherChange | TrenchStationMeanings.UserShoring | TrenchStationMeanings.TopSoilElevation)).ToList();
                    }

                    // Meter billing: a single shoring container covers the whole run, taking its
                    // length and level from the outer stations.
                    if (WeldeLin.Get().IsStandardShoringAsMeters() && !isUserShoringDefined)
                    {
                        double shoringLevel = 0;

                        // Needs at least one filtered station; First and Last return the outer
                        // stations of the run.
                        TrenchStation tSFirst = sL.First();
                        TrenchStation tSLast = sL.Last();



                        // With cover in pipe, the length is the run length and the level is the
                        // average of both manhole depths plus the thickness below the invert at
                        // the first station, e.g. (3.0 + 2.5) / 2 + 0.15 = 2.90.
                        if (WeldeLin.Get().isCoverInPipe)
                        {
                            length = haltungslaenge;
                            shoringLevel = Math.Round(((Manhole1.SchachtTiefeVonGelaende + Manhole2.SchachtTiefeVonGelaende) / 2) + DickeUnterSohle(tSFirst.StationValue), 2);

                        }
                        else
                        {
                            // Otherwise the length is the span between the outer stations and the
                            // level is the mean of their shoring depths, rounded to two decimals.
                            length = Math.Round(tSLast.StationValue - tSFirst.StationValue, 3);
                            shoringLevel = Math.Round((tSFirst.GeomBehind.DepthShoring + tSLast.GeomBefore.DepthShoring) / 2, 2);
                        }

                        // The shoring position code is chosen by this level, so the rounding above
                        // can decide which depth class applies.
                        string OzAsString = WeldeLin.Get().getShoringOZbyLevel(shoringLevel, this, "Meterabrechnung Verbau (pro lfd.m)");

                        if (WeldeLin.Get().IsQuantityTakeOff(OzAsString, QtoTypes.Verbau, KostentraegerID))
                        {

                            // Although the unit is m2, the only single quantity added is a length;
                            // for this path the shoring depth appears only as text and as
                            // maxDepth.
                            QuantityContainer helpCover = new QuantityContainer(OzAsString, solvino.Einheiten.Einheit.m2, "Verbau für " + ToString(), QtoTypes.Verbau, cLink);

                            if (WeldeLin.Get().isCoverFromMidDepth)
                            {
                                helpCover.MengePosText += "Bereich (aktuell) zwischen den Stationen gemittelt aus dem Graben (Mitte): " + shoringLevel.ToString();
                            }

                            helpCover.AddSingleQuantity("Stationsdifferenz: Länge der Schlitzwand", length);
                            // Whether both trench walls count is decided here by isShoringDouble;
                            // the per-section path below uses isHalfCover for the same question.
                            if (WeldeLin.Get().isShoringDouble)
                            {
                                helpCover.AddFactor(2);
                                helpCover.OverrideProsa("Die Schlitzwand/ Grabenverbau wird auf beiden Seiten des Grabens eingerechnet, da dieses eingestellt ist. Daher wird die Menge Doppelt gerechnet.");
                            }

                            // maxDepth records the deeper outer end so that the deepest point
                            // stays visible for the whole-run container.
                            helpCover.maxDepth = Math.Max(tSFirst.GeomBehind.DepthShoring, tSLast.GeomBefore.DepthShoring);

                            // The container is stored under the first station, which sorts it in
                            // along the run.
                            addCoverToList(helpCover, tSFirst.StationValue);
                        }
                    }
                    else
                    {
                        // The default overhang from the options only remains when the per-section
                        // path runs; the mid-depth path replaces it with a value looked up for its
                        // level.
                        double overhang = WeldeLin.Get().optVerbauUeberstand;

                        // Mid-depth path: one container for the whole run, with the level averaged
                        // from the outer stations; a user shoring list disables it.
                        if (WeldeLin.Get().isCoverFromMidDepth && !isUserShoringDefined)
                        {
                            TrenchStation tSFirst = sL.First();
                            TrenchStation tSLast = sL.Last();

                            length = Math.Round(tSLast.StationValue - tSFirst.StationValue, 3);

                            double shoringLevel = Math.Round((tSFirst.GeomBehind.DepthShoring + tSLast.GeomBefore.DepthShoring) / 2, 2);
                            // The overhang depends on the averaged level, so a deeper average can
                            // produce a larger overhang.
                            overhang = WeldeLin.Get().GetTrenchShoringOverhang(shoringLevel);


                            double maxDepth = Math.Max(tSFirst.GeomBehind.DepthShoring, tSLast.GeomBefore.DepthShoring);


                            string OzAsString = WeldeLin.Get().getShoringOZbyLevel(shoringLevel, this, "Meterabrechnung Verbau (pro lfd.m)");
                            if (WeldeLin.Get().IsQuantityTakeOff(OzAsString, QtoTypes.Verbau, KostentraegerID))
                            {
                                // The description shows the averaged level with three decimals as
                                // the range it applies to.
                                QuantityContainer helpCover = new QuantityContainer(OzAsString, solvino.Einheiten.Einheit.m2, "Verbau für " + ToString() + " im Bereich von Station: " + garvotorFormat.format(shoringLevel, 3), QtoTypes.Verbau, cLink);

                                // The expression multiplies the length by the two end shoring
                                // depths together with the overhang, so the area is length times
                                // wall height.
                                helpCover.SetFormulas("Stationsdifferenz: Länge der Schlitzwand", WeldeLin.F(length) + " * (Verbau-Überstand (" + WeldeLin.F(tSFirst.GeomBehind.DepthShoring) + " + " + WeldeLin.F(tSLast.GeomBefore.DepthShoring) + " ) + "
                                    + WeldeLin.F(overhang) + ")");

                                helpCover.maxDepth = maxDepth;

                                addCoverToList(helpCover, tSFirst.StationValue);
                            }
                        }
                        else
                        {
                            // Per-section path: each pair of neighbouring filtered stations may
                            // produce one shoring container.
                            for (int i = 0; i < sL.Count - 1; i++)
                            {
                                TrenchStation tSA = sL[i];
                                TrenchStation tSB = sL[i + 1];
                                length = Math.Round(tSB.StationValue - tSA.StationValue, 3);
                                // Sections shorter than 0.002 are skipped, so coincident stations
                                // (rounded length 0.001 or 0) add nothing.
                                if (!(length < 0.002))
                                {
                                    // The level is the unrounded mean of the shoring depth behind
                                    // tSA and before tSB; it only serves to look up this section's
                                    // overhang.
                                    double sectionLevel = (tSA.GeomBehind.DepthShoring + tSB.GeomBefore.DepthShoring) / 2;
                                    //wird hier auch in der alten Version neu ermittelt, um den Level für den ÜStand zu ermitteln, wenn 
                                    //an einer Station Verbau unerwünscht ist, da es an der angrenzenden Baugrube oder ein anderer Schaft in der 
                                    //Haltung vorhanden ist
                                    double overhangOfSection = WeldeLin.Get().GetTrenchShoringOverhang(sectionLevel);
                                    // IgnoreDin4124 forces shoring for every section; otherwise
                                    // tSA.IsShoringSection(tSB) decides whether the section needs
                                    // shoring at all.
                                    if (IgnoreDin4124 || tSA.IsShoringSection(tSB))
                                    {
                                        //defining Max Depth of Section, could be not a realy full shoring for legal space consideration
                                        double maxShoringOfSec = Math.Max(tSA.GeomBehind.DepthShoring, tSB.GeomBefore.DepthShoring);
                                        // The position code is found by station and by the
                                        // section's maximum shoring depth; the takeoff check then
                                        // uses the code held in the created container.
                                        QuantityContainer helpCover = new QuantityContainer(getShoringOzAtStation(tSA.StationValue, maxShoringOfSec, this, "Meterabrechnung Verbau (pro lfd.m)"), solvino.Einheiten.Einheit.m2, "Verbau für " + ToString() + " bei Station " + tSA.StationValue,
                                            QtoTypes.Verbau, cLink);

                                        if (WeldeLin.Get().IsQuantityTakeOff(helpCover.MengeOz, QtoTypes.Verbau, KostentraegerID))
                                        {
                                            // The expression is the section length times the two
                                            // end shoring depths together with the overhang of
                                            // this section.
                                            helpCover.SetFormulas("Stationsdifferenz: Länge der Schlitzwand", WeldeLin.F(length) + " * (Verbau-Überstand (" + WeldeLin.F(tSA.GeomBehind.DepthShoring)
                                                + " + " + WeldeLin.F(tSB.GeomBefore.DepthShoring) + " ) + "
                                                + WeldeLin.F(overhangOfSection) + ")");

                                            // Unless only half the cover is set, both walls are
                                            // counted through a factor of 2.
                                            if (!isHalfCover)
                                            {
                                                helpCover.AddFactor(2);
                                            }
                                            helpCover.maxDepth = maxShoringOfSec;
                                            // Stored under the section start station like the
                                            // whole-run containers.
                                            addCoverToList(helpCover, tSA.StationValue);
                                        }
                                    }
                                }


                            }
                        }
                    }


                    #region Boden aus Grabenkasten, je Abschnitt in dem diese eingebaut wird
                    // Fill sections use their own station filter: besides the shared flags it adds
                    // WidthChange and Support, but leaves out Exchange, OtherChange and
                    // UserShoring, so fill and shoring sections need not line up.
                    sL = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.Kink
                                                                         | TrenchStationMeanings.WidthChange
                                                                         | TrenchStationMeanings.Support
                                                                         | TrenchStationMeanings.DepthStep125
                                                                         | TrenchStationMeanings.DepthStepLV
                                                                         | TrenchStationMeanings.Pavement
                                                                         | TrenchStationMeanings.TrenchEnd
                                                                         | TrenchStationMeanings.Prolongation
                                                                         | TrenchStationMeanings.TopSoilElevation)).ToList();

                    for (int i = 0; i < sL.Count - 1; i++)
                    {

                        var length1 = Math.Round(sL[i + 1].StationValue - sL[i].StationValue, 3);
                        // Each pair is handed to AddFillMassesSection with its rounded length;
                        // unlike shoring, zero-length pairs are not filtered out here.
                        AddFillMassesSection(length1, sL[i], sL[i + 1], d11Format);

                    }
                    #endregion
                }

                // Shared by every soil-exchange section below; each accepted section assigns a new
                // container to it.
                QuantityContainer quant2 = null;

                #region Bodenausstausch Einbau und Ausbau
                // Working values of the soil-exchange loop, overwritten for each trench section.
                double stationFrom1 = 0.0;
                double stationTo1 = 0.0;
                double depthAtLevel2 = 0.0;
                double depthAtLevel1 = 0.0;
                //Aushub der Bodenaustausche erstellen
                GARVOTOR_soilExchange bAu1Where2 = null;
                GARVOTOR_soilExchange bAu2Where2 = null;

                //ohne partial calc bei Baugrube wird bei Ihnen GetSoilExThickness(w) = 0 wenn 
                //Baugrubenbeginn zwischen Bodenausstausch-Materialwechsel-Stationen liegt

                List<GARVOTOR_soilExchange> extendedListOfSoilExchanges = new List<GARVOTOR_soilExchange>();

                // In a partial calculation the soil-exchange list is clipped to the finalization
                // range, adding interpolated entries at its borders so that the thickness at the
                // border is known.
                if (IsPartialCalculation(out GARVOTOR_FinalizationReal garvoTor_Finalization2))
                {
                    // Anpassung im tatsächliche Abschnitt der Baumaßnahmen!
                    for (int i = 0; i < bodenAustausch.Count - 1; i++)
                    {
                        //Wenn BU kleiner ist
                        if (bodenAustausch[i].Station < garvoTor_Finalization2.fromStat)
                        {
                            // When fromStat lies strictly between entries i and i+1, a new entry
                            // is placed at fromStat, with a thickness that interPolValue derives
                            // from the two neighbouring stations and thicknesses.
                            if (bodenAustausch[i + 1].Station > garvoTor_Finalization2.fromStat)
                            {
                                GARVOTOR_soilExchange bAu = new GARVOTOR_soilExchange("", garvoTor_Finalization2.fromStat, dataFunctions.interPolValue(garvoTor_Finalization2.fromStat, bodenAustausch[i].Station, bodenAustausch[i + 1].Station, bodenAustausch[i].Dicke, bodenAustausch[i + 1].Dicke));
                                extendedListOfSoilExchanges.Add(bAu);
                            }
                        }

                        // Entries inside the range, both borders included, are kept as they are.
                        if (bodenAustausch[i].Station >= garvoTor_Finalization2.fromStat)
                        {
                            if (bodenAustausch[i].Station <= garvoTor_Finalization2.toStat)
                            {
                                extendedListOfSoilExchanges.Add(bodenAustausch[i]);
                            }
                        }

                        if (bodenAustausch[i].Station < garvoTor_Finalization2.toStat)
                        {
                            // The same insertion for toStat; unlike the start-border entry, this
                            // one gets a new Guid string as its identifier.
                            if (bodenAustausch[i + 1].Station > garvoTor_Finalization2.toStat)
                            {
                                GARVOTOR_soilExchange bAu = new GARVOTOR_soilExchange(Guid.NewGuid().ToString(), garvoTor_Finalization2.toStat, dataFunctions.interPolValue(garvoTor_Finalization2.toStat, bodenAustausch[i].Station, bodenAustausch[i + 1].Station, bodenAustausch[i].Dicke, bodenAustausch[i + 1].Dicke));
                                extendedListOfSoilExchanges.Add(bAu);
                            }
                        }
                    }
                    // The loop above stops before the last entry, so it is checked here
                    // separately; last >= 0 covers an empty list.
                    int last = bodenAustausch.Count - 1;
                    if (last >= 0 && bodenAustausch[last].Station >= garvoTor_Finalization2.fromStat && bodenAustausch[last].Station <= garvoTor_Finalization2.toStat)
                    {
                        extendedListOfSoilExchanges.Add(bodenAustausch[last]);
                    }
                } //ganz
                else
                {
                    // A full calculation uses every soil exchange unchanged.
                    foreach (GARVOTOR_soilExchange tmp in bodenAustausch)
                    {
                        extendedListOfSoilExchanges.Add(tmp);
                    }
                }


                // Each pair of neighbouring exchange entries bounds one stretch; fewer than two
                // entries produce no soil-exchange quantities.
                for (int i = 0; i < extendedListOfSoilExchanges.Count - 1; i++)
                {
                    //Set Soil Exange for Calc - quick-and-dirty
                    bAu1Where2 = extendedListOfSoilExchanges[i];
                    bAu2Where2 = extendedListOfSoilExchanges[i + 1];

                    List<TrenchStation> sL = null;
                    // Only trench stations within this stretch (borders included, as the true
                    // argument suggests) that mark start, kink, width change, exchange or end
                    // split it further.
                    sL = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.Kink | TrenchStationMeanings.WidthChange | TrenchStationMeanings.Exchange | TrenchStationMeanings.TrenchEnd)).Where(s2 => s2.IsStationBetweenStations(bAu1Where2.Station, bAu2Where2.Station, true)).ToList();

                    for (int j = 0; j < sL.Count - 1; j++)

                    {
                        TrenchStation tS = sL[j];
                        stationFrom1 = tS.StationValue;
                        // For a manhole pit the section start is clamped to StartStatPit, so
                        // nothing before the pit is counted.
                        if (WeldeLin.Get().isManholePit)
                        {
                            if (stationFrom1 < StartStatPit)
                            {
                                stationFrom1 = StartStatPit;
                            }
                        }
                        // The exchange thickness is read at the clamped station, not at the trench
                        // station itself.
                        depthAtLevel1 = GetSoilExThickness(stationFrom1);

                        stationTo1 = sL[j + 1].StationValue;
                        // The matching clamp for the section end against EndStatPit.
                        if (WeldeLin.Get().isManholePit)
                        {
                            if (stationTo1 > EndStatPit)
                            {
                                stationTo1 = EndStatPit;
                            }
                        }
                        // Spans of 0.0011 or less are skipped, for instance when clamping moved
                        // both ends onto the same pit border.
                        if (Math.Abs(stationTo1 - stationFrom1) > 0.0011)
                        {
                            depthAtLevel2 = GetSoilExThickness(stationTo1);
                            osz = WeldeLin.Get().GetOZbyName("Bodenaustausch Ausbau", this);

                            if (WeldeLin.Get().IsQuantityTakeOff(osz, QtoTypes.Bodenaustausch, KostentraegerID))
                            {


                                quant2 = new QuantityContainer(osz, solvino.Einheiten.Einheit.m3, "Bodenausstausch (GARVOTOR) von Stat. " + WeldeLin.F(stationFrom1) + " bis " + WeldeLin.F(stationTo1) + " für " + ToString(), QtoTypes.Bodenaustausch, cLink);

                                // Volume from the span length, the trench width following the
                                // section start and the exchange thicknesses at both ends.
                                quant2.FromFormattableFunc(FormulaCollection.AverageQuader,
                                       ("L", stationTo1 - stationFrom1), ("b", tS.GetFollowingTrenchWidth()),
                                       ("h1", depthAtLevel1), ("h2", depthAtLevel2));

                                // Position codes billed by weight get the weight factor on top of
                                // the volume.
                                if (quant2.IsWeight())
                                {
                                    quant2.AddWeightFactor();
                                }

                                // This list is later summed into the excavation side of soil
                                // removal.
                                bodenAustauschMenge.Add(quant2);


                            }
                        }

                    }
                }
                #endregion





                #region BA Einbau

                // Every container in BodenAustauschMenge gets an installation counterpart under
                // the installation position code, looked up anew on each pass.
                foreach (QuantityContainer bA in BodenAustauschMenge)
                {

                    string ozBaEinbau = WeldeLin.Get().GetOZbyName("Bodenaustausch Einbau", this);

                    if (WeldeLin.Get().IsQuantityTakeOff(ozBaEinbau, QtoTypes.Bodenaustausch, KostentraegerID))
                    {
                        // The copy keeps the source quantity but carries the new code and the unit
                        // m3; the weight check is repeated because the new code may be billed by
                        // weight.
                        QuantityContainer bauBA = bA.CreateQuantityCopy(ozBaEinbau, "Bodenaustausch Einbau (GARVOTOR) für " + ToString(), Einheiten.Einheit.m3);
                        if (bauBA.IsWeight())
                        {
                            bauBA.AddWeightFactor();
                        }

                        // The description is taken from the source container's text with the
                        // removal wording replaced by the installation wording.
                        bauBA.MengePosText = bA.MengePosText.Replace("Bodenaustausch (GARVOTOR)", "Bodenaustausch Einbau (GARVOTOR)");

                        bodenAustauschMengeEinbau.Add(bauBA);
                    }
                }
                #endregion




                #region Leitungszone der Querungen
                //Querungen
                if (ListeQuerungen.Count > 0)
                {
                    // Crossings counted in pieces are gathered per position code here, so each
                    // code produces one counted container instead of one per crossing.
                    Dictionary<string, int> multiQuerungen = new Dictionary<string, int>();

                    List<GarvotorQuerung> queList = null;

                    if (IsPartialCalculation(out GARVOTOR_FinalizationReal garvoTor_Finalization))
                    {
                        queList = new List<GarvotorQuerung>();
                        foreach (GarvotorQuerung qu in ListeQuerungen)
                        {
                            // In a partial calculation only crossings after fromStat up to and
                            // including toStat are taken.
                            if (qu.Station > garvoTor_Finalization.fromStat && qu.Station <= garvoTor_Finalization.toStat)
                            {
                                queList.Add(qu);
                            }
                        }

                    }
                    else
                    {
                        queList = ListeQuerungen;
                    }

                    foreach (GarvotorQuerung querung in queList)
                    {
                        // Piece-unit crossings are only counted; crossings with any other unit
                        // supply their own quantity right away.
                        if (querung.mType == Einheiten.Einheit.Stck)
                        {
                            if (multiQuerungen.ContainsKey(querung.Oz))
                            {
                                multiQuerungen[querung.Oz]++;
                            }
                            else
                            {
                                multiQuerungen.Add(querung.Oz, 1);
                            }
                        }
                        else
                        {
                            QuantityContainer qC = querung.GetQuantity(ToString(), cLink);
                            // A non-empty comment is appended to the description of that
                            // crossing's quantity.
                            if (querung.Comment != string.Empty)
                            {
                                qC.MengePosText += " - " + querung.Comment;
                            }
                            QuerungsMengen.Add(qC);
                        }
                    }

                    //add multiQuerungen to Quantities
                    foreach (KeyValuePair<string, int> multiQ in multiQuerungen)
                    {
                        // One container per code, with the number of crossings as its only single
                        // quantity, e.g. three crossings with the same code give 3 pieces.
                        QuantityContainer locQuant = new QuantityContainer(multiQ.Key, Einheiten.Einheit.Stck, "Gesamte Mengen (Pos-Text) aus der Baumaßnahme ( in " + ToString() + ")", QtoTypes.Querungen, cLink);
                        locQuant.AddSingleQuantity("Anzahl Querungen", multiQ.Value);
                        QuerungsMengen.Add(locQuant);
                    }
                }
                #endregion

            }



            // The support position code is looked up outside the trench block because the support
            // quantities below are built with or without a trench.
            string osz1 = WeldeLin.Get().GetOZbyName("Auflager Meterabrechnung", this);


            #region Auflager for Oval-Pipe
            // Support is only built when the 3D support length from the options is positive and
            // the cover type is not pool.
            if (SupportLength3DbyOptions > 0)
            {
                if (WeldeLin.Get().ummantelungsTyp != WeldeLin.coverType.pool)
                {
                    if (WeldeLin.Get().IsQuantityTakeOff(osz1, QtoTypes.Auflager, KostentraegerID))
                    {

                        // The width stations are only used by the non-list branch,
                        // CalculatePipeSupport.
                        List<TrenchStation> stL = GetWidthStations3D(false);
                        QuantityContainer helpSupport = new QuantityContainer(osz1, Einheiten.Einheit.m3, "Auflagermengen für Rohrauflager für " + ToString() + " (GARVOTOR)", QtoTypes.Auflager, cLink);
                        // List type: cross-section area and length come from the support list
                        // instead of the trench geometry.
                        if (WeldeLin.Get().auflagerTyp == WeldeLin.supportType.liste)
                        {
                            //list selected
                            if (getPipeSuppotFromList(out double xsArea, out double dLength))
                            {
                                // Below the station tolerance the length is ignored and the volume
                                // is support length times area; otherwise the area is split into
                                // width times length, e.g. 0.3 m2 over 1.5 m gives a width of 0.2.
                                if (dLength < STATION_DISTANCE_TOLERANCE)
                                {
                                    helpSupport.FromFormattableFunc(FormulaCollection.Rectangle, ("l", SupportLength3DbyOptions), ("b", xsArea));
                                }
                                else
                                {
                                    double srartWidht = xsArea / dLength;
                                    helpSupport.FromFormattableFunc(FormulaCollection.Quader,
                                        ("l", SupportLength3DbyOptions), ("a", srartWidht), ("b", dLength));
                                }

                                if (helpSupport.IsWeight())
                                {
                                    helpSupport.AddWeightFactor();
                                }
                            }
                            else
                            {
                                // Without list data the container only carries this message, yet
                                // it is still added to the support list.
                                helpSupport.MengePosText = "Keine XS bzw. Stationsradius gefunden (Auflager)";

                            }
                            auflagerMengen.Add(helpSupport);
                        }
                        else
                        {
                            // The other support types compute from the width stations and the
                            // cut-circle radius obtained at the start.
                            CalculatePipeSupport(stL, osz1, cutCircleRadius);
                        }
                    }

                }


            }
            #endregion

            #region Pipe Cover
            if (CoverLength3DbyOptions > 0)
            {
                // The pipe cover receives all three area values from GetPipeAreas.
                CaclulatePipeCover(circleArea, cutCircleArea, cutCircleRadius);
            }
            #endregion



            #region Verfüllung Ersatz
            // Fill replacement is built only for sloped trenches; shored trenches get their fill
            // through AddFillMassesSection above.
            if (isPitSlope)
            {
                // Fill replacement is split at start, kink, width change, support, pavement, end
                // and top-soil stations.
                List<TrenchStation> sL = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.Kink | TrenchStationMeanings.WidthChange | TrenchStationMeanings.Support | TrenchStationMeanings.Pavement | TrenchStationMeanings.TrenchEnd | TrenchStationMeanings.TopSoilElevation)).ToList();

                for (int i = 0; i < sL.Count - 1; i++)
                {
                    TrenchStation ts1 = sL[i];
                    TrenchStation ts2 = sL[i + 1];
                    double length1 = Math.Round(ts2.StationValue - ts1.StationValue, 3);
                    string firstOz =
                        WeldeLin.Get().GetOZbyName("Verfüllung Ersatz Grabenkoerper Meterabrechnung", this);


                    QuantityContainer quant2 = new QuantityContainer(firstOz, Einheiten.Einheit.m3,
                        "Verfüllung Ersatz (GARVOTOR) für " + ToString() + " bei Station " + ts1.StationValue,
                        QtoTypes.VerfuellungErsatz, cLink);

                    double dTrenchDepth1;



                    // Depth helpers for the start (true) and end (false) station; the out value v1
                    // from the start side is used for both widths below.
                    QuantityContainer h1 = GetDepthHelpVal(quant2, ts1, true, out double v1);
                    QuantityContainer h2 = GetDepthHelpVal(quant2, ts2, false, out double _);



                    // A non-positive sum of both depth helpers means there is no fillable range;
                    // the section is then reported as info instead of computed.
                    if ((h1.FirstResult + h2.FirstResult) > 0)
                    {


                        // The fill depth excludes the pavement layer at each end, so the fill
                        // stops below the pavement.
                        dTrenchDepth1 = ts1.GeomBehind.DepthFill - GetPavementThicknesAtStation(ts1.StationValue, true, false);

                        double dTrenchDepth2 = ts2.GeomBefore.DepthFill - GetPavementThicknesAtStation(ts2.StationValue, false, false);

                        double width1 = GetLowerLayerWidthValue(ts1.GetFollowingTrenchWidth(),v1, dTrenchDepth1, out double depth1);
                        // The end width uses the significant total width at ts2 rather than the
                        // width before it.
                        double width2 = GetLowerLayerWidthValue(ts2.GetSignificantTrechWidth().TotalWidth,v1, dTrenchDepth2, out double depth2);

                        QuantityContainer helpValue1 = quant2.CreateBaseCopy(QtoTypes.midWdth);
                        QuantityContainer helpValue2 = quant2.CreateBaseCopy(QtoTypes.midWdth);
                        QuantityContainer helpValue3 = quant2.CreateBaseCopy(QtoTypes.midWdth);

                        helpValue1.FromFormattableFunc(FormulaCollection.Average, ("b", width1), ("h", depth1));

                        helpValue2.FromFormattableFunc(FormulaCollection.Average, ("b", width2), ("h", depth2));

                        // The third helper combines the two end widths into the width used for the
                        // volume.
                        helpValue3.FromFormattableFunc(FormulaCollection.Average, ("b", helpValue1.FirstResult), ("h", helpValue2.FirstResult));

                        // Volume from the section length, the combined width and both end depth
                        // helpers.
                        quant2.FromFormattableFunc(FormulaCollection.AverageQuader,
                        ("L", length1), ("b", helpValue3.FirstResult), ("h1", h1.FirstResult), ("h2", h2.FirstResult));

                        quant2.AddHelpValue(helpValue1, Einheiten.Einheit.m);
                        quant2.AddHelpValue(helpValue2, Einheiten.Einheit.m);
                        quant2.AddHelpValue(helpValue3, Einheiten.Einheit.m);

                        quant2.AddHelpValue(h1, Einheiten.Einheit.m);
                        quant2.AddHelpValue(h2, Einheiten.Einheit.m);
                        if (quant2.IsWeight())
                        {
                            quant2.AddWeightFactor();
                        }

                        // maxDepth is the deeper of the two end fill depths.
                        quant2.maxDepth = Math.Max(ts1.GeomBehind.DepthFill, ts2.GeomBefore.DepthFill);


                        // The fill is registered at the section mid-station, e.g. start 40 and
                        // length 10 give 45, together with the start station.
                        AddFillMasses(quant2, ts1.StationValue + length1 / 2, ts1.StationValue, true);

                    }
                    else
                    {
                        // Reported as info, not as an error, and the section is left out.
                        string msg = "Im Sondergerlumpe der " + ToString() + " bei Station:" + ts1.StationValue + " kann die Verfüllung -ersatz nicht eingerechnet werden, weil hier kein definierbarer Bereich ist.";
                        GARVOTOR_errorList._Instance.addInfo(msg);
                    }



                }


            }
            #endregion


            #region Bodenabfuhr
            // Soil removal: excavated volume plus soil-exchange removal, minus fill.
            string osz2 = WeldeLin.Get().GetOZbyName("Bodenabtransport", this);

            if (WeldeLin.Get().IsQuantityTakeOff(osz2, QtoTypes.Bodenabfuhr, KostentraegerID))
            {
                double dAushubMengen = 0.0;
                double dValue;
                double dVerfuellungungMengen = 0.0;

                bodenabfuhr = new QuantityContainer(osz2, solvino.Einheiten.Einheit.m3, "Bodenabtransport mit Zwischenlagern und Deponie-Gebühren für " + ToString(), QtoTypes.Bodenabfuhr, cLink);

                // Aushubmenge ermitteln
                dAushubMengen = RealExcavationVolume(QtoTypes.Aushub);

                foreach (QuantityContainer bA in bodenAustauschMenge)
                {
                    // Each soil-exchange removal result is added to the excavated volume.
                    bool fired = bA.D11valueRow.getResult(out dValue);
                    dAushubMengen += dValue;
                }

                //Verfüllungumgensmengen ermitteln
                foreach (QuantityContainer item in verfuellungungsMengen)
                {
                    // Every fill quantity from this run is summed for the subtraction.
                    item.D11valueRow.getResult(out dValue);
                    dVerfuellungungMengen += dValue;
                }
                //Wenn in Haltung keine durchgängige Rohrverfüllung erfolgt, ist Aushubmenge > dVerfuellungungMengen, es entstehen dann Negative Mengen
                //(Annahme: Flaechen liegen mehr als eine Haltung)
                //Diese Abfrage wird erstellt, um Error Bereich nicht zu fluten, deswegen Info und direkte Frage

                if (dVerfuellungungMengen < dAushubMengen)
                {
                    // Removal is excavation minus fill, e.g. 120 - 80 = 40 m3; when both are equal
                    // or fill is larger, nothing is computed and an error is logged instead.
                    bodenabfuhr.FromFormattableFunc(FormulaCollection.Minus, ("A", dAushubMengen), ("B", dVerfuellungungMengen));
                }
                else
                {
                    // The container is kept without any quantity in this case.
                    GARVOTOR_errorList._Instance.addError("Bodenabfuhr für " + this + " konnte nicht berechnet werden, weil die Menge (Aushub - Verfüllungs-Mengen) < 0. Sind bei der Verfüllung andere OZ eingerechnet werden, wird dieses hier nicht berücksichtigt.");
                }





            }
            #endregion

            #region Pipes
            string txt = "";



            // Circular profiles show one dimension with one decimal; any other profile shows width
            // x height.
            if (profilTyp == ProfilePipeTypes.Kreis)
            {
                txt = string.Format("Länge {0} Rohr {1:0.0} mm {2}", ToString(), Breite, Material);
            }
            else
            {
                txt = string.Format("Länge {0} Rohr {1:0.0} x {2:0.0} mm {3}", ToString(), Breite, Hoehe, Material);
            }

            // This container only reaches the pipe list in the branch without pipe data.
            QuantityContainer pL = new QuantityContainer(PipeOZ, solvino.Einheiten.Einheit.m, txt, QtoTypes.Rohr, cLink);


            // When pipe data exist for manufacturer, material, profile and size, the pipe
            // quantities come from a PipeSectionTool instead of one length.
            if (WeldeLin.Get().pipeOZTool.HasPipeData(pipeManufactor, Material
                , profilTyp.ToString(), breite, hoehe))
            {
                pst = new PipeSectionTool(this);

                // With the sections option the pipe is split into sections and also passed on for
                // the 3D output; otherwise it is inserted in one piece starting at 0.
                if (WeldeLin.Get().isPipeOZSections)
                {
                    pst.CalcPipeSections();
                    CreateREB_Pipe3D(pst);
                }
                else
                {
                    pst.InsertPipe(0);
                }

            }
            else
            {
                //auf Klick bei Bemssg. Rohrz. durch Funktion, um eine Stelle updaten kann
                SetCurrentPipeOZ();

                if (WeldeLin.Get().IsQuantityTakeOff(pipeOz, QtoTypes.Rohr, KostentraegerID))
                {
                    // The quantity is the calculated pipe length between the start and end
                    // stations.
                    pL.AddSingleQuantity("Stationsdifferenz größer 0 der Düker-Station Anfang und Ende", RohrlaengeCalc);

                    rohrMengen.Add(pL);
                }
            }


            // Extra pipe positions are added only when the print container holds at least one
            // quantity.
            if (PrintContainer.hasAnyQuantity)
            {
                clsExtraPosition._Instance.addPipeExtraPositions(this);
            }
            #endregion




        }


    }
}
