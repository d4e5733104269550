/*
 * Works out a manhole's pit quantities: the planum area, soil removal as pit volume minus refill,
 * and shoring formulas for pits open on two, three or four sides. It also keeps the soil layers
 * and pit horizons. GetActiveLayersFromPipes rebuilds SoilLayers from the global layer table,
 * taking each layer's elevation from the end of a connected pipe that meets this manhole.
 * CreateSoilHorizons then turns the pit outline into flat triangulated horizons, stacked from the
 * pit bottom upward. TryGetSoilLayer reads pavementCutThicknes for the top horizon, so
 * CalcPavementCutThickness should have run first. The quantity code sums the volume lists
 * AushubObjekte and VerfuellObjekte, which Clear3DQuantityObjects empties.
 */
namespace WeldeLin {
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraVerticalGrid;
    using GeometrieManager;
    using solsaBex;
    using solvino;
    using static solvino.Einheiten;
    using solvino.CalleVia;
    using lorlaZa;
    using dalbetia;
    using fennoNor;
    using zalroRia;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class GarvotorSchacht : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorSchacht>, IGlobalChangeable, IRegenerateLocalGraphic, ICalleViaImportUpdatable {

        /// <summary>
        /// Builds the shoring, planum and soil-removal quantities for this manhole; parentObject is
        /// the pipe or other object the quantities are booked to, and isFirst is passed straight to
        /// CreateTrenchShoring.
        /// </summary>
        public void CreateNumericManholeQuantities(weldelinObjekt parentObject, Boolean isFirst) {
            fillType actFillType = getFillType();
            bool isPenetrationManhole = false;

            // A pipe parent only passes on its pit-slope flag. Any other non-null parent needs a
            // pit at the connector, or no quantity at all is made. A null parent always goes on.
            if (parentObject != null) {
                if (parentObject is GarvotorHaltung) {
                    isPenetrationManhole = ((GarvotorHaltung)parentObject).IsPitSlope;
                } else {
                    if (HasManholePit(true) == false) return;
                }
            }
            CreateTrenchShoring(parentObject, isPenetrationManhole, isFirst);
            String oz = WeldeLin.Get().GetOZbyName(QtoTypes.Planum.ToString(), this);
            // The planum is only created when take-off is enabled for this OZ, quantity type and
            // cost carrier. A round pit gets the formula length times width, and a polygonal pit
            // gets its ground-plan area as a single quantity. Any other manhole type gets a
            // container with no amount.
            if (WeldeLin.Get().IsQuantityTakeOff(oz, QtoTypes.Planum, KostentraegerID)) {
                quantityPlanum = new QuantityContainer(oz, solvino.Einheiten.Einheit.m2, GarvotorMontan._dtResource.GetText(348) + ToString(), QtoTypes.Planum, cLink, isPrivate);
                if (manholeType == schachtTypeList.rund) {
                    quantityPlanum.FromFormattableFunc(FormulaCollection.Multiplicate, ("L", SchachtGrubenLaenge), ("B", SchachtGrubenBreite));
                } else if (manholeType == schachtTypeList.polygonal) {
                    quantityPlanum.MengePosText = QuantityPlanum.MengePosText + GarvotorMontan._dtResource.GetText(399);
                    quantityPlanum.AddSingleQuantity(GarvotorMontan._dtResource.GetText(400), GrundrissFlaecheBaugrube);
                }
                if (parentObject != null) quantityPlanum.ObjectName = parentObject.Nummer;
            }
            bool isCreateQuantity = false;
            // With a pipe parent, soil removal is booked only when the diameter needs a pit and
            // this pipe is the one the manhole's quantities are calculated at. A manhole shared by
            // several pipes is therefore counted once.
            if (parentObject is GarvotorHaltung) {
                if (WeldeLin.Get().HasManholePit(BasisDurchmesser) && QuantityCalculatedAtPipeLink == parentObject) {
                    isCreateQuantity = true;
                }
            } else {
                isCreateQuantity = HasManholePit(true);
            }

            if (isCreateQuantity) {
                double soilRemovalMenge = 0;
                double verfuellMenge = 0;
                // The pit volume is every amount in AushubMengeListe plus each excavation or
                // soil-exchange volume in AushubObjekte, which also carries the slope part.
                foreach (var quanCont in AushubMengeListe) {
                    QuantityContainer quanContTemp = quanCont;
                    soilRemovalMenge += quanContTemp.MengeValue;
                }
                foreach (var volColl in AushubObjekte) { //die schräge wird in dieser liste im bodenausbau mitgegeben
                    foreach (var volObj in volColl.CalcVolumes) {
                        if (volObj.QtoTyp == QtoTypes.Aushub || volObj.QtoTyp == QtoTypes.Bodenaustausch) {
                            soilRemovalMenge += volObj.MainQuantity.MengeValue;
                        }
                    }
                }
                // Refill is only subtracted for soil fill. It adds the main refill volumes and the
                // significant result of every extra object.
                if (actFillType == fillType.Boden) {
                    foreach (var volColl in VerfuellObjekte) {
                        foreach (var volObj in volColl.CalcVolumes) {
                            if (volObj.QtoTyp == QtoTypes.Verfuellung) {
                                verfuellMenge += volObj.MainQuantity.MengeValue;
                            }
                            if (volObj.numericExtraObjects != null) {
                                foreach (var e in volObj.numericExtraObjects) {
                                    verfuellMenge += e.D11valueRow.GetSignificantResult();
                                }
                            }
                        }
                    }
                }
                // Soil fill needs both a positive refill and a positive pit volume. Soil exchange
                // needs only the pit volume, since its refill total stays 0.
                bool isSoilRemovable = false;
                if (actFillType == fillType.Boden && verfuellMenge > 0 && soilRemovalMenge > 0) {
                    isSoilRemovable = true;
                } else if (actFillType == fillType.Bodenaustausch && soilRemovalMenge > 0) {
                    isSoilRemovable = true;
                }
                if (isSoilRemovable) {
                    String oz2 = WeldeLin.Get().GetOZbyName(QtoTypes.Bodenabfuhr.ToString(), this);
                    if (WeldeLin.Get().IsQuantityTakeOff(oz2, QtoTypes.Bodenabfuhr, KostentraegerID)) {
                        soilRemoval = new QuantityContainer(oz2, solvino.Einheiten.Einheit.m3, GarvotorFBS._dtResource.GetText(346) + ToString(), QtoTypes.Bodenabfuhr, cLink, isPrivate);
                        // Example: 12 m³ pit and 8 m³ refill give the formula 12 − 8 = 4 m³ of
                        // removal. With no refill the full 12 m³ goes in as one quantity.
                        if (verfuellMenge > 0) {
                            soilRemoval.FromFormattableFunc(FormulaCollection.Minus, ("Grubenraum", soilRemovalMenge), ("Verfüllung", verfuellMenge));
                        } else {
                            soilRemoval.AddSingleQuantity("Grubenraum", soilRemovalMenge);
                        }
                        if (parentObject != null) soilRemoval.ObjectName = parentObject.Nummer;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the main quantity of the first bedding volume found in the refill objects, or
        /// null when none has one.
        /// </summary>
        public QuantityContainer GetSupport() {
            foreach (var item in VerfuellObjekte) {
                foreach (var verfuellMas in item.CalcVolumes) {
                    if (verfuellMas.MainQuantity.QtoType.Equals(QtoTypes.Auflager)) {
                        return verfuellMas.MainQuantity;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Shoring for a pit cut open on two sides. For a pipe parent the entrance is half the gap
        /// between pit width and the last trench station's width, but only when the global
        /// flow-direction flag is set; otherwise it stays 0. Example: pit width 3.0 and trench 1.2
        /// give (3.0 − 1.2) / 2 = 0.9. Other parents are cast to GarvotorHausanschluss and give
        /// their last pit width.
        /// </summary>
        private QuantityContainer GetTwoSidesHalf(String oz, weldelinObjekt parentObject, double depth, double overhang) {
            QuantityContainer verhau = GetShoringQt(oz);
            double toBeAdded = 0;
            if (parentObject is GarvotorHaltung) {
                if (WeldeLin.Get().isInFlowDirection) {
                    toBeAdded = (SchachtGrubenBreite - ((GarvotorHaltung)parentObject).TrenchStationList.Last().GetSignificantTrechWidth().TotalWidth) / 2;
                }
            } else {
                toBeAdded = ((GarvotorHausanschluss)parentObject).lastPitWidth();
            }
            // The formula gets its named values as one string of key=value pairs separated by
            // semicolons: entrance, pit length as width, depth and overhang.
            verhau.SetFormulas(GarvotorFBS._dtResource.GetText(341), "Eingang=" + WeldeLin.F(toBeAdded) + ";Breite=" + WeldeLin.F(SchachtGrubenLaenge) + ";Innenhöhe=" + WeldeLin.F(depth) + ";Hoehe=" + WeldeLin.F(overhang) + ";");
            return verhau;
        }

        /// <summary>
        /// Same entrance rule for three sides, but an end manhole measures against the pipe's last
        /// trench station and a start manhole against its first. A null parent gives an entrance of
        /// 0. The pit width is also passed on as the depth value.
        /// </summary>
        private QuantityContainer GetThreeSides(String oz, weldelinObjekt parentObject, double depth, double overhang, bool isEndManhole) {
            QuantityContainer verhau = GetShoringQt(oz);
            double toBeAdded = 0;
            if (parentObject != null) {
                if (parentObject is GarvotorHaltung) {
                    ReadOnlyCollection<TrenchStations.TrenchStation> tss = ((GarvotorHaltung)parentObject).TrenchStationList;
                    int lastIndex = tss.Count - 1;
                    if (isEndManhole) {
                        lastIndex = tss.Count - 1;
                        toBeAdded = (SchachtGrubenBreite - tss[lastIndex].GetSignificantTrechWidth().TotalWidth) / 2;
                    } else {
                        lastIndex = 0;
                        toBeAdded = (SchachtGrubenBreite - tss[lastIndex].GetSignificantTrechWidth().TotalWidth) / 2;
                    }
                } else {
                    toBeAdded = ((GarvotorHausanschluss)parentObject).lastPitWidth();
                }
            } else {
                toBeAdded = 0;
            }
            verhau.SetFormulas(GarvotorFBS._dtResource.GetText(341), "Eingang=" + WeldeLin.F(toBeAdded) + ";Breite=" + WeldeLin.F(SchachtGrubenLaenge) + ";Tiefe=" + WeldeLin.F(SchachtGrubenBreite) + ";Innenhöhe=" + WeldeLin.F(depth) + ";Hoehe=" + WeldeLin.F(overhang) + ";");
            return verhau;
        }

        /// <summary>
        /// Shoring for four sides, with an input opening from nextWidth and an output opening from
        /// the parent. Here toBeAdded holds the full trench width, and it is halved below.
        /// </summary>
        private QuantityContainer GetFourSides(String oz, weldelinObjekt parentObject, double depth, double overhang, double nextWidth) {
            QuantityContainer verhau = GetShoringQt(oz);
            double toBeAdded = 0;
            if (parentObject != null) {
                if (parentObject is GarvotorHaltung) {
                    GarvotorHaltung pipe = (GarvotorHaltung)parentObject;
                    ReadOnlyCollection<TrenchStations.TrenchStation> tss = pipe.TrenchStationList;
                    // The station list is filled once if empty, then its count is read again. If
                    // it is still empty, a message is written to the shoring row and the container
                    // goes back without formulas.
                    if (tss.Count < 1) pipe.FillTrenchStationList();
                    int lastIndex = tss.Count - 1;
                    if (lastIndex < 0) {
                        TrenchShoring.D11valueRow.strValue = GarvotorFBS._dtResource.GetText(1240);
                        return verhau;
                    }
                    toBeAdded = tss[lastIndex].GetSignificantTrechWidth().TotalWidth;
                } else {
                    toBeAdded = ((GarvotorHausanschluss)parentObject).lastPitWidth();
                }
            } else {
                toBeAdded = 0;
            }

            // Example: pit width 3.0, next width 1.0 and trench width 1.4 give an input of (3.0 −
            // 1.0) / 2 = 1.0 and an output of (3.0 − 1.4) / 2 = 0.8.
            double inputWidth = (SchachtGrubenBreite - nextWidth) / 2;
            double outputWidth = (SchachtGrubenBreite - toBeAdded) / 2;
            verhau.SetFormulas(GarvotorFBS._dtResource.GetText(342), "Eingang=" + WeldeLin.F(inputWidth) + ";Breite=" + WeldeLin.F(SchachtGrubenLaenge) + ";Ausgang=" + WeldeLin.F(outputWidth) + ";Innenhöhe=" + WeldeLin.F(depth) + ";Hoehe=" + WeldeLin.F(overhang) + ";");
            return verhau;
        }

        /// <summary>
        /// Both pavement-copy overrides are empty for manholes.
        /// </summary>
        public override void CopyPavementOldToNew() {
        }

        public override void CopyPavementToList(garvotor_interface_oberbauten3D_sewerPavementList otherList, bool isOld) {
        }

        /// <summary>
        /// Copies the module options onto this manhole: automatic fall is on only for the decision
        /// "ja", and the working space comes from the global manhole setting.
        /// </summary>
        public void setGlobalOptions() {
            if (WeldeLin.Get().ModuleOptions.IsAutomaticManholeFall == WeldeLin.garvotor_Decision.ja) {
                isAutomaticFall = true;
            } else {
                isAutomaticFall = false;
            }
            arbeitsraum = WeldeLin.Get().optArbeitsraumSchacht;
        }

        /// <summary>
        /// ermittelt ob es sich um einen Baugrubenschacht handelt
        /// </summary>
        /// <param name="isAtConnector">steuert welche Basisdurchmesser-Grenze übernommen wird</param>
        public bool HasManholePit(bool isAtConnector = false) { // hier ob es nur eine polygonale Schachtgrube gibt
            // A polygonal manhole always counts as a pit. Otherwise the connector flag or the
            // base-diameter limit decides.
            if (manholeType == schachtTypeList.polygonal) return true;

            if (isAtConnector) return WeldeLin.Get().isManholePitConn;

            return WeldeLin.Get().HasManholePit(BasisDurchmesser);
        }

        /// <summary>
        /// Fewer than two pipes cannot conflict. On the first pipe whose drainage type differs from
        /// the first pipe's, the user is asked once, unless the manhole is already combined. Yes
        /// sets it to combined, and the loop stops either way.
        /// </summary>
        public void TestAndSetType() {
            if (connectedPipeList.Count < 2) return;
            // erste Pipe bestimmt den Typ
            entwTypeList actEntwType = connectedPipeList[0].EntwaesserungsType;
            foreach (var item in connectedPipeList) {
                if (item.EntwaesserungsType != actEntwType) {
                    if (entwaesserungsType != entwTypeList.Kombi) {
                        if (garvotorMessageBox.ShowMessage(this.ToString() + WeldeLin.Get().GetText(599), null) == DialogResult.Yes) {
                            this.entwaesserungsType = entwTypeList.Kombi;
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Empties the volume lists that CreateNumericManholeQuantities sums, so a later take-off
        /// without new volumes finds nothing to add.
        /// </summary>
        public void Clear3DQuantityObjects() {
            AushubObjekte.Clear();
            VerfuellObjekte.Clear();
        }

        /// <summary>
        /// −99 means "no elevation". Each pipe is asked for the layer at the end that touches this
        /// manhole, the start when this is Manhole1, and the first real value wins. pipeName always
        /// ends as the last pipe looked at, even when none had the layer.
        /// </summary>
        private double getLayerElevationAtMiddle(Guid ID, out string pipeName) {
            double ret = -99;
            pipeName = "";
            foreach (GarvotorHaltung pipe in connectedPipeList) {
                if (this.Equals(pipe.Manhole1)) {
                    pipeName = pipe.Nummer;
                    ret = pipe.getLayerEndElevationByID(ID, true);
                } else {
                    pipeName = pipe.Nummer;
                    ret = pipe.getLayerEndElevationByID(ID, false);
                }
                if (ret > -99) return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure layer 0 exists and has no points. addLayerPoint indexes SoilLayers[0], so it
        /// needs this call before it on an empty list.
        /// </summary>
        public void prepareLayers() {
            if (SoilLayers.Count == 0) {
                SoilLayers.Add(new manHoleLayer());
            } else {
                SoilLayers[0].PointList.Clear();
            }
        }

        public void addLayerPoint(manHoleLayerPoint p) {
            // Every added point is forced down to the pit bottom elevation.
            p.internalPoint.Z = SchachtGrubenSohle;
            SoilLayers[0].PointList.Add(p);
        }

        /// <summary>
        /// Rebuilds SoilLayers in the order of the global layer table, keeping only layers at least
        /// one connected pipe uses. Several pipes with the same layer are filtered by the duplicate
        /// check in AddNewSoilLayerWithElevation.
        /// </summary>
        private void GetActiveLayersFromPipes() {
            SoilLayers.Clear();
            Guid guid;
            foreach (DataRow row in WeldeLin.Get().dtLayers.Rows) {
                guid = (Guid)row["ID"];
                foreach (GarvotorHaltung pipe in connectedPipeList) {
                    if (pipe.existsSoilLayerByID(guid)) {
                        AddNewSoilLayerWithElevation(guid);
                    }
                }
            }
        }

        private void AddNewSoilLayerWithElevation(Guid id) {
            foreach (manHoleLayer layer in SoilLayers) {
                if (id.Equals(layer.myID)) return;
            }
            // Colour, name, OZ and surcharge flag come from the soil-layer registry. The layer is
            // only added when some pipe gives it an elevation above −99.
            Color color = clsSoilLayers._Instance.GetLineColorAndNameByID(id, this.entwaesserungsType, out string soilName, out string oz, out bool isZulage);
            double elevation = getLayerElevationAtMiddle(id, out string pipeName);
            if (elevation > -99) SoilLayers.Add(new manHoleLayer(id, elevation, color, soilName, pipeName) { oZ = oz, isZulage = isZulage });
        }

        /// <summary>
        /// Pushes a layer elevation changed on currentSewer to every other connected pipe that has
        /// that layer. The two end checks are separate, so a pipe whose both ends meet this manhole
        /// gets both ends set.
        /// </summary>
        public void synchroniseHeightsOfConnectedPipes(Guid ID, double elevation, GarvotorHaltung currentSewer) {
            foreach (GarvotorHaltung sewer in connectedPipeList) {
                if (!sewer.Equals(currentSewer)) {
                    if (sewer.getSoilLayerByID(ID) != null) { // dann synchronisieren
                        if (sewer.Manhole1.Equals(this)) {
                            sewer.syncElevationAtStartOrEnd(ID, true, elevation);
                        }
                        if (sewer.Manhole2.Equals(this)) {
                            sewer.syncElevationAtStartOrEnd(ID, false, elevation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the layer elevation at this manhole from the first other connected pipe and sets
        /// refPipe to it, even when that pipe gives −99. With no other pipe it returns −99 and
        /// refPipe stays null.
        /// </summary>
        public double getCorrespondingElevation(Guid ID, GarvotorHaltung actPipe, out GarvotorHaltung refPipe) {
            refPipe = null;
            foreach (GarvotorHaltung sewer in connectedPipeList) {
                if (!sewer.Equals(actPipe)) {
                    if (sewer.Manhole1.Equals(this)) {
                        refPipe = sewer;
                        return sewer.getLayerEndElevationByID(ID, true);
                    } else if (sewer.Manhole2.Equals(this)) {
                        refPipe = sewer;
                        return sewer.getLayerEndElevationByID(ID, false);
                    }
                }
            }
            return -99;
        }

        /// <summary>
        /// The cut thickness comes from the pipe the quantities are calculated at, else from the
        /// connector, else from the manhole itself. For a pipe, only being its Manhole2 marks this
        /// as the end manhole.
        /// </summary>
        public void CalcPavementCutThickness() {
            if (quantityCalculatedAtPipe != null) {
                bool isFirst = true;
                if (Equals(quantityCalculatedAtPipe.Manhole2)) isFirst = false;
                this.pavementCutThicknes = quantityCalculatedAtPipe.getPavmentThicknesAtManhole(this, isFirst, true);
            } else if (quantityCalculatedAtConn != null) {
                this.pavementCutThicknes = quantityCalculatedAtConn.getPavementThicknessAtManhole(false, true);
            } else this.pavementCutThicknes = getPavementCutThickness();
        }

        /// <summary>
        /// Same order of sources as the cut thickness, but the pipe decides start or end through
        /// IsFirstManhole.
        /// </summary>
        public void CalcPavementFillThickness() {
            if (quantityCalculatedAtPipe != null) {
                this.pavementFillThicknes = quantityCalculatedAtPipe.getPavmentThicknesAtManhole(this, quantityCalculatedAtPipe.IsFirstManhole(this), false);
            } else if (quantityCalculatedAtConn != null) {
                this.pavementFillThicknes = quantityCalculatedAtConn.getPavementThicknessAtManhole(false, false);
            } else this.pavementFillThicknes = getPavementFillThickness();
        }

        /// <summary>
        /// versucht einen Boden-Auschnitt aus der PitShape zu erstellen
        /// </summary>
        private bool TryGetSoilLayer(layerType type, double elevation, out double widthDelta, out TriangulationContainer newContainer, double cutBack = 0) {
            // Without a pit outline an error is logged and no horizon is made. The outline is
            // copied, or offset outward by cutBack above 0.0001, so the stored pitShape is never
            // changed.
            newContainer = null;
            widthDelta = 0;
            if (pitShape == null) {
                GARVOTOR_errorList._Instance.addError(string.Format(WeldeLin.Get().GetText(1486), this));
                return false;
            }
            GeoObjectPolyline3D pitShapeCopy = null;
            if (cutBack > 0.0001) {
                pitShapeCopy = pitShape.CreateParallelOutSide(cutBack);
            } else {
                pitShapeCopy = pitShape.CreateCopy();
            }

            newContainer = new TriangulationContainer();
            TriangulationTool tool = new TriangulationTool();
            tool.SetTriangulationContainer(newContainer);
            // The bottom horizon ignores the passed elevation and uses the pit bottom. The top
            // uses the old ground level lowered by the pavement cut thickness, and a layer uses
            // the passed value.
            if (type == layerType.bottom) {
                elevation = SchachtGrubenSohle;
            } else if (type == layerType.top) {
                if (pavementCutThicknes == 0) elevation = SignificantGroundLevelOld;
                else elevation = SignificantGroundLevelOld - pavementCutThicknes;
            }
            // With a sloped pit, each horizon above the bottom is widened by height over
            // tan(slope). Example: 2 m above the bottom at 60° gives 2 / 1.732 ≈ 1.15 m, added at
            // both ends of the edges PL[1]–PL[2] and PL[3]–PL[4]. PL[0] then takes PL[4]'s
            // position to close the ring. A slope of 0 leaves the width unchanged.
            if (quantityCalculatedAtPipe != null && quantityCalculatedAtPipe.IsPitSlope) {
                if (Math.Abs(elevation - SchachtGrubenSohle) > 0.001) {
                    if (quantityCalculatedAtPipe.Neigung != 0) {
                        widthDelta = (elevation - SchachtGrubenSohle) / Math.Tan(quantityCalculatedAtPipe.Neigung * Math.PI / 180);
                    }
                    GeoPoint p1 = pitShapeCopy.PL[1];
                    GeoPoint p2 = pitShapeCopy.PL[2];
                    bool res1 = GeoTool.Get().LineChangeLength(ref p1, ref p2, widthDelta, widthDelta);
                    p1 = pitShapeCopy.PL[3];
                    p2 = pitShapeCopy.PL[4];
                    bool res2 = GeoTool.Get().LineChangeLength(ref p1, ref p2, widthDelta, widthDelta);
                    pitShapeCopy.PL[0].set3D(pitShapeCopy.PL[4]);
                }
            }
            // All outline points get the same elevation, so the horizon is a flat triangulated
            // plane with a hull built from its points.
            foreach (var point in pitShapeCopy.PL) {
                tool.AddPoint(point.X, point.Y, elevation);
            }
            tool.Triangulate();
            if (tool.HasError()) return false;
            tool.CreateHullByPoints();
            return true;
        }

        /// <summary>
        /// Failed horizons are null and are skipped rather than stored.
        /// </summary>
        private void AddSoilHorizon(ManholePitHorizon tC) {
            if (tC != null) soilHorizons.Add(tC);
        }

        private void CreateSoilHorizons() {
            double height = 0;
            ManholePitHorizon tC = new ManholePitHorizon();
            // The list is cleared first, so a failed bottom horizon leaves the manhole with no
            // horizons at all.
            soilHorizons.Clear();
            //Schnurgerüst einmessen ///
            CreatePitShape3D();

            //Sohle einrechnen ///
            if (!TryGetSoilLayer(layerType.bottom, 0, out double widthDelta, out tC.horizon)) return;
            tC.name = GarvotorFBS._dtResource.GetText(795);
            tC.setWidth(SchachtGrubenBreite, widthDelta);
            // height tracks the elevation of the last accepted horizon, starting at the pit
            // bottom. Each thickness below is measured from it.
            height = SchachtGrubenSohle;
            AddSoilHorizon(tC);
            //Layer aus Rohren einrechnen ///
            foreach (manHoleLayer manlay in SoilLayers) {
                // Pipe layers follow SoilLayers order. A thickness is only positive when that
                // order rises in elevation, and a layer that fails to triangulate is skipped
                // without moving height.
                tC = new ManholePitHorizon();
                if (TryGetSoilLayer(layerType.layer, manlay.elevationMiddle, out widthDelta, out tC.horizon)) {
                    tC.setWidth(SchachtGrubenBreite, widthDelta);
                    tC.horizonColor = manlay.myColor;
                    tC.SourceName = manlay.name;
                    tC.name = manlay.name + " - " + manlay.oZ;
                    tC.oZ = manlay.oZ;
                    tC.isZulage = manlay.isZulage;
                    tC.thickness = manlay.elevationMiddle - height;
                    tC.cutType = cutTypes.layer;
                    height = manlay.elevationMiddle;
                    AddSoilHorizon(tC);
                }
            }
            //Lv-Grenzen, sofern HorizontalCut
            if (WeldeLin.Get().IsHorizontalCut) {
                // The depth left for the billing limits is the pit depth minus what the layers
                // already cover. Example: depth 4.0, bottom at 100.0 and last layer at 101.5 leave
                // 2.5.
                double restTiefe = SchachtGrubentiefe;
                if (soilHorizons.Count > 0) {
                    restTiefe = SchachtGrubentiefe - (height - SchachtGrubenSohle);
                }
                List<BillingLimit> lvGrenzen = WeldeLin.Get().GetBillingLimitsFromLv(restTiefe, this.EntwaesserungsTyp, false);
                // Limit elevations step down from the cover centre by each thickness. Example:
                // cover 104.0 with thicknesses 1.0 and 1.5 gives 104.0 and 103.0. Reversing then
                // builds them bottom-up, and the last one is made the top horizon, so its
                // elevation becomes the ground level instead.
                double actHeight = Deckelmitte.Z;
                foreach (BillingLimit lvBorder in lvGrenzen) {
                    lvBorder.elevation = actHeight;
                    actHeight -= lvBorder.thickness;
                }
                lvGrenzen.Reverse();
                layerType typ = layerType.layer;
                foreach (BillingLimit lvBorder in lvGrenzen) {
                    tC = new ManholePitHorizon();
                    if (lvBorder.Equals(lvGrenzen.Last())) typ = layerType.top;
                    if (TryGetSoilLayer(typ, lvBorder.elevation, out widthDelta, out tC.horizon)) {

                        tC.setWidth(SchachtGrubenBreite, widthDelta);
                        tC.name = String.Format("OK {0}", lvBorder.maxDepth);
                        tC.SourceName = String.Format("OK {0}", lvBorder.maxDepth);
                        tC.oZ = lvBorder.oZ;
                        tC.horizonColor = WeldeLin.Get().GetColorByOZ(lvBorder.oZ);
                        tC.isZulage = lvBorder.isZulage;
                        tC.thickness = lvBorder.thickness;
                        tC.cutType = cutTypes.billingLimit;
                        // Here height grows by each limit's thickness instead of taking the
                        // horizon's elevation.
                        height += lvBorder.thickness;
                        AddSoilHorizon(tC);
                    }
                }
            } else {
                // Without horizontal cuts a single ground-level horizon closes the stack. Its OZ
                // is chosen from the remaining thickness, its elevation minus height.
                tC = new ManholePitHorizon();
                if (!TryGetSoilLayer(layerType.top, 0, out widthDelta, out tC.horizon)) return;
                tC.setWidth(SchachtGrubenBreite, widthDelta);
                tC.oZ = WeldeLin.Get().GetSoilOZ(0, tC.GetElevation() - height, this.EntwaesserungsTyp, this);
                tC.name = "OK-Gelände";
                tC.thickness = GetLastThickness(height);
                AddSoilHorizon(tC);
            }
        }

        /// <summary>
        /// The last thickness runs from the given elevation up to the connector's planum when one
        /// is attached, else up to this manhole's own planum height.
        /// </summary>
        private double GetLastThickness(double lastElevation) {
            if (connectedConn != null) return _PlanumElevation(connectedConn, true) - lastElevation;
            else {
                return _PlanumHeight - lastElevation;
            }
        }
    }
}
