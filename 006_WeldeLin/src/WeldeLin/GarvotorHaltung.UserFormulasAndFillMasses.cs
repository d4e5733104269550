/*
 * Turns a sewer pipe's trench geometry into quantity entries. User formulas of width or depth type
 * are split into one quantity per trench section between stations. Fill (backfill) volumes are
 * built per section from fill depths minus a critical depth, the pipe zone and the pavement. A
 * pipe deduction quantity is derived from a main quantity, and cover, support and area values are
 * looked up in the trench-width options table by width and material. Results go into the object's
 * quantity lists (`numericQuantities`, `verfuellungungsMengen`, `verfuellungungErsatz`). The
 * pipe's three polylines can also be exported to a CalleVia composite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solvino;
using lorlaZa;
using solsaBex;
using fennoNor;
using System.Data;
using GeometrieManager;
using solvino.CalleVia;
using zendaZa.Interactive;

namespace WeldeLin
{
    using global::WeldeLin.TrenchStations;
    using System.IO;
    using System.Reflection.Emit;
    using System.Windows.Forms;
    using zendaZa;

    using materialMix = KeyValuePair<double, double>;
    using OzAndValue = KeyValuePair<string, double>;

    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, ICalleViaImportUpdatable, IGuidingLines
    {










        #region overrides


        /// <summary>
        /// Normal variables go to the base implementation. Width and depth variables are split into
        /// one quantity per pair of neighbouring trench stations, and any other variable type adds
        /// nothing. Stations are taken in list order, so the lengths are only positive if
        /// `trenchStationList` is sorted by station. The shared formula object is changed for each
        /// section, so after the loop it holds the last section's length, width and depth.
        /// </summary>
        protected override void FillUserFormulaQuantityByVariableType(QuantityContainer locMenge, GARVOTOR_UserFormula formula, varType locType)
        {
            if (locType == varType.normal)
            {
                base.FillUserFormulaQuantityByVariableType(locMenge, formula, locType);
            }
            else if (locType == varType.breite || locType == varType.tiefe)
            {
                // Both branches below assign the list, because the outer condition admits only
                // width or depth.
                List<TrenchStation> tempTrenchStationList = null;
                if (locType == varType.breite)
                {
                    // The width changes only at these stations, so only they bound a width
                    // section.
                    tempTrenchStationList = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.WidthChange | TrenchStationMeanings.TrenchEnd)).ToList();
                }
                else if (locType == varType.tiefe)
                {
                    // Depth sections are cut at every kind of change that can alter the fill
                    // depth, so they are shorter than width sections.
                    tempTrenchStationList = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.Kink | TrenchStationMeanings.WidthChange | TrenchStationMeanings.Support | TrenchStationMeanings.Exchange | TrenchStationMeanings.Pavement | TrenchStationMeanings.TrenchEnd | TrenchStationMeanings.Prolongation | TrenchStationMeanings.OtherChange | TrenchStationMeanings.UserShoring)).ToList();
                }
                // The factor is computed once and is the same for every section of this formula.
                double userformulaFactor = GetUserFormulaFactor();
                // n stations give n-1 sections, and fewer than two stations give no quantity. For
                // example, stations at 0, 10 and 25 give sections of length 10 and 15.
                for (int i = 0; i < tempTrenchStationList.Count - 1; i++)
                {
                    // Each section gets its own quantity, made as the calling formula's one.
                    QuantityContainer sectionMenge = new QuantityContainer(formula.OZ, formula.Unit, formula.Name, QtoTypes.Formel, cLink);
                    sectionMenge.isUserFormula = true;
                    // The factor is only set when UserFormulaHasFactor accepts it; otherwise the
                    // row keeps its default.
                    if (UserFormulaHasFactor(formula, userformulaFactor))
                        sectionMenge.D11valueRow.factor = userformulaFactor;
                    // This is the plan length between the two stations, rounded to millimetres.
                    // For example, 25.0 - 10.0 = 15.0.
                    formula.localLength = Math.Round(tempTrenchStationList[i + 1].StationValue - tempTrenchStationList[i].StationValue, 3);
                    // The width is the one that starts at the section's first station and holds
                    // over the whole section.
                    formula.localWidth = tempTrenchStationList[i].GetFollowingTrenchWidth();
                    if (locType == varType.tiefe)
                    {
                        // The depth is the mean of the fill depths at both ends of the section, e.g.
                        // (2.0 + 2.5) / 2 = 2.25.
                        formula.localDepth = Math.Round((tempTrenchStationList[i + 1].GeomBefore.DepthFill + tempTrenchStationList[i].GeomBehind.DepthFill) / 2, 3);
                    }
                    sectionMenge.MengePosText = formula.Name + " (" + garvotorFormat.format(tempTrenchStationList[i].StationValue, 3);
                    // The dissolved text reads the local length, width and depth just set on the
                    // formula, so those assignments must come before this call.
                    sectionMenge.SetFormulas(formula.FormulaText, formula.GetDissolvedFormulaText());
                    numericQuantities.Add(sectionMenge);
                }
            }
        }




        /// <summary>
        /// Called before user formula is evaluated.
        /// </summary>
        /// <returns> The factor of the user formula.</returns>
        protected override double GetUserFormulaFactor()
        {
            // A partial calculation scales the formula by the share of the pipe length that is
            // calculated. For example, a calculated length of 30 over a haltungslaenge of 60 gives
            // 0.5.
            GARVOTOR_FinalizationReal finalization;
            if (IsPartialCalculation(out finalization))
            {
                return finalization.GetCalcLength(this, ObjektLength.Schachtmitte) / haltungslaenge;
            }
            else
            {
                return base.GetUserFormulaFactor();
            }
        }
        /// <summary>
        /// Checks if the user formula has a factor.
        /// </summary>
        /// <param name="formula">The user formula to check.</param>
        /// <param name="factor">The factor to chheck against.</param>
        /// <returns>true if the factor is greater than -1 and the user formula has a factor, false otherwise.</returns>
        protected override bool UserFormulaHasFactor(GARVOTOR_UserFormula formula, double factor)
        {
            // Only formulas whose variable type is geom are scaled; other variable types keep the
            // unscaled quantity.
            return factor > -1 && formula.UserVarType == userVArType.geom;
        }




        #endregion


        #region Material- und Erdmassen

        /// <summary>
        /// The deduction is a base copy of the main quantity, typed as a pipe deduction. It always
        /// returns true and always sets the out value, either as a computed formula or, when the
        /// rules do not count the recess, as text only.
        /// </summary>
        private bool CalcPipeDeduction(double pipeArea, double diameter, double topArea, double gravity, QuantityContainer main, double lowerPartArea, out QuantityContainer pipeDeduction)
        {
            pipeDeduction = main.CreateBaseCopy(QtoTypes.Rohrabzug);
            // The deduction's start station is placed just beyond the pipe length, by the station
            // tolerance.
            pipeDeduction.startStat = haltungslaenge + STATION_DISTANCE_TOLERANCE;
            if (quantityTools.ConsiderRecessOfPipeByRules(pipeArea, diameter))
            {
                pipeDeduction.MengePosText = string.Format("Rohrabzug TopArea ({0})", this);

                // Verteiltes Rohr
                if (WeldeLin.Get().isSeparateSupport)
                {
                    // With separate support, the lower part area is passed together with the pipe
                    // area, so the bedding part is treated differently from the pipe itself.
                    pipeDeduction.FromFormattableFunc(FormulaCollection.DiffRectangle, ("b[m]", CoverLength3DbyOptions), ("lP[m²]", pipeArea), ("lA[m²]", lowerPartArea));
                }
                // Monolithischer Block
                else
                {
                    pipeDeduction.FromFormattableFunc(FormulaCollection.Rectangle, ("b[m]", CoverLength3DbyOptions), ("lP[m²]", pipeArea));
                }

                // The recess weight is real and not like the recess volume negative
                if (pipeDeduction.IsWeight())
                {
                    pipeDeduction.AddWeightFactor();
                }

                // The sign is applied after the optional weight factor, on both the volume and the
                // weight form.
                pipeDeduction.AddNegativSign();
            }
            else
            {
                pipeDeduction.MengePosText = string.Format("Rohrabzug mit {0} m² Gesamtfläche", pipeArea);
                // Without a recess, only the total area is recorded, in the position text and in
                // the formula strings.
                pipeDeduction.SetFormulas(string.Format("{0} x {1}", pipeArea, this), "RA-");
            }
            pipeDeduction.UsePositionText = true;
            return true;
        }

        /// <summary>
        /// The section is clamped to the pipe's start and end stations before the plan length is
        /// converted into a 3D pipe-zone length. For example, stations 2 and 50 on a pipe from 5 to
        /// 45 pass 40.
        /// </summary>
        private double GetLentgh3D_CoverAndSupport(TrenchStation currentDepthStation, TrenchStation nextDepthStation)
        {
            double startStat = currentDepthStation.StationValue;
            double endStat = nextDepthStation.StationValue;
            if (startStat < rohrAnfangStation)
            {
                startStat = rohrAnfangStation;
            }
            if (endStat > rohrEndeStation)
            {
                endStat = rohrEndeStation;
            }
            return (Math.Round(GetLengthPipeZone3d(endStat - startStat), 3));
        }
        /// <summary>
        /// Returns copies of the selected stations, so the original stations are not changed. Each
        /// station value is rescaled by coverSupportLen / factor and rounded to 3 decimals, then
        /// the list is sorted. For example, a station at 10 with coverSupportLen 40.2 and factor 40
        /// becomes 10.05.
        /// </summary>
        private List<TrenchStation> GetWidthStations3D(bool IsPipeCover)
        {
            List<TrenchStation> lowerWidthStatList = new List<TrenchStation>();

            double factor = 0;
            double coverSupportLen = 0;

            if (IsPipeCover)
            {
                factor = this.GetEndLeitungszone(WeldeLin.Get().supportLength) - this.GetStartLeitungszone(WeldeLin.Get().supportLength);
                coverSupportLen = this.CoverLength3DbyOptions;
            }
            else
            {
                factor = this.GetEndLeitungszone(WeldeLin.Get().coverLength) - this.GetStartLeitungszone(WeldeLin.Get().coverLength);
                coverSupportLen = this.SupportLength3DbyOptions;
            }

            List<TrenchStation> currentWidthStatList = null;

            if (IsPipeCover)
            {
                // The cover variant also cuts at critical-depth stations; the support variant
                // below does not.
                currentWidthStatList = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.WidthChange | TrenchStationMeanings.Support | TrenchStationMeanings.DepthStep125 | TrenchStationMeanings.CriticalDepth)).ToList();
            }
            else
            {
                currentWidthStatList = trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.WidthChange | TrenchStationMeanings.Support | TrenchStationMeanings.DepthStep125)).ToList();
            }


            for (int i = 0; i < currentWidthStatList.Count; i++)
            {
                TrenchStation lowerObj = currentWidthStatList[i].CreateCopy();
                lowerObj.StationValue = Math.Round(currentWidthStatList[i].StationValue * coverSupportLen / factor, 3);
                lowerWidthStatList.Add(lowerObj);
            }
            lowerWidthStatList = lowerWidthStatList.OrderBy(s => s.StationValue).ToList();
            return lowerWidthStatList;
        }

        /// <summary>
        /// Returns only the critical depth and drops the pavement thickness it also computes.
        /// </summary>
        private double CriticalDepth(double startStat)
        {
            double pavement;
            return GetCriticaFillDepth(startStat, out pavement);
        }

        /// <summary>
        /// The critical depth is the pavement thickness plus, depending on two options, the support
        /// thickness and the pipe's outer height plus the thickness over the crown. For example,
        /// 0.3 + 0.1 + 0.5 + 0.3 = 1.2 when neither option is set.
        /// </summary>
        private double GetCriticaFillDepth(double startStat, out double dPavement)
        {
            dPavement = GetPavementThickness(EinbauOberbau, startStat, true);
            double criticalDepth = 0;
            if (WeldeLin.Get().isCoverAsBonus)
            {
                if (WeldeLin.Get().optIsAushubNurBisSohle)
                    criticalDepth = dPavement;
                else
                    criticalDepth = dPavement + AuflagerStaerke(startStat);
            }
            else
            {
                if (WeldeLin.Get().optIsAushubNurBisSohle)
                    criticalDepth = dPavement + AussenHoeheInM + WeldeLin.Get().optDickeUeberScheitel;
                else
                    criticalDepth = dPavement + AuflagerStaerke(startStat) + AussenHoeheInM + WeldeLin.Get().optDickeUeberScheitel;
            }
            return criticalDepth;
        }

        /// <summary>
        /// Adds one fill quantity for the section between two stations, plus a negative quantity
        /// for a second pipe if there is one. The section is skipped only when the fill depth at
        /// both ends lies below the critical depth. The depths tiefe1 and tiefe2 only decide this
        /// skip; the formula itself uses the total fill depths.
        /// </summary>
        private void AddFillMassesSection(double lengthSection, TrenchStation trenchStat1, TrenchStation trenchStat2, string d11Format)
        {

            double dPavement;
            double criticalDepth = GetCriticaFillDepth(trenchStat1.StationValue, out dPavement);
            // Mit der richtigen Stationierung der Haltung können die Gräben eines Kanals dachartige Konstruktionen haben. Diese werden allerdings nicht abgedeckt. 
            // Ist aber auch logisch: beim scheitelnahe oder der -tiefsten Stelle wird die Tiefe negativ
            double tiefe1 = trenchStat1.GeomBehind.TotalDepthFill - criticalDepth;
            double tiefe2 = trenchStat2.GeomBefore.TotalDepthFill - criticalDepth;
            if (tiefe1 < 0 && tiefe2 < 0)
            {
                GARVOTOR_errorList._Instance.addInfo("Überdeckungshöhe negativ bei Haltung: " + ToString() + " bei Stat " + garvotorFormat.format(trenchStat1.StationValue, 3) + " bis " + garvotorFormat.format(trenchStat2.StationValue, 3));
                return;
            }

            // The quantity starts with the Erdmassen OZ and the VerfuellungErsatz type;
            // AddFillMasses may switch the OZ depending on the fill type.
            QuantityContainer locVerfuell = new QuantityContainer(WeldeLin.Get().GetOZbyName("Haltung.Erdmassen", this), Einheiten.Einheit.m3, string.Format("Verfüllung{1}({0})", ToString(), trenchStat1.StationValue), QtoTypes.VerfuellungErsatz, cLink);
            string formulaString = "l x b";
            string openingsZoneString = WeldeLin.F(lengthSection) + " x " + WeldeLin.F(trenchStat1.GetFollowingTrenchWidth());
            string arg03String = "(t1 + t2)/2";
            string tiefeString = "(" + WeldeLin.F(trenchStat1.GeomBehind.TotalDepthFill) + " + " + WeldeLin.F(trenchStat2.GeomBefore.TotalDepthFill) + ")/2";

            // The pipe zone is subtracted only when the section ends inside the pipe length,
            // allowing for the station tolerance.
            if (trenchStat2.StationValue > 0 && trenchStat2.StationValue - STATION_DISTANCE_TOLERANCE < haltungslaenge)
            {
                // The pipe zone is attached as a help value, and its first result is used as LZ in
                // the formula text.
                QuantityContainer locAG = AddPipeZoneAsHelpValue(locVerfuell, trenchStat1.StationValue, trenchStat2.StationValue);
                if (dPavement > 0)
                {
                    // The second string fills in the numbers. For example, l 10, b 1.2, t1 2.0, t2
                    // 2.4, LZ 0.8 and dO 0.3 give 10 x 1.2 x ((2.0 + 2.4)/2 - 0.8 - 0.3).
                    locVerfuell.SetFormulas(formulaString + " x (" + arg03String + " - LZ - dO)", openingsZoneString + " x (" + tiefeString + " - " + WeldeLin.F(locAG.FirstResult) + " - " + WeldeLin.F(dPavement) + ")");
                }
                else
                {
                    locVerfuell.SetFormulas(formulaString + " x (" + arg03String + " - LZ)", openingsZoneString + " x (" + tiefeString + " - " + WeldeLin.F(locAG.FirstResult) + ")");
                }
            }
            else
            {
                if (dPavement > 0)
                {
                    locVerfuell.SetFormulas(formulaString + " x (" + arg03String + " - dO)", openingsZoneString + " x (" + tiefeString + " - " + WeldeLin.F(dPavement) + ")");
                }
                else
                {
                    locVerfuell.SetFormulas(formulaString + " x " + arg03String, openingsZoneString + " x " + tiefeString);
                }
            }

            // The fill type is looked up at the section midpoint. For example, stations 10 and 20
            // give 15.
            double midStat = trenchStat1.StationValue + ((trenchStat2.StationValue - trenchStat1.StationValue) / 2);
            TestAndAddWeightForFill(ref locVerfuell);
            AddFillMasses(locVerfuell, midStat, trenchStat1.StationValue);

            if (this.secondPipe != null)
            {
                QuantityContainer locVerfuellTwin = locVerfuell.CreateQuantityCopy(locVerfuell.MengeOz, "2. Leitung" + ToString(), Einheiten.Einheit.m3);
                // The second pipe's share is a box: the section length times the second pipe's
                // width at the start station times its total thickness.
                locVerfuellTwin.FromFormattableFunc(FormulaCollection.Quader, ("l[m]", lengthSection), ("b[m]", secondPipe.GetWidthAtStation(trenchStat1.StationValue)), ("h[m]", secondPipe.getTotalThickness()));
                locVerfuellTwin.AddNegativSign();
                // The position text is not changed, so the copy keeps its second-pipe label.
                AddFillMasses(locVerfuellTwin, midStat, trenchStat1.StationValue, false);
            }
        }

        /// <summary>
        /// Applies the weight factor only when the quantity is measured as weight; volume
        /// quantities are left unchanged.
        /// </summary>
        private void TestAndAddWeightForFill(ref QuantityContainer locVerfuell)
        {
            // The recess weight is real and not like the recess volume negativ
            if (locVerfuell.IsWeight())
            {
                locVerfuell.AddWeightFactor();
            }
        }

        /// <summary>
        /// Sorts a fill quantity by the fill type at midStat. Soil exchange moves it, with all its
        /// help values, to the ErdmassenOb OZ and the verfuellungungsMengen list. Any other type
        /// goes to verfuellungungErsatz. In both cases it is added only if quantity take-off is
        /// enabled for that OZ, type and cost bearer.
        /// </summary>
        public void AddFillMasses(QuantityContainer locFill, double midStat, double startStat, bool changePosText = true)
        {
            if (getFillType(midStat) == fillType.Bodenaustausch)
            {
                locFill.setOzanUnitByName("Haltung.ErdmassenOb", this);
                foreach (QuantityContainer qc in locFill.HelpValues)
                {
                    qc.MengeOz = locFill.MengeOz;
                }
                TestAndAddWeightForFill(ref locFill);
                if (changePosText)
                {
                    locFill.MengePosText = string.Format("{0} Länge: {1}m", this, startStat);
                }
                if (WeldeLin.Get().IsQuantityTakeOff(locFill.MengeOz, QtoTypes.Verfuellung, this.KostentraegerID))
                {
                    verfuellungungsMengen.Add(locFill);
                }
            }
            else
            {
                if (WeldeLin.Get().IsQuantityTakeOff(locFill.MengeOz, QtoTypes.VerfuellungErsatz, this.KostentraegerID))
                {
                    verfuellungungErsatz.Add(locFill);
                }
            }
        }

        /// <summary>
        /// Returns true when exactly one row matches, even if its ueberdeckung value cannot be
        /// parsed; a message is shown and coverVal is then 0. It returns false when no row matches,
        /// silently, or when several rows match, with a message.
        /// </summary>
        private bool GetPipeCoverFromList(out double coverVal)
        {
            coverVal = 0;
            bool res = false;
            // Single quotes in the material are doubled, as DataTable filter string literals
            // require. The width is written in invariant culture so that it compares as a number.
            DataRow[] sResult = WeldeLin.Get().dtOptionsTrenchWidth.Select("breite = " + breite.ToString(System.Globalization.CultureInfo.InvariantCulture) + " and material = '" + (material ?? "").Replace("'", "''") + "'");
            if (sResult.Length == 0)
            {
                // The fallback matches the width alone, as text formatted with "#.0" in the
                // current culture. For example, 0.8 becomes ".8" with a dot separator.
                sResult = WeldeLin.Get().dtOptionsTrenchWidth.Select("breite = '" + string.Format("{0:#.0}", breite) + "'");
            }
            if (sResult.Length == 1)
            {
                // Commas are turned into dots before parsing, so the stored value parses
                // independently of the current culture.
                if (!double.TryParse(sResult[0]["ueberdeckung"].ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out coverVal))
                {
                    DialogResult dg = garvotorMessageBox.ShowMessage("Eine Zusatzüberdeckung muss angegeben sein: Material: " + Material + " Durchmesser:" + Hoehe + "!", "Stop!");
                }
                res = true;
            }
            else if (sResult.Length > 1)
            {
                DialogResult dg = garvotorMessageBox.ShowMessage("Haltung mit der nr " + nummer + " hat mehrere Eintraege!", "Stop!");
            }
            return res;
        }

        private bool getPipeSuppotFromList(out double supportVal, out double thickness)
        {
            supportVal = 0;
            thickness = 0;
            bool res = false;
            DataRow[] sResult = WeldeLin.Get().dtOptionsTrenchWidth.Select("breite = " + breite.ToString(System.Globalization.CultureInfo.InvariantCulture) + " and material = '" + (material ?? "").Replace("'", "''") + "'");
            if (sResult.Length == 0)
            {
                sResult = WeldeLin.Get().dtOptionsTrenchWidth.Select("breite = '" + string.Format("{0:#.0}", breite) + "'");
            }
            if (sResult.Length == 1)
            {
                // A missing or unparsable support width stops the lookup with a message and false.
                if (!double.TryParse(sResult[0]["auflager"].ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out supportVal))
                {
                    DialogResult dg = garvotorMessageBox.ShowMessage("Eine Auflagerbreite muss angegeben sein: Haltung mit der nr " + nummer + " Breite:" + breite + " and material = '" + material + "'", "Stop!");
                    return false;
                }
                // The thickness is optional: its parse result is ignored, and it stays 0 when the
                // value is empty or unparsable.
                double.TryParse(sResult[0]["auflagerstaerke"].ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out thickness);
                res = true;
            }
            else if (sResult.Length > 1)
            {
                DialogResult dg = garvotorMessageBox.ShowMessage("Haltung mit der nr " + nummer + " hat mehrere Eintraege!", "Stop!");
            }
            return res;
        }
        /// <summary>
        /// Succeeds only when exactly one row matches and its flaeche value parses. Several rows
        /// show a message box, and no row or a bad value returns false silently.
        /// </summary>
        private bool getPipeAreaFromList(out double areaVal)
        {
            areaVal = 0;
            bool res = false;
            DataRow[] sResult = WeldeLin.Get().dtOptionsTrenchWidth.Select("breite = " + breite.ToString(System.Globalization.CultureInfo.InvariantCulture) + " and material = '" + (material ?? "").Replace("'", "''") + "'");
            if (sResult.Length == 0)
            {
                sResult = WeldeLin.Get().dtOptionsTrenchWidth.Select("breite = '" + string.Format("{0:#.0}", breite) + "'");
            }
            if (sResult.Length == 1)
            {
                if (double.TryParse(sResult[0]["flaeche"].ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out areaVal))
                {
                    res = true;
                }
            }
            else if (sResult.Length > 1)
            {
                DialogResult dg = MessageBox.Show("Haltung mit der nr " + nummer + " hat mehrere Eintraege!");
            }
            return res;
        }
        #endregion
        #region solsaBex Members

        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // The info argument is not used; the property data is always built from this object.
            return graphicInteractivePropertyData.Create(new PropertyData(this));
        }
        #endregion

        /// <summary>
        /// All three polylines are exported in the pen colour of the parent's dewatering type,
        /// under this object's exchange key and name. The local function ge captures composite and
        /// the colour. Left is exported as Inside and right as Outside.
        /// </summary>
        internal void ExportCalleVia(CalleVia.CompositeType composite)
        {
            var col = WeldeLin.Get().getPenBySewerType(GetDewateringTypeParent()).Color;
            ge(PolylineLeft, "Inside", "PolylineLeft");
            ge(PolylineRight, "Outside", "PolylineRight");
            ge(PolylineCenter, "Center", "PolylineCenter");
            void ge(GeoObjectPolyline pl, string kind, string local)
                => pl.ExportCalleVia(composite, this.GetExchangeKey(), local, this.ToString(), col, createOmbb: GeoObjectAlternative.Create(kind, 1));
        }
    }
}
