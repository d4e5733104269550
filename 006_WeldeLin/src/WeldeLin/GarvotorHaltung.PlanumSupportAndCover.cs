/*
 * Builds the quantity-takeoff items for one pipe section: planum excavation area, concrete pipe
 * support, side and upper pipe cover, and a fill-depth helper value. Each calculation walks
 * consecutive pairs of trench stations and turns every section between them into a
 * QuantityContainer with a formula. Item numbers are looked up by name through the WeldeLin
 * singleton, and IsQuantityTakeOff decides whether an item is built at all. Options on that
 * singleton choose the branch, such as cover type, separate support or cover, support type and VOB
 * mode. Finished items go into the instance's quantity lists; CaclulatePipeCover hands each
 * section to CalculateSeparatedCover or CalculateStandardCover.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using zendaZa.Interactive;
using solvino;
using static solvino.Einheiten;
using solvino.CalleVia;
using lorlaZa;
using fennoNor;
using WeldeLin;
using WeldeLin.TrenchStations;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Linq;

using System.Collections.Generic;

namespace WeldeLin
{
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable,
        garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic,
        ICalleViaImportUpdatable, IGuidingLines
    {
        #region new


        /// <summary>
        /// berechnet eine Hilfsgröße für eine neue Quantity auf basis der Übergabewerte
        /// </summary>
        /// <param name="parent">Quantity die kopiert wird und als Parent agiert</param>
        /// <param name="station">Der Wert wird der Ursprüngliche Station gesetzt, um den Wert der vorausliegenden Baugrubentiefe an diese Position zu berechnen</param>
        /// <param name="lookForward">Der Wert bestimmt, ob die vorangehende, oder die nachfolgende Baugrubentiefe berechnet werden soll.</param>
        /// <param name="thicknessPipeSpace">Der Übergabewert gibt die Dicke des Leitungsbereiches, also den Abstand zwischen Haltungshöhe und Deckschichtunterkante an</param>
        private QuantityContainer GetDepthHelpVal(QuantityContainer parent, TrenchStation station,
                                                         bool lookForward, out double thicknessPipeSpace)
        {
            // The helper is a base copy of the parent, typed as a fill thickness, so the result is
            // a sub-quantity of that item.
            QuantityContainer helpVal = parent.CreateBaseCopy(QtoTypes.VerfuellDicke);

            // The same pipe-zone thickness feeds the formula below and goes back to the caller
            // through the out parameter.
            thicknessPipeSpace = DickeLeitungszone(station.StationValue);

            // Looking forward, the section after the station is used; false switches to the
            // geometry of the section before it.
            TrenchStationGeom geom = station.GeomBehind;                                                            //der Kanalgrubenverlauf dieser Station ist gleich der GEometry der nachfolgenden Station

            if (lookForward == false)
                geom = station.GeomBefore;

            // With new pavement, the fill depth loses both the pavement thickness and the
            // pipe-zone thickness, e.g. A=2.0, B=0.3, C=0.8 gives 0.9 by the formula name. A
            // thickness of zero or less leaves B out of the formula entirely.
            if (geom.PavementThicknessNew > 0)
                helpVal.FromFormattableFunc(FormulaCollection.MinusMinus,
                    ("A", geom.DepthFill),
                        ("B", geom.PavementThicknessNew),
                            ("C", thicknessPipeSpace));
            else
                helpVal.FromFormattableFunc(FormulaCollection.Minus,
                    ("A", geom.DepthFill),
                        ("C", thicknessPipeSpace));
            return helpVal;
        }

        /// <summary>
        /// berechnet die Menge der Planumsaushub fläche
        /// </summary>
        private void CakculatePlanum()
        {
            // Stations come in ascending pairs; each pair j, j+1 bounds one planum section, so a
            // list of n stations gives at most n-1 items.
            List<TrenchStation> listWidth3D = GetWidthStations3D(false);

            string itemNoPlanum = WeldeLin.Get().GetOZbyName("om_RohrPlanum", this);

            // The whole planum calculation is skipped when this item number is not to be taken off
            // for the cost unit.
            if (!WeldeLin.Get().IsQuantityTakeOff(itemNoPlanum, QtoTypes.Planum, KostentraegerID))
                return;

            for (int j = 0; j < listWidth3D.Count - 1; j++)
            {
                TrenchStation currentStation = listWidth3D[j];

                // Both ends are clamped to the pit calculation range, e.g. a station at 8.0 with
                // StartStatPitCalc 10.0 is counted from 10.0.
                if (currentStation.StationValue < StartStatPitCalc)
                    currentStation.StationValue = StartStatPitCalc;

                TrenchStation nextStation = listWidth3D[j + 1];

                if (nextStation.StationValue > EndStatPitCalc)
                    nextStation.StationValue = EndStatPitCalc;

                // The length is rounded to three decimals before the test, so 10.0001 to 10.0015
                // gives 0.001 and is dropped as a zero section.
                double delta = System.Math.Round(nextStation.StationValue - currentStation.StationValue, 3);

                if (delta < 0.002)
                    continue;

                QuantityContainer planumsCapItem = new QuantityContainer(itemNoPlanum,
                                                                Einheiten.Einheit.m2,
                                                                string.Format("Planumsaushub der Haltung '{0}' zwischen Station {1:f}*2", ToString(), currentStation.StationValue),
                                                                QtoTypes.Planum, cLink, false);

                // The area is a cuboid of section length times the trench width that follows the
                // current station, e.g. 2.5 and 1.2 as arguments.
                planumsCapItem.SetFormulas("Quader (Länge,Breite)", @"" + WeldeLin.F(delta) + @";" + WeldeLin.F(currentStation.GetFollowingTrenchWidth()));

                // Every surviving section becomes its own item in planumMengen; nothing is summed
                // here.
                planumMengen.Add(planumsCapItem);  //die Planumsaushub-Fläche wird zusammengehalten                
            }
        }

        /// <summary>
        /// Builds the concrete support items, either one per-metre item or one volume item per
        /// station section. lowerPartArea is used only for the second support part when support is
        /// separate.
        /// </summary>
        private void CalculatePipeSupport(List<TrenchStation> listWidth3D, string oz, double lowerPartArea)
        {
            // The unit comes from the bill of quantities for this item number, with cubic metres
            // as the default.
            Einheit supportUnit = WeldeLin.Get().GetUnitFromLV(oz, Einheit.m3);

            QuantityContainer supp = null;

            // Per-metre support needs no sections: one item carries the whole 3D support length
            // and the method ends before the loop.
            if (supportUnit == Einheit.m)
            {
                supp = new QuantityContainer(oz, Einheit.m, @"Rohrauflager aus Beton des Rohres " + nummer + " an Station ", QtoTypes.Auflager, cLink, false);
                supp.AddSingleQuantity("Einzelauflager", SupportLength3DbyOptions);
                auflagerMengen.Add(supp);

                return;
            }

            double length = 0;
            // constVal carries a tolerance from a skipped section into the next one; it is reset
            // after each section that is kept.
            double constVal = 0;

            for (int i = 0; i < listWidth3D.Count - 1; i++)
            {
                TrenchStation currentStation = listWidth3D[i];

                TrenchStation nextStation = listWidth3D[i + 1];

                // The container is built before the length is known; when the section is skipped
                // it is simply not added.
                supp = new QuantityContainer(oz, Einheit.m3, @"Rohrauflager aus Beton der Haltung " + ToString() + @" zwischen Station " + WeldeLin.F(nextStation.StationValue), QtoTypes.Auflager, cLink, false);

                // A single section uses the full support length. The first section runs from the
                // start of the pipe zone to the next station, and the last runs from the current
                // station to the end of the pipe zone, both built with the supportLength option.
                // Inner sections use the 3D length between the two stations.
                if (i == 0 && i + 1 == listWidth3D.Count - 1)
                {
                    length = SupportLength3DbyOptions;
                }
                else if (i == 0) //der Beginn ist offfen => keine Verlängerung der Auflagerlänge
                    length = GetLengthPipeZone3d(nextStation.StationValue - GetStartLeitungszone(WeldeLin.Get().supportLength));

                else if (i + 1 == listWidth3D.Count - 1) //das Ende ist offfen => keine Verlängerung der Auflagerlänge
                    length = GetLengthPipeZone3d(GetEndLeitungszone(WeldeLin.Get().supportLength) - currentStation.StationValue);
                else
                    length = GetLentgh3D_CoverAndSupport(currentStation, nextStation);

                // Sections shorter than 0.002 produce no item, and the station tolerance is passed
                // on to the next section.
                if (length < 0.002)
                {
                    constVal = STATION_DISTANCE_TOLERANCE;
                    continue;
                }

                // Support thickness is read at the middle of the section, e.g. stations 10.0 and
                // 14.0 give 12.0.
                double middle = currentStation.StationValue + (nextStation.StationValue - currentStation.StationValue) / 2;

                double thicknessSupport = AuflagerStaerke(middle);

                // startStat records where the section begins, so items can be placed or sorted by
                // station.
                supp.startStat = currentStation.StationValue;
                supp.MengePosText = String.Format("Länge {0} zwischen Station {1}          ; Formelergebnisse: 1!!l, 2!!b, 3!!d", this, currentStation.StationValue);

                // With a sloped pit the width changes with height, so the cuboid uses an averaged
                // width instead of the bottom width.
                if (isPitSlope)
                {
                    double currTrenchWidth = currentStation.GetFollowingTrenchWidth();
                    // Width of the sloped trench at the height of the support thickness, taken
                    // from the bottom width.
                    double widthByDepth = getWidthByDepthForNum(thicknessSupport, currTrenchWidth);

                    QuantityContainer mid = supp.CreateBaseCopy(QtoTypes.midWdth);
                    supp.AddHelpValue(mid, Einheit.m);

                    // The mean of the bottom width and that upper width is kept as a visible
                    // helper value, e.g. 1.0 and 1.2 give 1.1.
                    mid.FromFormattableFunc(FormulaCollection.Average, ("A", currTrenchWidth), ("B", widthByDepth));

                    // Only this branch adds the carried tolerance to the section length.
                    supp.FromFormattableFunc(FormulaCollection.Quader,
                                        ("A", length + constVal),
                                        ("B", mid.FirstResult),
                                        ("C", thicknessSupport));
                }
                else
                {
                    // Vertical walls: length times following trench width times support thickness.
                    supp.FromFormattableFunc(FormulaCollection.Quader,
                                        ("A", length),
                                        ("B", currentStation.GetFollowingTrenchWidth()),
                                        ("C", thicknessSupport));

                    // With separate support, a second item for the lower support part is built per
                    // section under its own item number and takeoff check.
                    if (WeldeLin.Get().isSeparateSupport)
                    {
                        string itemNo2 = WeldeLin.Get().GetOZbyName("om_Rohrauflager", this);

                        if (WeldeLin.Get().IsQuantityTakeOff(itemNo2, QtoTypes.Auflager, KostentraegerID))
                        {
                            QuantityContainer supp2 = new QuantityContainer(itemNo2, Einheiten.Einheit.m3, string.Format("Rohrauflager aus Beton der Haltung {0} von Station {1}", ToString(), currentStation.StationValue), QtoTypes.Auflager, cLink, false);
                            // The second part uses the combined thickness of both support parts
                            // and also receives lowerPartArea through the SupportPartB formula.
                            supp2.FromFormattableFunc(FormulaCollection.SupportPartB,
                                                ("A", length),
                                                ("B", currentStation.GetFollowingTrenchWidth()),
                                                ("C", thicknessSupport + ThicknesSupportPartB),
                                                ("d", lowerPartArea));
                            QuantityContainer con2 = supp2.CreateBaseCopy(QtoTypes.embedding);

                            supp2.AddHelpValue(con2, Einheit.m);

                            // The embedding helper is the outer pipe height times EmbeddingFactor,
                            // attached to the second item in metres.
                            con2.FromFormattableFunc(FormulaCollection.Multiplicate, ("A", AussenHoeheInM), ("B", EmbeddingFactor));

                            // These items go to auflagerMengenB, separate from the main support
                            // list.
                            auflagerMengenB.Add(supp2);
                        }
                    }
                }

                // Items billed by weight get their weight factor before they are stored.
                if (supp.IsWeight())
                    supp.AddWeightFactor();

                // The main item is stored only when its own item number is taken off for this cost
                // unit.
                if (WeldeLin.Get().IsQuantityTakeOff(supp.MengeOz, QtoTypes.Auflager, KostentraegerID))
                    auflagerMengen.Add(supp);

                constVal = 0;
            }
        }

        /// <summary>
        /// Chooses the cover item by cover type and builds the cover quantity per section, or as
        /// one item per metre. The areas are passed on only to CalcPipeDeduction in VOB mode.
        /// </summary>
        private void CaclulatePipeCover(double pipeArea, double topArea, double lowerPartArea)
        {
            double overlap_Start = 0;
            double overlap_End = 0;
            bool sideCoverOverlapping = false;

            string lv, posText;
            // The bed type looks up an item number whose name ends in Breite; every other type
            // uses the general cover item.
            if (WeldeLin.Get().ummantelungsTyp == WeldeLin.coverType.pool)
            {
                lv = WeldeLin.Get().GetOZbyName("om_RohrummantelungBett" + Breite.ToString(), this);
                posText = "Ummantelung des Rohres " + ToString();
            }
            else
            {
                lv = WeldeLin.Get().GetOZbyName("om_RohrummantelungAllg", this);
                posText = "Seitliche Umhüllung des Rohres " + ToString() + " von Station ";
            }

            // Nothing is computed when the chosen item is not taken off for this cost unit.
            if (!WeldeLin.Get().IsQuantityTakeOff(lv, QtoTypes.Ummantelung, KostentraegerID))
                return;

            if (WeldeLin.Get().IsQuantityTakeOff(lv, QtoTypes.Ummantelung, KostentraegerID))
            {
                QuantityContainer cover = new QuantityContainer(lv, Einheiten.Einheit.m3, posText, QtoTypes.Ummantelung, cLink, false);

                List<TrenchStation> listWidth3D = null;
                
                // The station list is built only for non-standard types; the geometry branch below
                // walks it, and the standard branch does not need it.
                if (WeldeLin.Get().ummantelungsTyp != WeldeLin.coverType.standard)
                {
                    listWidth3D = new List<TrenchStation>();
                    listWidth3D.AddRange(GetWidthStations3D(true));
                }
                
                
                // trenchStationList must hold at least one station; its first station is the start
                // for the bonus fill masses.
                TrenchStation currentStation = trenchStationList[0];
                TrenchStation nextStation = null;

                double pipeZone = 0;

                if (WeldeLin.Get().ummantelungsTyp == WeldeLin.coverType.pool)
                {
                    Einheit ummCapUnit = WeldeLin.Get().GetUnitFromLV(lv, Einheit.m);
                    // The bed type is measured only in metres; any other unit reports an error and
                    // produces no cover item.
                    if (ummCapUnit != Einheit.m)
                    {
                        GARVOTOR_errorList._Instance.addError(string.Format("Die Auswertungseinheit darf für Ummantelung aus Beton im Bett nur 'm1' sein. Auswertungseinheit ist aber {0}", ummCapUnit));
                        return;
                    }

                    cover.MengePosText = "Ummantelung des Rohres " + nummer;
                    // A single item carries the 3D cover length selected by the options.
                    cover.AddSingleQuantity("Bettungslänge", CoverLength3DbyOptions);
                    ummantelungsMengen.Add(cover);
                }
                else if (WeldeLin.Get().ummantelungsTyp == WeldeLin.coverType.standard)
                {
                    double lengthPipeZone = 0;

                    // When a list value exists, a rectangle of cover length times that list value
                    // is stored. Otherwise the item is still added with a text saying it is
                    // corrected in the profile evaluation.
                    if (GetPipeCoverFromList(out lengthPipeZone))
                    {
                        pipeZone = CoverLength3DbyOptions;
                        cover.FromFormattableFunc(FormulaCollection.Rectangle, ("A", pipeZone),
                                                                               ("B", lengthPipeZone));

                        if (cover.IsWeight())
                            cover.AddWeightFactor();
                    }
                    else
                        cover.MengePosText = "Wird bei der Profilsachtelung berichtigt";

                    ummantelungsMengen.Add(cover);
                }
                else if (WeldeLin.Get().ummantelungsTyp == WeldeLin.coverType.geometrie)
                {
                    // Weight per square metre for this item number is needed only by the pipe
                    // deduction in VOB mode.
                    double weightPerM2 = WeldeLin.Get().GetWeigthByOZ(cover.MengeOz);

                    // A per-metre geometry cover is one length item; the station loop is used only
                    // for volume units.
                    if (cover.MengeEinheit == Einheit.m)
                    {
                        cover.MengePosText = String.Format("Ummantelung der Haltung '{0}'", this);
                        cover.AddSingleQuantity("Ummantelungslänge", CoverLength3DbyOptions);
                        ummantelungsMengen.Add(cover);

                        // With cover as bonus and a VOB mode set, the pipe deduction is computed
                        // and fill masses are added from the first station. The length passed is
                        // half the distance from first to last station, e.g. 0.0 to 40.0 gives
                        // 20.0.
                        if (WeldeLin.Get().isCoverAsBonus)
                        {
                            if (WeldeLin.Get().optVOBmode != vobModus.none)
                            {
                                QuantityContainer grubenVol;
                                bool pipeVolCalced = CalcPipeDeduction(pipeArea, hoehe, topArea, weightPerM2, cover, lowerPartArea, out grubenVol);
                                nextStation = trenchStationList.Last();

                                AddFillMasses(grubenVol, (nextStation.StationValue - currentStation.StationValue) / 2, currentStation.StationValue, true);
                            }
                        }
                    }
                    else
                    {
                        // Each consecutive pair of stations is one cover section.
                        for (int i = 0; i < listWidth3D.Count - 1; i++)
                        {
                            currentStation = listWidth3D[i];
                            nextStation = listWidth3D[i + 1];

                            // The overlap test runs at both ends of the section and returns the
                            // reduced thickness there. Once any end overlaps, sideCoverOverlapping
                            // stays true for every later section, because the loop never resets
                            // it.
                            coverstate state = IsCoverOverlapping(currentStation.StationValue, out overlap_Start);
                            if (state != coverstate.normal)
                                sideCoverOverlapping = true;
                            testCover(currentStation.StationValue, state);

                            state = IsCoverOverlapping(nextStation.StationValue, out overlap_End);
                            if (state != coverstate.normal)
                                sideCoverOverlapping = true;
                            testCover(nextStation.StationValue, state);


                            // Same length rules as the support: one section takes the full cover
                            // length, first and last sections are bounded by the pipe zone built
                            // with the coverLength option, and inner sections use the 3D length.
                            if (i == 0 && i + 1 == listWidth3D.Count - 1)
                            {
                                pipeZone = CoverLength3DbyOptions;
                            }
                            else if (i == 0)
                            {
                                pipeZone = GetLengthPipeZone3d(nextStation.StationValue - GetStartLeitungszone(WeldeLin.Get().coverLength));
                            }
                            else if (i + 1 == listWidth3D.Count - 1)
                            {
                                pipeZone = GetLengthPipeZone3d(GetEndLeitungszone(WeldeLin.Get().coverLength) - currentStation.StationValue);
                            }
                            else
                            {
                                pipeZone = GetLentgh3D_CoverAndSupport(currentStation, nextStation);
                            }
                                

                            // A fresh base copy per section keeps the start station per section;
                            // the last copy is what CalcPipeDeduction receives after the loop.
                            cover = cover.CreateBaseCopy(cover.QtoType);
                            cover.startStat = currentStation.StationValue;

                            // The separate mode writes side and upper cover as two items; the
                            // standard mode writes one combined item.
                            if (WeldeLin.Get().isSeparateCover)
                            {
                                CalculateSeparatedCover(currentStation, nextStation, pipeZone, sideCoverOverlapping, overlap_Start, overlap_End);
                            }
                            else
                                CalculateStandardCover(currentStation, nextStation, pipeZone, sideCoverOverlapping, overlap_Start, overlap_End);
                        }

                        // In VOB mode the deduction volume is added to the cover list once, after
                        // all sections.
                        if (WeldeLin.Get().optVOBmode != vobModus.none)
                        {
                            QuantityContainer grubenVol;
                            bool pipeVolCalced = CalcPipeDeduction(pipeArea, hoehe, topArea, weightPerM2, cover, lowerPartArea, out grubenVol);

                            ummantelungsMengen.Add(grubenVol);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the side cover and the upper cover of one section as two items; nextDepthStation
        /// is not read.
        /// </summary>
        public void CalculateSeparatedCover(TrenchStation currentDepthStation, TrenchStation nextDepthStation, double sectionLentgh,
                 bool isOverlapping, double reducedThickness1, double reducedThickness2)
        {
            string itemNo2 = WeldeLin.Get().GetOZbyName("om_RohrummantelungAllg", this);

            // Neither item is built when the general cover item is not taken off.
            if (!WeldeLin.Get().IsQuantityTakeOff(itemNo2, QtoTypes.Ummantelung, KostentraegerID))
                return;

            QuantityContainer cover = new QuantityContainer(itemNo2, Einheiten.Einheit.m3, string.Format("Seitliche Umhüllung des Rohres {0} von Station {1}", ToString(), currentDepthStation.StationValue), QtoTypes.Ummantelung, cLink, false);

            // With separate support, the DiffQuader formula also takes the thickness of the lower
            // support part. Otherwise a cuboid of the outer pipe height uses the mean layer width
            // at the current station.
            if (WeldeLin.Get().isSeparateSupport)
            {
                cover.FromFormattableFunc(FormulaCollection.DiffQuader,
                                    ("A", sectionLentgh),
                                    ("B", currentDepthStation.GetFollowingTrenchWidth()),
                                    ("C", AussenHoeheInM),
                                    ("D", ThicknesSupportPartB));
            }
            else
            {
                cover.FromFormattableFunc(FormulaCollection.Quader,
                                    ("A", sectionLentgh),
                                    ("B", GetLayerMidWidthValue(currentDepthStation.GetFollowingTrenchWidth(), AuflagerStaerke(currentDepthStation.StationValue), okSeitenverfuellung(currentDepthStation.StationValue))),
                                    ("C", AussenHoeheInM));
            }

            // For list-based support the side cover is also passed to GetSideCoverSupport with the
            // section length.
            if (WeldeLin.Get().auflagerTyp == WeldeLin.supportType.liste)
            {
                bool tryToSetCoverBonus = GetSideCoverSupport(cover, currentDepthStation, sectionLentgh);
            }



            if (cover.IsWeight())
                cover.AddWeightFactor();

            ummantelungsMengen.Add(cover);

            // The upper cover starts as a copy of the side cover and is moved to the item for
            // upper cover by name, with its own text and start station.
            QuantityContainer cover2 = cover.CreateBaseCopy(cover.QtoType);
            cover2.setOzanUnitByName("om_RohrummantelungOben", this);
            cover2.MengePosText = @"Obere Ummantelung des Rohres " + nummer + @" zwischen Station " + currentDepthStation.StationValue.ToString();
            cover2.startStat = currentDepthStation.StationValue;

            // Where the cover overlaps, a trapezoidal volume uses the reduced thicknesses at both
            // section ends. Otherwise the thickness above the crown from the options is used over
            // the mean layer width.
            if (isOverlapping)
            {
                cover2.FromFormattableFunc(FormulaCollection.TrapezoidalVolume,
                    ("A", sectionLentgh),
                    ("B", currentDepthStation.GetFollowingTrenchWidth()),
                    ("C", reducedThickness1),
                    ("D", reducedThickness2));
            }
            else
            {
                cover2.FromFormattableFunc(FormulaCollection.Quader,
                    ("A", sectionLentgh),
                    ("B", GetLayerMidWidthValue(currentDepthStation.GetFollowingTrenchWidth(), AuflagerStaerke(currentDepthStation.StationValue), okSeitenverfuellung(currentDepthStation.StationValue))),
                    ("C", WeldeLin.Get().optDickeUeberScheitel));
            }

            if (cover2.IsWeight())
                cover2.AddWeightFactor();

            // Upper cover items go to ummantelungsMengen2, apart from the side cover items.
            ummantelungsMengen2.Add(cover2);
        }

        /// <summary>
        /// Builds one combined cover item per section, covering pipe height plus the cover above
        /// it, less the lower support part when support is separate.
        /// </summary>
        public void CalculateStandardCover(TrenchStation currentDepthStation, TrenchStation nextDepthStation, double sectionLentgh,
                                            bool isOverlapping, double reducedThickness1, double reducedThickness2)
        {
            string itemNo2 = WeldeLin.Get().GetOZbyName("om_RohrummantelungAllg", this);

            if (!WeldeLin.Get().IsQuantityTakeOff(itemNo2, QtoTypes.Ummantelung, KostentraegerID))
                return;


            QuantityContainer cover;

            cover = new QuantityContainer(itemNo2, Einheiten.Einheit.m3, string.Format("Seitliche Umhüllung des Rohres {0} von Station {1}", this, currentDepthStation.StationValue), QtoTypes.Ummantelung, cLink, false);


            // This prefix is placed in front of the formula name in the non-overlapping branch.
            string middleWidthFormula = @"";

            double middleWidth = 0;
            double aussenHoehe = 0;
            // This height is used only for the sloped-pit width below: pipe-zone thickness, minus
            // the lower support part when support is separate.
            if (WeldeLin.Get().isSeparateSupport)
            {
                aussenHoehe = DickeLeitungszone(currentDepthStation.StationValue) - ThicknesSupportPartB;
            }
            else
            {
                aussenHoehe = DickeLeitungszone(currentDepthStation.StationValue);
            }

            // On a sloped pit the upper and lower layer widths are averaged into a helper value;
            // with vertical walls the mean layer width is read directly.
            if (isPitSlope)
            {
                middleWidthFormula += @"German";

                double upperW;
                double lowerW;
                upperW = GetLowerLayerWidthValue(currentDepthStation.GetFollowingTrenchWidth(), AuflagerStaerke(currentDepthStation.StationValue), aussenHoehe, out lowerW);


                QuantityContainer mid = cover.CreateBaseCopy(QtoTypes.midWdth);
                mid.FromFormattableFunc(FormulaCollection.Average, ("A", upperW), ("B", lowerW));
                cover.AddHelpValue(mid, Einheit.m);

                middleWidth = mid.FirstResult;
            }
            else
            {
                if (WeldeLin.Get().isSeparateSupport)
                {
                    middleWidth = GetLayerMidWidthValue(currentDepthStation.GetFollowingTrenchWidth(), AuflagerStaerke(currentDepthStation.StationValue), DickeLeitungszone(currentDepthStation.StationValue) - ThicknesSupportPartB);
                }
                else
                {
                    middleWidth = GetLayerMidWidthValue(currentDepthStation.GetFollowingTrenchWidth(), AuflagerStaerke(currentDepthStation.StationValue), DickeLeitungszone(currentDepthStation.StationValue));
                }
            }

            // Overlap: the cover thickness is outer height plus the mean of the two reduced
            // thicknesses, minus the lower support part when support is separate, e.g. 0.5 +
            // mean(0.2, 0.4) = 0.8.
            if (isOverlapping)
            {
                QuantityContainer constVal = cover.CreateBaseCopy(QtoTypes.pipeZone);

                constVal.MengePosText = String.Format("Ummantelung (mittelbreit) der Haltung '{0}', ab Station {1}                           ; Formelergebnisse: 1!!l, 2!!b, 3!!d ", this, currentDepthStation.StationValue);
                constVal.FromFormattableFunc(FormulaCollection.Average,
                    ("A", reducedThickness1),
                    ("B", reducedThickness2));

                QuantityContainer upperLowWdth = cover.CreateBaseCopy(QtoTypes.pipeZone);
                // Only the averaged thickness and the resulting height are attached as helper
                // values; the middle width is attached only by the sloped branch.
                cover.AddHelpValue(constVal, Einheit.m);

                if (WeldeLin.Get().isSeparateSupport)
                {

                    upperLowWdth.FromFormattableFunc(FormulaCollection.PlusMinus,
                        ("A", AussenHoeheInM),
                        ("B", constVal.FirstResult),
                        ("D", ThicknesSupportPartB));
                }
                else
                {
                    upperLowWdth.FromFormattableFunc(FormulaCollection.Plus,
                        ("A", AussenHoeheInM),
                        ("B", constVal.FirstResult));
                }

                cover.AddHelpValue(upperLowWdth, Einheit.m);

                cover.FromFormattableFunc(FormulaCollection.Quader,
                    ("A", sectionLentgh),
                    ("B", middleWidth),
                    ("C", upperLowWdth.FirstResult));
            }
            else
            {
                // Without overlap the formula is written as text: length; width; then an opening
                // parenthesis with outer height plus crown thickness.
                cover.SetFormulas(@"" + middleWidthFormula + "Quader (Länge,Breite,den Mittelwert aus Dicke1 und Dicke2)",
                    WeldeLin.F(sectionLentgh) + @";" + WeldeLin.F(middleWidth) + ";(" + WeldeLin.F(AussenHoeheInM) + "+" + WeldeLin.F(WeldeLin.Get().optDickeUeberScheitel));

                // With separate support a minus term for the lower support part goes inside the
                // parenthesis before it is closed.
                if (WeldeLin.Get().isSeparateSupport)
                    cover.AddFormulaPart(ArithmeticSymbols.minus, WeldeLin.F(ThicknesSupportPartB), "Auflagerstärke");

                // This closing part matches the parenthesis opened in the formula text above; it
                // is added in both cases.
                cover.AddFormulaPart(ArithmeticSymbols.no, ")", ")");
            }

            // List-based support also passes the cover to GetSideCoverSupport, as in the separated
            // mode.
            if (WeldeLin.Get().auflagerTyp == WeldeLin.supportType.liste)
            {
                bool tryToSetCoverBonus = GetSideCoverSupport(cover, currentDepthStation, sectionLentgh);
            }


            if (cover.IsWeight())
                cover.AddWeightFactor();

            // The start station is set last, just before the item is stored.
            cover.startStat = currentDepthStation.StationValue;
            ummantelungsMengen.Add(cover);
        }

        /// <summary>
        /// fügt die Ummantelung der Liste hinzu
        /// </summary>
        /// <param name="cover"></param>
        /// <param name="station"></param>
        private void addCoverToList(QuantityContainer cover, double station)
        {
            // Sets the start station and stores the given item in verbauMengen.
            cover.startStat = station;

            verbauMengen.Add(cover);
        }

        #endregion
    }
}
