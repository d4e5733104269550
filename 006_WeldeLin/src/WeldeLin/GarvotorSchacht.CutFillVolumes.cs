/*
 * Builds the 3D excavation, support, backfill and soil-exchange volumes of a manhole pit, together
 * with the quantity records that bill them. Create3DVolumes is the entry point. Unless the manhole
 * is fictitious, it clears earlier objects, works out pavement thicknesses and soil horizons, and
 * then calls the cut, soil-exchange, support and fill builders in a fixed order before the
 * pavement objects. Each builder triangulates or extrudes a VolumeObject3D, wraps it in a
 * VolumenObjektSewer and, when a pit exists, attaches a QuantityContainer whose formula depends on
 * manhole shape and pit slope. The wrapper is then stored in AushubObjekte or VerfuellObjekte.
 * CreateSupport hands the bottom of the manhole base to CreateFillObject through a shared ref
 * variable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using GeometrieManager;

using WeldeLin;

using solvino;
using gardeZo;
using solsaBex;
using static solvino.Einheiten;
using lorlaZa;
using dalbetia;
using zalroRia;
using DevExpress.XtraTreeList.Nodes;
namespace WeldeLin
{
    public partial class GarvotorSchacht : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorSchacht>, IGlobalChangeable, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable
    {
        #region cutObjects

        /// <summary>
        /// Triangulates the band between two horizons into a new volume and attaches it, with an
        /// excavation quantity, to manholeCutObj. The quantity formula does not use the mesh. A
        /// round manhole uses pit length, pit width and the lower horizon's thickness:
        /// AverageQuader with the horizon width when the pipe quantity has a sloped pit, otherwise
        /// Quader. Any other shape multiplies the 2D pit-shape area by that thickness. Example:
        /// Quader with 3.0 × 2.5 × 0.4 gives 3.0 m3.
        /// </summary>
        private void CreateRebCut(VolumenObjektSewer manholeCutObj, ManholePitHorizon horizon, ManholePitHorizon nextHorizon, int depthIndex, string standardSoilOz)
        {
            zalroRia.VolumeObject3D cutObj = null;

            zalroRia.TriangulationToolConnectObjects ttcO = new zalroRia.TriangulationToolConnectObjects();

            cutObj = new zalroRia.VolumeObject3D();
            cutObj._Name = "CutObject from layer: " + nextHorizon.name + " in manhole " + ToString();

            // A triangulation failure only shows a message and the method carries on, so the
            // quantity is still recorded even if the volume stays empty.
            try
            {
                ttcO.PerformWithoutCheck(horizon.horizon, nextHorizon.horizon, cutObj._Container);
            }
            catch (Exception ex)
            {
                DialogResult dialogResult2 = garvotorMessageBox.ShowMessage("An triangualtion error occured at Manhole (CreateReblCut)" + ToString() + ": " + ex.Message);
            }

            String currentOz = "";
            // At a connector the position code comes from the configured Schachtkonus entry
            // instead of the lower horizon's own code.
            if (isAtConnector())
            {
                currentOz = WeldeLin.Get().GetOZbyName("Schachtkonus", this);
            }
            else
            {
                currentOz = nextHorizon.oZ;
            }
            cutObj._Color = nextHorizon.horizonColor;
            // Standard cut layers take the colour of their position code; other cut types keep the
            // horizon colour set just above.
            if (nextHorizon.cutType == cutTypes.standard)
            {
                cutObj._Color = WeldeLin.Get().GetColorByOZ(currentOz);
            }

            QuantityContainer cutInnerShaft = new QuantityContainer(currentOz, Einheiten.Einheit.m3, nextHorizon.SourceName, QtoTypes.Aushub, cLink, isPrivate);
            cutInnerShaft.BrzOrtID = getBrzOrtIDbrzFormat();
            // Raised soil layers get a note saying they are billed by the installed layer, not by
            // the standard soil type.
            if (nextHorizon.isZulage)
            {
                cutInnerShaft.D11CommentRow.description = "Erhöhtes Bodenlager ist nach einzubauendem Bodenlager und nicht nach Typ: " + standardSoilOz;
            }



            // The formula branch depends on manhole shape first and only then on whether the pipe
            // quantity uses a sloped pit.
            if (manholeType == schachtTypeList.rund)
            {
                if (quantityCalculatedAtPipe != null)
                {
                    if (quantityCalculatedAtPipe.IsPitSlope)
                    {
                        cutInnerShaft.FromFormattableFunc(FormulaCollection.AverageQuader, ("Länge", SchachtGrubenLaenge), ("Tiefe", nextHorizon.thickness), ("Breite", SchachtGrubenBreite), ("ø", nextHorizon.width));
                    }
                    else
                    {
                        cutInnerShaft.FromFormattableFunc(FormulaCollection.Quader, ("Länge", SchachtGrubenLaenge), ("Breite", SchachtGrubenBreite), ("Tiefe", nextHorizon.thickness));
                    }
                }
                else
                {
                    cutInnerShaft.FromFormattableFunc(FormulaCollection.Quader, ("Länge", SchachtGrubenLaenge), ("Breite", SchachtGrubenBreite), ("Tiefe", nextHorizon.thickness));
                }
            }

            else
            {
                cutInnerShaft.FromFormattableFunc(FormulaCollection.Multiplicate, ("Grundfläche", pitShape.CalculateArea2D()), ("Tiefe", nextHorizon.thickness));
            }


            // Existing manholes have their excavation quantity halved through the container's half
            // factor.
            if (isExisting)
            {
                cutInnerShaft.AddHalfFactor();
            }

            // Raised layers get a second m3 quantity of the same amount, billed under the standard
            // soil position passed in by the caller.
            if (nextHorizon.isZulage)
            {
                cutInnerShaft.AdditionalQuantity = cutInnerShaft.CreateQuantityCopy(standardSoilOz, "Bodenlager", Einheit.m3);
                cutInnerShaft.AdditionalQuantity.D11CommentRow.description = "Niveaueinbau auf sichtbarer Gründungssohle auf Sandbett";
            }
            VolumeCalcObjects vco = manholeCutObj.AddCalcVolume(cutObj, cutInnerShaft, "");
        }


        /// <summary>
        /// Produces one excavation object per adjacent pair of soil horizons, from top to bottom.
        /// With fewer than two horizons the loop does not run and nothing is created. Pairs with a
        /// missing horizon are skipped and reported in a single error after the loop. Requires
        /// soilHorizons to have been filled by CreateSoilHorizons.
        /// </summary>
        private void CreateCutObjects(bool isAtConn)
        {
            if (!HasManholePit(isAtConn)) return;
            VolumenObjektSewer xs = null;

            bool horizonHasInvalidTriangles = false;

            zalroRia.VolumeObject3D cutObj = null;

            zalroRia.TriangulationToolConnectObjects ttcO = null;
            // Looked up once and reused by every CreateRebCut call for raised-layer quantities.
            String standardSoilOz = WeldeLin.Get().GetStandardCutOzManhole(entwaesserungsType);
            for (int i = 0; i < soilHorizons.Count - 1; i++)
            {
                // A null horizon in either position skips this pair only; the remaining pairs are
                // still processed.
                if (soilHorizons[i].horizon == null || soilHorizons[i + 1].horizon == null)
                {
                    horizonHasInvalidTriangles = true;
                    continue;
                }

                cutObj = new zalroRia.VolumeObject3D();
                cutObj._Name = soilHorizons[i + 1].name + ": " + ToString();


                ttcO = new zalroRia.TriangulationToolConnectObjects();

                try
                {

                    TriangulationContainer upperCont = soilHorizons[i].horizon;
                    TriangulationContainer lowerCont = soilHorizons[i + 1].horizon;
                    // An empty surface is logged as an error instead of being triangulated, yet
                    // the wrapper below is still created and stored.
                    if (upperCont.GetTriangleCount() > 0 && lowerCont.GetTriangleCount() > 0)
                    {
                        ttcO.PerformWithoutCheck(upperCont, lowerCont, cutObj._Container);
                    }
                    else
                    {
                        solvino.GARVOTOR_errorList._Instance.addError("An triangualtion error occured at Manhole (CreateCutObjekts) " + ToString() + ": Surface is empty!", ISL_ErrorTyp.Fehler);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions show a message box and the loop continues with the same, possibly
                    // empty, volume.
                    DialogResult dialogResult2 = garvotorMessageBox.ShowMessage("An triangualtion error occured at Manhole (CreateCutObjekts)" + ToString() + ": " + ex.Message);
                }

                Guid xsGuid = Guid.NewGuid();
                // The wrapper holds this mesh for display. CreateRebCut triangulates the same pair
                // again into its own volume, and that volume carries the quantity.
                xs = new VolumenObjektSewer(cutObj, xsGuid, QtoTypes.Aushub, nummer, entwaesserungsType.ToString(), TotalFinalizationReal);

                xs.GeoVolume._Color = soilHorizons[i + 1].horizonColor;

                // The lower horizon of the pair drives name, colour, position code and thickness
                // of the quantity.
                CreateRebCut(xs, soilHorizons[i], soilHorizons[i + 1], 0, standardSoilOz);
                AushubObjekte.Add(xs);
            }

            if (horizonHasInvalidTriangles)
            {
                solvino.GARVOTOR_errorList._Instance.addError("An cut layers are not defined correctly at Manhole " + ToString() + ". This affects excavation calculation!");
            }
        }

        #endregion

        #region fillObjects

        /// <summary>
        /// Returns the elevation from which a fill or shaft deduction is measured. Index 0 is the
        /// surface itself, index 1 is below the pavement cut and index 2 is below the pavement
        /// fill. The surface is coverElevation for the new state and SignificantGroundLevelOld
        /// otherwise, and any other index yields 0. Example: cover 100.00, pavement fill 0.60,
        /// index 2, new state gives 99.40.
        /// </summary>
        private double GetSignificantDeth(int fillHorIndex, OkNewType typ, double coverElevation)
        {
            double dif = 0;

            if (fillHorIndex == 0)
            {
                if (typ == OkNewType.Neuzustand)
                {
                    dif = coverElevation;
                }
                else
                {
                    dif = SignificantGroundLevelOld;
                }
            }

            if (fillHorIndex == 1)
            {
                if (typ == OkNewType.Neuzustand)
                {
                    dif = coverElevation - pavementCutThicknes;
                }
                else
                {
                    dif = SignificantGroundLevelOld - pavementCutThicknes;
                }
            }

            if (fillHorIndex == 2)
            {
                if (typ == OkNewType.Neuzustand)
                {
                    dif = coverElevation - pavementFillThicknes;
                }
                else
                {
                    dif = SignificantGroundLevelOld - pavementFillThicknes;
                }
            }

            return dif;
        }

        /// <summary>
        /// Extrudes the backfill between lowerElevation (top set by CreateSupport) and an upper
        /// level. By default the upper level is the cover centre minus the pavement fill thickness.
        /// When a pipe quantity exists, it is the significant level from GetSignificantDeth on the
        /// standard shaft's cover. lowerElevation is only read here.
        /// </summary>
        private void CreateFillObject(ref double lowerElevation, bool isAtConn)
        {
            double upperElevation = Deckelmitte.Z - pavementFillThicknes;
            int fillHorIndex = 0;
            OkNewType typ = OkNewType.Neuzustand;

            if (quantityCalculatedAtPipe != null)
            {
                fillHorIndex = quantityCalculatedAtPipe.fillHorIndex;
                typ = quantityCalculatedAtPipe.okType;
                upperElevation = GetSignificantDeth(fillHorIndex, typ, standardShaft.CenterCover.Z);
            }

            double difLength = upperElevation - lowerElevation;

            // Nothing is filled when the upper level is not above the lower one. For example,
            // upper 99.40 and lower 99.40 give 0 and return.
            if (difLength < 0.0001)
            {
                return;
            }

            double thickness = 0;

            VolumenObjektSewer xs = null;
            zalroRia.VolumeObject3D fillObj = null;

            fillObj = new zalroRia.VolumeObject3D();
            fillObj._Name = "FillObject: " + ToString();
            xs = new VolumenObjektSewer(fillObj, Guid.NewGuid(), QtoTypes.Aushub, nummer, entwaesserungsType.ToString(), TotalFinalizationReal);
            fillLayer fillSoil;
            // The fill layer supplies both the cross-section shapes and the width later used as
            // Breite. If the lookup fails, the method returns without storing anything.
            if (!TryGetNewFillLAyer(holeType.Schacht, difLength, 0, out thickness, out fillSoil)) return;

            zalroRia.VolumeWiederlagerTool vol2 = new zalroRia.VolumeWiederlagerTool();
            vol2.CurrentVolumeObject = fillObj;


            // The vertical extrusion axis runs through the manhole centre from the lower to the
            // upper elevation.
            vol2.CreateAxisDataByPoints(new GeoPoint3D(schachtmitte.X, schachtmitte.Y, lowerElevation), new GeoPoint3D(schachtmitte.X, schachtmitte.Y, upperElevation));

            vol2.CreateCrossSectionCreationByPolylineAndHoles(fillSoil.ShapeList, schachtmitte, "FillingShapesFromXS", 1);



            vol2.CreateVolumeExtrusion(ToString());

            // The stored wrapper is typed as Verfuellung and replaces the Aushub-typed one made
            // above.
            xs = new VolumenObjektSewer(fillObj, Guid.NewGuid(), QtoTypes.Verfuellung, nummer, entwaesserungsType.ToString(), TotalFinalizationReal);

            if (HasManholePit(isAtConn))
            {
                fillType fT = getFillType();
                String filloz = "";
                // The extended-manhole fill type selects the Schachterweiterung position; every
                // other type uses Schachtverfüllung.
                if (fT == fillType.Schachterweiterung)
                {
                    filloz = WeldeLin.Get().GetOZbyName("Schachterweiterung", this);
                }
                else
                {
                    filloz = WeldeLin.Get().GetOZbyName("Schachtverfüllung", this);
                }

                QuantityContainer fillInnerShaft = new QuantityContainer(filloz, Einheiten.Einheit.m3, "FillObject: " + ToString(), QtoTypes.Verfuellung, cLink, isPrivate);
                fillInnerShaft.BrzOrtID = getBrzOrtIDbrzFormat();

                // The Bodenaustausch position overrides the fill position only when quantities are
                // not taken at a connector.
                if (!isAtConn)
                {
                    if (getFillType(quantityCalculatedAtPipe) == fillType.Bodenaustausch)
                    {
                        fillInnerShaft.MengeOz = WeldeLin.Get().GetOZbyName("Bodenaustausch", this);//CONFIGURATION!
                    }
                }


                xs.GeoVolume._Color = WeldeLin.Get().GetColorByOZ(fillInnerShaft.MengeOz);
                fillObj._Color = xs.GeoVolume._Color;
                // The unit is taken from the bill of quantities for the chosen position, falling
                // back to m3 as passed.
                fillInnerShaft.MengeEinheit = WeldeLin.Get().GetUnitFromLV(fillInnerShaft.MengeOz, Einheiten.Einheit.m3);

                double laenge = SchachtGrubenLaenge;


                QuantityContainer qcShaftAbzug = null;

                if (manholeType == schachtTypeList.rund)
                {
                    if (quantityCalculatedAtPipe != null)
                    {
                        if (quantityCalculatedAtPipe.IsPitSlope)
                        {
                            fillInnerShaft.FromFormattableFunc(FormulaCollection.TrapezoidalVolume, ("Tiefe", difLength), ("Länge", laenge), ("Breite", SchachtGrubenBreite), ("ø", thickness));
                        }
                        else
                        {
                            // Here Breite is the fill-layer thickness from TryGetNewFillLAyer, not
                            // the pit width.
                            fillInnerShaft.FromFormattableFunc(FormulaCollection.Quader, ("Tiefe", difLength), ("Länge", laenge), ("Breite", thickness));
                        }
                    }
                    else
                    {
                        fillInnerShaft.FromFormattableFunc(FormulaCollection.Quader, ("Tiefe", difLength), ("Länge", laenge), ("Breite", thickness));
                    }


                    // The manhole body is deducted as a cylinder over the fill depth, with half
                    // the base diameter plus the wall thickness as its radius term. Example: base
                    // 1.00 and wall 0.12 give 0.62. The deduction is kept as a help value so it
                    // appears in the formula.
                    if (WeldeLin.Get().isManholeSubstract)
                    {
                        qcShaftAbzug = fillInnerShaft.CreateBaseCopy(QtoTypes.Schachtabzug);
                        qcShaftAbzug.MengePosText = "Schachtabzug";
                        qcShaftAbzug.FromFormattableFunc(FormulaCollection.Cylinder, ("ø", (basisDurchmesser / 2.0) + wandstaerke), ("Tiefe", difLength));
                        fillInnerShaft.AppendFormulaParts(ArithmeticSymbols.minus, "Schachtabzug", qcShaftAbzug.FirstResult);
                        fillInnerShaft.AddHelpValue(qcShaftAbzug, Einheit.m3);
                    }
                }
                else
                {
                    // Non-round pits take the fill depth times the pit floor area minus the outer
                    // ring area of the manhole.
                    fillInnerShaft.FromFormattableFunc(FormulaCollection.DiffRectangle, ("Tiefe", difLength), ("Grundfläche", GrundrissFlaecheBaugrube), ("Aussenfläche", GrundrissFlaecheSchachtumringAussen));

                    if (WeldeLin.Get().isManholeSubstract)
                    {

                        // The standard shaft and every entry shaft are each deducted as their own
                        // cylinder, measured from their own cover level.
                        AddSoilDisplacmentShaft(fillInnerShaft, fillHorIndex, typ, standardShaft.CenterCover.Z, _BuildingTop, standardShaft.LowerDiameter);
                        foreach (EntryShaft item in entryShafts)
                        {
                            AddSoilDisplacmentShaft(fillInnerShaft, fillHorIndex, typ, item.CenterCover.Z, _BuildingTop, item.LowerDiameter);
                        }
                    }
                }

                if (isExisting)
                {
                    // Existing manholes halve every formula part, including the deductions
                    // appended above.
                    fillInnerShaft.AddWHalfFactorAll();
                }

                // Positions billed by weight get a conversion factor applied to the volume.
                if (fillInnerShaft.IsWeight())
                {
                    fillInnerShaft.AddWeightFactor();
                }


                fillInnerShaft.MengePosText = "FillObject:";
                VolumeCalcObjects vco = xs.AddCalcVolume(fillObj, fillInnerShaft, "");
                VerfuellObjekte.Add(xs);

                //Pipezone
                if (WeldeLin.Get().isPipeZoneDeduction)
                {
                    if (xs.CalcVolumes.Count > 0)
                    {
                        if (xs.CalcVolumes[0].numericExtraObjects == null)
                        {
                            xs.CalcVolumes[0].numericExtraObjects = new System.Collections.Generic.List<QuantityContainer>();
                        }

                        // Each connected pipe contributes its pipe-zone quantity inside the pit.
                        // The flag is true when this manhole is the pipe's Manhole1, which tells
                        // the pipe which end to use.
                        foreach (GarvotorHaltung ih in ConnectedPipeList)
                        {
                            if (this.Equals(ih.Manhole1))
                            {
                                xs.CalcVolumes[0].numericExtraObjects.Add(ih.getPipeZoneInManholePit(true, fillInnerShaft.MengeOz));
                            }
                            else
                            {
                                xs.CalcVolumes[0].numericExtraObjects.Add(ih.getPipeZoneInManholePit(false, fillInnerShaft.MengeOz));
                            }
                        }
                        
                    }
                    else
                    {
                        // Without a calculation volume there is nothing to attach the pipe-zone
                        // deductions to, so this is reported as an error.
                        GARVOTOR_errorList._Instance.addError("Fill quantity in Manhole " + ToString(),ISL_ErrorTyp.Fehler);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a cylinder deduction for one shaft to quantity. The radius term is half the
        /// lower diameter plus 0.1, and the depth runs from the significant level down to
        /// ceilingTop. Example: diameter 1.00, level 99.40, ceiling 98.00 give 0.6 and 1.40.
        /// </summary>
        private void AddSoilDisplacmentShaft(QuantityContainer quantity, int fillHorIndex, OkNewType typ, double coverElevation, double ceilingTop, double lowerDiameter)
        {
            double significantSoilLevelForEntryShaft = GetSignificantDeth(fillHorIndex, typ, coverElevation);

            QuantityContainer qcsl = quantity.CreateBaseCopy(QtoTypes.Schachtabzug);
            qcsl.MengePosText = "Schachterweiterung";
            qcsl.FromFormattableFunc(FormulaCollection.Cylinder, ("ø", (lowerDiameter / 2.0) + 0.1), ("Tiefe", significantSoilLevelForEntryShaft - ceilingTop));
            quantity.AppendFormulaParts(ArithmeticSymbols.minus, "Schachterweiterung und Sp", qcsl.FirstResult);
            quantity.AddHelpValue(qcsl, Einheit.m3);
        }


        /// <summary>
        /// Sets upperElevation to the bottom of the manhole base before any early return, so the
        /// fill start is defined for existing manholes too. It then builds the support slab between
        /// a layer found at that elevation and the bottom layer.
        /// </summary>
        private void CreateSupport(ref double upperElevation, bool isAtConn)
        {
            upperElevation = Schachtmitte.Z - Bodenstaerke;

            if (isExisting) return;

            VolumenObjektSewer xs = null;

            zalroRia.VolumeObject3D supportObj = new zalroRia.VolumeObject3D();


            zalroRia.TriangulationToolConnectObjects ttc = new TriangulationToolConnectObjects();

            ManholePitHorizon upperHorizon = new ManholePitHorizon();

            double thickness = 0.0;


            // If either layer lookup fails, the method ends without a support object, while
            // upperElevation keeps its value.
            if (!TryGetSoilLayer(layerType.layer, upperElevation, out thickness, out upperHorizon.horizon))
            {
                return;
            }

            upperHorizon.setWidth(SchachtGrubenBreite, thickness);
            upperHorizon.name = "Bermenaustausch";
            // The horizon thickness is the configured support thickness, not the thickness
            // returned by the lookup.
            upperHorizon.thickness = WeldeLin.Get().optDickeAuflagerSchacht;
            upperHorizon.cutType = cutTypes.layer;

            ManholePitHorizon lowerHorizon = new ManholePitHorizon();
            //thickness 0 because nothing will be did with it.
            if (!TryGetSoilLayer(layerType.bottom, 0, out thickness, out lowerHorizon.horizon))
            {
                return;
            }
            lowerHorizon.setWidth(SchachtGrubenBreite, thickness);
            lowerHorizon.name = "BodenLagerBermenaustausch";

            lowerHorizon.thickness = 0;

            try
            {
                ttc.PerformWithoutCheck(upperHorizon.horizon, lowerHorizon.horizon, supportObj._Container);
            }
            catch (Exception ex)
            {
                // A triangulation error is only logged, and the wrapper is still built from the
                // possibly empty container.
                GARVOTOR_errorList._Instance.addError("An triangualtion error occured at Manhole (CreateSupport)" + this + ": " + ex.Message);
            }

            xs = new VolumenObjektSewer(supportObj, Guid.NewGuid(), QtoTypes.Auflager, nummer, entwaesserungsType.ToString(), TotalFinalizationReal);

            if (HasManholePit(isAtConn))
            {
                String ozNeu = WeldeLin.Get().GetOZbyName("Auflager", this);//CONFIGURATION!    

                // A support quantity is created only when the position is configured for take-off.
                // Otherwise the uncoloured object is still stored as long as a pit exists.
                if (WeldeLin.Get().IsQuantityTakeOff(ozNeu, QtoTypes.Auflager, this.KostentraegerID))
                {
                    QuantityContainer supportQuantity = new QuantityContainer(ozNeu, Einheiten.Einheit.m3, upperHorizon.name, QtoTypes.Auflager, cLink, false);
                    xs.GeoVolume._Color = WeldeLin.Get().GetColorByOZ(supportQuantity.MengeOz);
                    supportObj._Color = xs.GeoVolume._Color;

                    double laenge = SchachtGrubenLaenge;
                    double breite = SchachtGrubenBreite;
                    double dicke = WeldeLin.Get().optDickeAuflagerSchacht;

                    // Round manholes use pit length × width × configured thickness; other shapes
                    // use the pit floor area × thickness.
                    if (manholeType == schachtTypeList.rund)
                    {
                        supportQuantity.FromFormattableFunc(FormulaCollection.Quader, ("Länge", laenge), ("Breite", breite), ("Tiefe", dicke));
                    }
                    else
                    {
                        supportQuantity.FromFormattableFunc(FormulaCollection.Rectangle, ("Grundfläche", GrundrissFlaecheBaugrube), ("Tiefe", dicke));
                    }

                    if (isExisting)
                    {
                        supportQuantity.AddHalfFactor();
                    }

                    if (supportQuantity.IsWeight())
                    {
                        supportQuantity.AddWeightFactor();
                    }

                    VolumeCalcObjects vco = xs.AddCalcVolume(supportObj, supportQuantity, "");

                }
                VerfuellObjekte.Add(xs);

            }
        }

        /// <summary>
        /// Builds the soil-exchange volume below the pit. It is called twice from Create3DVolumes:
        /// with isNew false for removal, which is stored as excavation, and with isNew true for
        /// installation, which is stored as backfill. The depth comes from the pipe quantity.
        /// </summary>
        private void CreateSoilExchangeObjekts(bool isNew, bool isAtConn)
        {

            double oldThickness = 0;

            if (quantityCalculatedAtPipe != null)
            {
                oldThickness = quantityCalculatedAtPipe.getSoilExchangeAtManhole(this);
            }
            // A zero thickness ends the method, and so does the absence of a pipe quantity, which
            // leaves the thickness at 0.
            if (oldThickness == 0)
                return;
            zalroRia.VolumeObject3D objekt;

            VolumenObjektSewer xs = null;
            zalroRia.VolumeObject3D soilEx = new zalroRia.VolumeObject3D();

            zalroRia.TriangulationToolConnectObjects ttcO = null;

            Guid xsGuid;

            String cutMaterial = "Bodenaustausch";
            ttcO = new zalroRia.TriangulationToolConnectObjects();

            ManholePitHorizon oldBotHor = new ManholePitHorizon();


            double oldThicktnessTriangles = 0;
            oldBotHor.thickness = oldThickness;
            // The lower layer is looked up at the pit floor minus the exchange thickness. Example:
            // floor 97.00 and thickness 0.30 give 96.70.
            if (!TryGetSoilLayer(layerType.layer, SchachtGrubenSohle - oldBotHor.thickness, out oldThicktnessTriangles, out oldBotHor.horizon))
            {
                return;
            }

            oldBotHor.setWidth(SchachtGrubenBreite, oldThicktnessTriangles);



            // The mesh spans from the first soil horizon down to that layer, so soilHorizons must
            // already hold at least one entry. This call has no try block, so its exceptions reach
            // the caller.
            ttcO.Perform(soilHorizons[0].horizon, oldBotHor.horizon, soilEx._Container);
            xsGuid = Guid.NewGuid();

            QtoTypes qtyp = QtoTypes.Bodenaustausch;
            if (isNew)
            {
                qtyp = QtoTypes.BodenaustauschEinbau;
            }

            // Grey is kept as the colour only when no pit exists; otherwise the position colour
            // replaces it below.
            xs = new VolumenObjektSewer(soilEx, xsGuid, qtyp, nummer, entwaesserungsType.ToString(), TotalFinalizationReal);
            xs.GeoVolume._Color = System.Drawing.Color.Gray;

            if (HasManholePit(isAtConn))
            {


                String filloz = "";
                if (isNew)
                {
                    filloz = WeldeLin.Get().GetOZbyName("Bodenaustausch", this);

                    cutMaterial = "Bodenaustausch neu";
                }
                else
                {


                    filloz = WeldeLin.Get().GetOZbyName("Bodenaustausch aushub", this);
                }


                QuantityContainer soilQuantity = new QuantityContainer(filloz, Einheit.m3, cutMaterial, qtyp, cLink, isPrivate);

                soilQuantity.BrzOrtID = getBrzOrtIDbrzFormat();
                xs.GeoVolume._Color = WeldeLin.Get().GetColorByOZ(soilQuantity.MengeOz);

                // The quantity is attached to a separate, newly created volume named after the
                // material and manhole number, not to the soilEx mesh.
                objekt = new zalroRia.VolumeObject3D();
                objekt._Name = cutMaterial + nummer;
                soilQuantity.MengePosText = objekt._Name;

                // Polygonal pits use the floor area times thickness; every other shape uses pit
                // length × width × thickness.
                if (manholeType == schachtTypeList.polygonal)
                {
                    soilQuantity.FromFormattableFunc(FormulaCollection.Multiplicate, ("Grundfläche", GrundrissFlaecheBaugrube), ("Tiefe", oldBotHor.thickness));
                }
                else
                {
                    soilQuantity.FromFormattableFunc(FormulaCollection.Quader, ("Länge", SchachtGrubenLaenge), ("Breite", SchachtGrubenBreite), ("Tiefe", oldBotHor.thickness));
                }

                if (isExisting)
                {
                    soilQuantity.AddHalfFactor();
                }
                xs.AddCalcVolume(objekt, soilQuantity, "");
            }

            // The wrapper is stored even without a pit, just without a quantity.
            if (isNew) VerfuellObjekte.Add(xs);
            else
                AushubObjekte.Add(xs);
        }



        #endregion




        /// <summary>
        /// True exactly when MassCalculatedAtConn is set, which means quantities are taken at a
        /// connector.
        /// </summary>
        public bool isAtConnector()
        {
            if (MassCalculatedAtConn == null) return false;
            else
                return true;
        }

        /// <summary>
        /// Rebuilds all 3D quantity objects of the manhole. Fictitious manholes get none, but
        /// FormulaManager.DefineProperties still runs at the end for every manhole.
        /// </summary>
        public void Create3DVolumes()
        {

            if (manholeType != schachtTypeList.fiktiv)
            {

                Clear3DQuantityObjects();
                bool isAtConn = isAtConnector();

                // The pit volumes are skipped only when a pipe quantity exists, it uses a sloped
                // pit and the manhole is polygonal.
                if (quantityCalculatedAtPipe == null || !quantityCalculatedAtPipe.IsPitSlope || manholeType != schachtTypeList.polygonal)
                {
                    GetActiveLayersFromPipes();

                    // Both pavement thicknesses must be known before the horizons are built and
                    // before GetSignificantDeth reads them.
                    CalcPavementCutThickness();
                    CalcPavementFillThickness();
                    CreateSoilHorizons();
                    CreateCutObjects(isAtConn);
                    CreateSoilExchangeObjekts(false, isAtConn);
                    // CreateSupport writes the base bottom into lowerElevation, and
                    // CreateFillObject starts the backfill there; this order must be kept.
                    double lowerElevation = 0;
                    CreateSupport(ref lowerElevation, isAtConn);

                    CreateFillObject(ref lowerElevation, isAtConn);
                    // Soil-exchange installation is built after the fill, using the same
                    // pipe-quantity thickness as the removal above.
                    CreateSoilExchangeObjekts(true, isAtConn);
                }

                // Pavement cut objects are built only for a positive cut thickness, whereas
                // pavement fill objects are always attempted.
                if (pavementCutThicknes > 0)
                    CreatePavmentCutObjekts(isAtConn, isPrivate);
                double pavementLowerEdge = CreatePavmentFillObjekts(isAtConn);



            }

            bool seSkeLay = FormulaManager.DefineProperties();

        }

    }
}
