/*
 * Computes quantity sums and property values for a manhole, builds its label, draws it with its
 * connected pipes, and handles grip editing and elevation changes. Each quantity string is a sum
 * of getTotalvalue over the excavation or backfill volume lists, formatted with patternMass.
 * SetTextBlock puts cover, invert, pipe-end elevations and depth into textBlock and redraws it.
 * For grip moves, GetCoverOffset records the cover and shaft offsets before the centre changes,
 * and ResetCoverOffset reapplies them afterwards. Elevation edits are checked in
 * SetNewManholeElevation before ChangeManholeElevation rebuilds the parts, the 3D symbol and the
 * label.
 */
using System;
using System.Collections.Generic;

namespace WeldeLin
{
    /// <summary>
    /// Schacht-Objekt
    /// </summary>
    public partial class GarvotorSchacht : weldelinObjekt, lorlaZa.garvotor_interface_drawable, dalbetia.dalbetia_interface, lorlaZa.garvotor_interface_grip, IComparable<GarvotorSchacht>, solsaBex.IGlobalChangeable, lorlaZa.IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable
    {
        /// <summary>
        /// Decides from the slope of each connected pipe, seen from this manhole, whether the
        /// manhole counts as deepest. An existing manhole qualifies only if some new pipe slopes
        /// positively away from it. A new manhole qualifies unless a new pipe has a non-positive
        /// slope. Example: a new manhole with one existing negative pipe and one new positive pipe
        /// gives hasNegatPipe true and hasNewNegative false, so the result is true.
        /// </summary>
        public bool isDeepest()
        {
            if (connectedPipeList.Count == 0)
            {
                // With no pipes the result is false and cutID gets a code; an existing manhole
                // without a new positive pipe gets a different code further down.
                cutID = "210200";
                return false;
            }

            bool retVal = false;
            bool hasPositivePipe = false;
            bool hasNegatPipe = false;
            bool hasNewNegative = false;

            // hasNegatPipe is set by any non-positive pipe, existing or new; hasPositivePipe is
            // set only by new pipes with a positive slope.
            foreach (GarvotorHaltung hal in connectedPipeList)
            {
                if (!hal.hasPositiveSlope(this))
                {
                    hasNegatPipe = true;
                    if (!hal.IsExisting)
                    {
                        hasNewNegative = true;
                    }
                }
                else
                {
                    if (!hal.IsExisting)
                    {
                        hasPositivePipe = true;
                    }
                }
            }
            if (isExisting == true)
            {
                if (hasPositivePipe == false)
                {
                    cutID = "210227";
                    retVal = false;
                }
                else
                {
                    retVal = true;
                }
            }
            else
            {
                if (hasNegatPipe == false)
                {
                    retVal = true;
                }
                else
                {
                    if (hasNewNegative == true)
                    {
                        retVal = false;
                    }
                    else
                    {
                        retVal = true;
                    }
                }
            }

            return retVal;
        }
        /// <summary>
        /// Creates the extra-positions container lazily; later calls keep the first instance.
        /// </summary>
        public void iniMepContainer()
        {
            if (mepContainer == null)
            {
                mepContainer = new manholeExtraPositions(this);
            }
        }
        /// <summary>
        /// Adds one formula entry to the base property list for each user variable defined for
        /// manholes, using its type name, its description and its global type as the filter object.
        /// </summary>
        public override selneVo.PropertyList GetPropertyList()
        {
            selneVo.PropertyList _retVal = base.GetPropertyList();
            callator.UserDefinedFormulaContainer.SingleFormula pb = null;
            foreach (userVarBase _uva in userFormulaTools._Instance.userVarListManhole)
            {
                pb = new callator.UserDefinedFormulaContainer.SingleFormula();
                pb.Name = _uva.getTypeName();
                pb.Comment = _uva.description;
                pb.FilterObj = _uva.globalType;
                _retVal.ListOfProperties.Add(pb);
            }
            return _retVal;
        }
        /// <summary>
        /// Fills each property by name. Names that map to a manhole value other than menge get
        /// getPropertyValue. Names that map to menge are parsed as QtoTypes and get getMassByType
        /// with an empty filter. Names that fail to parse keep the value set by the base class.
        /// </summary>
        public override selneVo.PropertyList CreatePropertyListWithValues()
        {
            selneVo.PropertyList _retVal = base.CreatePropertyListWithValues();

            foreach (selneVo.PropertyBase p in _retVal.ListOfProperties)
            {
                manholeValues mhv = userFormulaTools._Instance.getMhValFromString(p.Name);
                if (mhv != manholeValues.menge)
                {
                    p.SetValue(getPropertyValue(mhv));
                }
                else
                {
                    QtoTypes qto;
                    if (Enum.TryParse<QtoTypes>(p.Name, out qto))
                    {
                        // The switch has only a default branch, so every parsed QtoTypes goes to
                        // getMassByType.
                        switch (qto)
                        {
                            default:
                                p.SetValue(getMassByType(qto, ""));
                                break;
                        }
                    }
                }
            }

            return _retVal;
        }
        /// <summary>
        /// Maps one manhole value to a number and formats it with patternMass; values with no case
        /// give a formatted 0. Counts such as connections, inlets and outlets are formatted with
        /// the same pattern.
        /// </summary>
        public string getPropertyValue(manholeValues val)
        {
            double __val = 0;
            switch (val)
            {
                case manholeValues.auflagerstaerke:
                    // The bedding thickness comes from the global options, not from this manhole.
                    __val = WeldeLin.Get().optDickeAuflagerSchacht;
                    break;
                case manholeValues.Baugrubenbreite:
                    __val = SchachtGrubenBreite;
                    break;
                case manholeValues.Baugrubenlaenge:
                    __val = SchachtGrubenLaenge;
                    break;
                case manholeValues.Baugrubentiefe:
                    __val = SchachtGrubentiefe;
                    break;
                case manholeValues.Schachtdurchmesser:
                    __val = BasisDurchmesser;
                    break;
                case manholeValues.Schachttiefe:
                    __val = Schachttiefe;
                    break;
                case manholeValues.Wandstaerke:
                    __val = Wandstaerke;
                    break;
                case manholeValues.Arbeitsraumbreite:
                    __val =  Arbeitsraum;
                    break;
                case manholeValues.Schachtaussendurchmesser:
                    __val = SchachtAussendurchmesser;
                    break;
                case manholeValues.Hoehe_Schachtdeckel:
                    __val =getDeckelHoehe();
                    break;
                case manholeValues.Hoehe_Schachtunterteil:
                    __val = getUnterteilhoehe();
                    break;
                case manholeValues.Volumen:
                    __val =  getVolume();
                     break;
                case manholeValues.Anzahl_Anschluesse:
                    // Counts every connected pipe, whatever its direction.
                    __val = ConnectedPipeList.Count;
                    break;
                case manholeValues.Anzahl_Zulaeufe:
                    __val = Anzahl_Zulaeufe;
                    break;
                case manholeValues.Anzahl_Ablaeufe:
                    __val = Anzahl_Ablaeufe;
                    break;                            
                default:
                    __val=0;
                    break;
            }
            // patternMass is inserted into a composite format string. If it were "0.00", 3.456
            // would become "3.46", with the decimal separator of the current culture.
            return String.Format("{0:" + patternMass + "}", __val);
        }
        /// <summary>
        /// In these overrides, excavation-type quantities are summed from AushubObjekte and
        /// fill-type quantities from VerfuellObjekte, each for its own QtoTypes value.
        /// </summary>
        public override string GesamtAushubAsStr(string filterOZ, QtoTypes mType)
        {
            return getMengenSummeStr(AushubObjekte, filterOZ, mType);
        }
        public override string GesamtVerbauAsStr(string filterOZ)
        {
            return getMengenSummeStr(VerbauObjekte, filterOZ, QtoTypes.Verbau);
        }
        public override string GesamtVerfuellungAsStr(string filterOZ)
        {
            return getMengenSummeStr(VerfuellObjekte, filterOZ, QtoTypes.Verfuellung);
        }
        public override string GesamtAuflagerAsStr(string filterOZ)
        {
            // Bedding is summed from the backfill list with the Auflager type.
            return getMengenSummeStr(VerfuellObjekte, filterOZ, QtoTypes.Auflager);
        }
        public override string GesamtUmmantelungAsStr(string filterOZ)
        {
            // Quantities with no manhole share here return an empty string, not a formatted zero.
            return "";
        }
        public override string GesamtBodenabfuhrAsStr(string filterOZ)
        {
            // A missing container returns null, which is distinct from "" for unsupported
            // quantities and from a formatted 0.
            if (soilRemoval == null)
            {
                return null;
            }
            else
            {
                return numericMassAsStr(soilRemoval, filterOZ);
            }
        }
        public override string GesamtBodenaustauschAsStr(string filterOZ)
        {
            return getMengenSummeStr(AushubObjekte, filterOZ, QtoTypes.Bodenaustausch);
        }
        public override string GesamtBodenaustauschEinbauAsStr(string filterOZ)
        {
            return getMengenSummeStr(VerfuellObjekte, filterOZ, QtoTypes.BodenaustauschEinbau);
        }
        public override string GesamtLeitungszoneAsStr(string filterOZ)
        {
            return "";
        }
        /// <summary>
        /// Old pavement layers are summed from the excavation list and new layers from the backfill
        /// list. Any other mType leaves the total at 0 and returns a formatted zero.
        /// </summary>
        public override string GesamtOberbauAsStr(string filterOZ, QtoTypes mType)
        {
            double totalVal = 0;
            switch (mType)
            {
                case QtoTypes.Oberbau_Asph_alt:
                case QtoTypes.Oberbau_FSS_alt:
                    totalVal = getMengenSummen(AushubObjekte, filterOZ, mType);
                    break;
                case QtoTypes.Oberbau_Asph_neu:
                case QtoTypes.Oberbau_FSS_neu:
                    totalVal = getMengenSummen(VerfuellObjekte, filterOZ, mType);
                    break;
            }
            return String.Format("{0:" + patternMass + "}", totalVal);
        }
        public override string GesamtPlanumAsStr(string filterOZ)
        {
            // Planum, like soil removal, comes from a single QuantityContainer field and not from
            // a volume list.
            if (quantityPlanum == null)
            {
                return null;
            }
            else
            {
                return numericMassAsStr(quantityPlanum, filterOZ);
            }
        }
        public override string GesamtRohrAsStr(string filterOZ)
        {
            return "";
        }
        public override string GesamtVerfuellungErsatzAsStr(string filterOZ)
        {
            return getMengenSummeStr(VerfuellObjekte, filterOZ, QtoTypes.VerfuellungErsatz);
        }
        public override string GesamtWasserhaltungAsStr(string filterOZ)
        {
            return "";
        }
        private string numericMassListAsStr(List<QuantityContainer> mList, string filterOZ)
        {
            double tSum = 0;
            tSum += getMengenSummen(mList, "");
            return String.Format("{0:" + patternMass + "}", tSum);
        }
        /// <summary>
        /// Formats one container's total for the given filter; the caller must have checked m for
        /// null.
        /// </summary>
        private string numericMassAsStr(QuantityContainer m, string filterOZ)
        {
            return String.Format("{0:" + patternMass + "}", m.getTotalvalue(filterOZ));
        }
        /// <summary>
        /// Adds getTotalvalue(filterOZ) for every container; an empty list gives 0. The foreach
        /// casts each element to getMengenWert, so an element of another type throws at runtime.
        /// </summary>
        public double getMengenSummen(List<QuantityContainer> mengenListe, string filterOZ)
        {
            double _retVal = 0;
            //Schleife über die Mengen des FFA-Objektes
            foreach (getMengenWert m in mengenListe)
            {
                _retVal += m.getTotalvalue(filterOZ);
            }
            return _retVal;
        }
        public string getMengenSummeStr(List<VolumenObjektSewer> mengenListe, string filterOZ, QtoTypes mType)
        {
            double totalVal = 0;
            totalVal = getMengenSummen(mengenListe, filterOZ, mType);
            return String.Format("{0:" + patternMass + "}", totalVal);
        }
        /// <summary>
        /// This overload passes mType so that each volume object reports only that quantity type.
        /// The sum covers all objects in the list.
        /// </summary>
        public double getMengenSummen(List<VolumenObjektSewer> mengenListe, string filterOZ, QtoTypes mType)
        {
            double totalVal = 0;
            //Schleife über die Mengen des FFA-Objektes
            foreach (getMengenWert m in mengenListe)
            {
                totalVal += m.getTotalvalue(mType, filterOZ);
            }
            return totalVal;
        }
        /// <summary>
        /// Counts the pipes whose Manhole1 is this manhole, returned as double to suit
        /// getPropertyValue. Browsable(false) hides it from property grids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Anzahl_Zulaeufe
        {
            get
            {
                double x = 0;
                foreach (GarvotorHaltung h in connectedPipeList)
                {
                    if (h.Manhole1 == this)
                        x++;
                }
                return x;
            }
        }
        /// <summary>
        /// Counts the pipes whose Manhole2 is this manhole; a pipe with both ends here is counted
        /// in both properties.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Anzahl_Ablaeufe
        {
            get
            {
                double x = 0;
                foreach (GarvotorHaltung h in connectedPipeList)
                {
                    if (h.Manhole2 == this)
                        x++;
                }
                return x;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string GerinneTyp
        {
            get { return gerinneTyp; }
            set { gerinneTyp = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public Guid SurveyPointID
        {
            get
            {
                return surveyPointID;
            }
            set
            {
                surveyPointID = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public EntryShaft StandardShaft
        {
            get
            {
                return standardShaft;
            }
            set
            {
                standardShaft = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public GarvotorSchacht.schachtTypeList ManholeType
        {
            get
            {
                return this.manholeType;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool TransportAnchors
        {
            get
            {
                return transportAnchors;
            }
            set
            {
                transportAnchors = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public CaldeDex.OrderTemplateItem BasePartDesign
        {
            get { return basePartDesign; }
            set { basePartDesign = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public CaldeDex.OrderTemplateItem ConnectingSystem
        {
            get { return connectingSystem; }
            set { connectingSystem = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public global::WeldeLin.FbsManholeOrder.BanquetHeights BanquetHeight
        {
            get { return banquetHeight; }
            set { banquetHeight = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public global::WeldeLin.FbsManholeOrder.ClimbingSystems ClimbingSystem
        {
            get { return climbingSystem; }
            set { climbingSystem = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public global::WeldeLin.FbsManholeOrder.Coatings Coating
        {
            get { return coating; }
            set { coating = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public DateTime DeliveryDate
        {
            get { return deliveryDate; }
            set { deliveryDate = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public solvino.ConcreteQualities ConcreteQualitiy
        {
            get { return concreteQualitiy; }
            set { concreteQualitiy = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public CaldeDex.OrderTemplateSupplier ManholeSupplier
        {
            get { return deliveryPlant; }
            set { deliveryPlant = value; }
        }
        /// <summary>
        /// Returns true at the first connected pipe that has pipe-manager data; false when there is
        /// none or no pipes at all.
        /// </summary>
        public bool HasPipeManagerDef()
        {
            foreach (GarvotorHaltung pipe in connectedPipeList)
            {
                if (pipe.HasPipeManagerData())
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Clears the 2D/3D lists of every connected pipe; AllowMovement calls this before a move
        /// goes ahead.
        /// </summary>
        private void ClearAllPipeLists()
        {
            foreach (GarvotorHaltung pipe in connectedPipeList)
            {
                pipe.ClearPipeLis2D3D();
            }
        }
        /// <summary>
        /// Redraws the text block and reads its position and angle back into beschriftung and
        /// beschriftungWinkel, so a label moved in the graphic is kept on the manhole; the point p
        /// is only a receiver and is then discarded.
        /// </summary>
        public void CallOnNotification(dalbetia.NotificationBaseClass data)
        {
            textBlock.GetDrawDataBuffer().Redraw();
            GeometrieManager.GeoPoint p = new GeometrieManager.GeoPoint();
            textBlock.GetData(ref p, ref beschriftung, ref beschriftungWinkel);
        }
        /// <summary>
        /// Builds a multi-line label: number, cover elevation or fictive ground level, invert, pipe
        /// ends off the invert, depth and optional material/DN. It then passes the label to
        /// textBlock, sets the background and redraws.
        /// </summary>
        public void SetTextBlock()
        {
            // With no stored position the label goes 1.0 right of the centre and 2.0 + 3 × text
            // height above it. With a text height of 0.5, that is 3.5 above.
            if (!WeldeLin.HasCoordinates2D(Beschriftung))
            {
                beschriftung.X = schachtmitte.X + 1.0;
                beschriftung.Y = schachtmitte.Y + 2.0 + 3.0 * WeldeLin.Get().ModuleOptions.TextHeightManhole;
            }

            string beschr = Nummer;

            // Fictive manholes show their new ground level only when it has a value; other types
            // show the cover elevation.
            if (this.manholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                beschr += Environment.NewLine + LabelDeckel + WeldeLin.F(Deckelmitte.Z);
            }
            else
            {
                if (GroundLevelNewFictive.HasValue)
                {
                    beschr += Environment.NewLine + LabelGrundebene + WeldeLin.F(GroundLevelNewFictive.Value);
                }
            }

            beschr += Environment.NewLine + Name + " : " + WeldeLin.F(schachtmitte.Z);

            // Each pipe is listed only when its end at this manhole is more than 0.015 off the
            // invert. Example: invert 100.000 with a pipe start at 100.020 is listed; at 100.010
            // it is left out.
            foreach (GarvotorHaltung hal in this.ConnectedPipeList)
            {
                if (hal.Manhole1.Equals(this))
                {
                    if (Math.Abs(hal.Haltungsanfang.Z - schachtmitte.Z) > 0.015)
                    {
                        beschr += System.Environment.NewLine + hal.ToString() + " : " + WeldeLin.F(hal.Haltungsanfang.Z);
                        // continue keeps a pipe whose both ends touch this manhole from being
                        // listed twice.
                        continue;
                    }
                }
                if (hal.Manhole2.Equals(this))
                {
                    if (Math.Abs(hal.Haltungsende.Z - schachtmitte.Z) > 0.015)
                    {
                        beschr += System.Environment.NewLine + hal.ToString() + " : " + WeldeLin.F(hal.Haltungsende.Z);
                    }
                }

            }
            if (this.manholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                beschr += Environment.NewLine + SchachttiefeText + " : " + WeldeLin.F(Schachttiefe);

                if (WeldeLin.Get().ModuleOptions.ExtendedManholeText == torvaRel.DisplayOption.Yes)
                {
                    // The diameter is multiplied by 1000 for display; 1.0 becomes 1000.
                    beschr += Environment.NewLine + matTopSection + " / " + material + Environment.NewLine
                     + DN + " / " + WeldeLin.F(basisDurchmesser*1000);
                }

                // Non-fictive labels are anchored at the standard shaft's cover centre, so
                // standardShaft must be set here. Fictive labels are anchored at the centre, and
                // their depth is the significant ground level minus the invert.
                textBlock.SetData(standardShaft.CenterCover, beschriftung, WeldeLin.Get().ModuleOptions.TextHeightManhole, beschriftungWinkel, beschr, 0.001, System.Drawing.Color.Black);
            }
            else
            {
                beschr += Environment.NewLine + SchachttiefeText + " : " + WeldeLin.F(SignificantGroundLevelNew - schachtmitte.Z);
                textBlock.SetData(schachtmitte, beschriftung, WeldeLin.Get().ModuleOptions.TextHeightManhole, beschriftungWinkel, beschr, 0.001, System.Drawing.Color.Black);
            }

            if (WeldeLin.Get().ModuleOptions.DisplayManholeTextBackground == torvaRel.DisplayOption.Yes)
            {
                textBlock.SetBackgroundColor(WeldeLin.Get().ModuleOptions.ManholeTextBackgroundColor);
            }
            else
            {
                textBlock.DisableBackground();
            }

            // Redrawing after every data and background change makes the new text visible at once.
            textBlock.GetDrawDataBuffer().Redraw();
        }

        /// <summary>
        /// Checks a proposed shaft tube at elevation z with diameter diam. The wall thickness is
        /// divided by 1000, so 120 becomes 0.12. Example: z 100.0 gives a lower edge of 99.88,
        /// which must not be below pipeCrest; z + diam + 0.12 must not exceed the cover elevation.
        /// On failure mssg holds a German message.
        /// </summary>
        internal bool IsInRange(double z, double diam, double wallThickness, double pipeCrest, out string mssg)
        {
            mssg = "";
            if (z - wallThickness / 1000.0 < pipeCrest)
            {
                mssg = "Die Unterkante des Schachtrohres soll nicht oberhalb des Haltungsscheitels liegen!";
                return false;
            }
            if (z + diam + wallThickness / 1000.0 > Deckelmitte.Z)
            {
                mssg = "Die Oberkante des Schachtrohres soll nicht höher als die Oberkante des Deckels liegen!";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Draws the manhole and then each connected pipe. Pipes with axis vertices get their
        /// kinked geometry refreshed; pipes without them get their geometry created first. This way
        /// pipes follow the manhole's current position. Always returns true.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            WeldeLin.Get().drawStandardManhole(GL, this, false, false);
            foreach (GarvotorHaltung locHal in connectedPipeList)
            {
                if (locHal._PipeAxis.VertexList.Count > 0)
                {
                    locHal.RefreshKinkedGeometry();
                }
                else
                {
                    locHal.CreatePipeGeom();
                }
                WeldeLin.Get().drawStandardPipe(GL, locHal, false, false);
            }
            return true;
        }

        /// <summary>
        /// Returns the offset from the cover centre to the manhole centre, and through center the
        /// offset to the shaft centre. Without a standard shaft the returned offset is zero and
        /// center stays a new, empty object. Example: centre (10, 5), cover (9.5, 5.2) gives dX
        /// 0.5, dY -0.2.
        /// </summary>
        public coordOffset GetCoverOffset(out coordOffset center)
        {
            coordOffset retval = new coordOffset();
            center = new coordOffset();
            if (standardShaft != null)
            {
                retval.dX = this.schachtmitte.X - standardShaft.CenterCover.X;
                retval.dY = this.schachtmitte.Y - standardShaft.CenterCover.Y;

                center.dX = this.schachtmitte.X - standardShaft.CenterShaft.X;
                center.dY = this.schachtmitte.Y - standardShaft.CenterShaft.Y;
            }
            else
            {
                retval.dX = 0;
                retval.dY = 0;
            }
            return retval;
        }

        /// <summary>
        /// The inverse of GetCoverOffset: puts the cover and shaft centres at the current centre
        /// minus the stored offsets, rounded to 3 decimals away from zero. Example: centre now (20,
        /// 5) with cover offset (0.5, -0.2) puts the cover at (19.5, 5.2). centerOffset must be
        /// non-null whenever a standard shaft exists.
        /// </summary>
        public void ResetCoverOffset(coordOffset coverOffset, coordOffset centerOffset)
        {
            #region checks 
            if (coverOffset == null)
            {
                throw new ArgumentException("Coverposition needed");
            }
            #endregion
            System.Console.WriteLine(coverOffset.dX.ToString());
            if (this.standardShaft != null)
            {
                standardShaft.CenterCover.X = Math.Round(this.schachtmitte.X - coverOffset.dX, 3, MidpointRounding.AwayFromZero);
                standardShaft.CenterCover.Y = Math.Round(this.schachtmitte.Y - coverOffset.dY, 3, MidpointRounding.AwayFromZero);

                standardShaft.CenterShaft.X = Math.Round(this.schachtmitte.X - centerOffset.dX, 3, MidpointRounding.AwayFromZero);
                standardShaft.CenterShaft.Y = Math.Round(this.schachtmitte.Y - centerOffset.dY, 3, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// When a pipe carries pipe-manager data, the user first sees a notice, and one dialog
        /// result returns false without clearing anything. Every path that reaches the end clears
        /// all pipe lists and returns true.
        /// </summary>
        public bool AllowMovement()
        {
            if (HasPipeManagerDef())
            {
                if (garvotorMessageBox.ShowMessage
                    (
                    "Manipuliert man die Schachtposition, so wird die zugehörige Kanalspezifische Kollektivdefinition gelöscht!",
                    null
                    ) == System.Windows.Forms.DialogResult.Yes
                  )
                {
                    return false;
                }
            }
            ClearAllPipeLists();
            return true;
        }



        /// <summary>
        /// Dispatches on the grip tool's current phase. Init records the label offset;
        /// ChangeObjectByGrip captures the cover offsets and the old pipe coordinate system;
        /// ResetRotation adds the grip points; RemoveGripFunction asks for confirmation.
        /// </summary>
        public void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.InitGripFunction)
            {
                // hasTextOffset tells a later move whether the label had its own position and
                // should move along with the centre.
                this.hasTextOffset = false;
                if (WeldeLin.HasCoordinates2D(this.beschriftung))
                {
                    textOffset.dX = beschriftung.X - this.schachtmitte.X;
                    textOffset.dY = beschriftung.Y - this.schachtmitte.Y;
                    tempTextPoint.X = beschriftung.X;
                    tempTextPoint.Y = beschriftung.Y;
                    hasTextOffset = true;
                }
                else
                {
                    tempTextPoint.X = schachtmitte.X;
                    // Without a label position, the temporary text point goes 1.0 + 3 × text
                    // height above the centre.
                    tempTextPoint.Y = schachtmitte.Y + 1.0 + 3.0 * WeldeLin.Get().ModuleOptions.TextHeightManhole;
                }
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                // The offsets must be captured before the centre moves, so that ResetCoverOffset
                // can rebuild the cover around the new centre.
                coverOffset = GetCoverOffset(out centerOffset);
                CreateOldCoordSysPipes();
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ResetRotation)
            {
                // Grip point 0 is the centre. Index 1 is a rotation handle, added only for round
                // manholes.
                grip.AddGripPoint(schachtmitte, 0);
                if (this.manholeType == GarvotorSchacht.schachtTypeList.rund) //temporäres Einschränken auf Kreis-Standardschächte
                {
                    // Atan2 gives the angle in radians from the centre to the cover centre: a
                    // cover due east gives 0, due north gives π/2.
                    grip.AddGripPointRotationAngle(schachtmitte, Math.Atan2(standardShaft.CenterCover.Y - schachtmitte.Y, standardShaft.CenterCover.X - schachtmitte.X), 1);
                }

            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                // Index 0 moves the centre and keeps the cover, shaft and label at their previous
                // offsets; index 1 turns the cover towards the dragged point.
                foreach (lorlaZa.graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
                {
                    if (gp.index == 0)
                    {
                        schachtmitte.X = gp.X;
                        schachtmitte.Y = gp.Y;
                        if (standardShaft != null)
                        {
                            // A Z of 0 means no elevation was given, so the cover elevation is
                            // kept.
                            if (gp.Z != 0)
                                standardShaft.CenterCover.Z = gp.Z;
                        }
                        // The centre is updated first, because ResetCoverOffset subtracts the
                        // stored offsets from the new centre.
                        ResetCoverOffset(coverOffset, centerOffset);
                        if (hasTextOffset)
                        {
                            beschriftung.X = schachtmitte.X + textOffset.dX;
                            beschriftung.Y = schachtmitte.Y + textOffset.dY;
                        }
                        SetTextBlock();
                    }
                    else if (gp.index == 1)
                    {
                        RotateCoverByPoint(new GeometrieManager.GeoPoint(gp.X, gp.Y));
                    }
                }
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                double oldZ=0;
                // Round manholes pass the cover elevation as the old level; other types pass
                // groundLevelOld.
                if (this.manholeType == GarvotorSchacht.schachtTypeList.rund)
                    oldZ = standardShaft.CenterCover.Z;
                else
                    oldZ = this.groundLevelOld;
                RefreshAfterEdit(schachtmitte.Z, oldZ, true, false, true,true);
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.RemoveGripFunction)
            {
                if (this.manholeType == schachtTypeList.polygonal)
                {
                    // For polygonal manholes the selection is rejected unless the Yes/No prompt
                    // is answered with Yes.
                    System.Windows.Forms.DialogResult answer = garvotorMessageBox.ShowMessageYesNo("Man will ein Polygonschacht löschen? Artikelzuordnung von Bauwerksgruppe wirklich aufheben?", "Änderung der Zuordnung?", null);
                    if (answer != System.Windows.Forms.DialogResult.Yes)
                    {
                        grip.gripTool.RejectObjectSelection();
                    }
                }

                // AllowMovement runs whatever the answer to the polygon prompt was, and a false
                // result also rejects the selection.
                if (AllowMovement() == false)
                {
                    grip.gripTool.RejectObjectSelection();
                }
            }
        }

        /// <summary>
        /// Redraws the network without a full redraw of everything.
        /// </summary>
        public void RegenerateLocalGraphic()
        {
            WeldeLin.Get().drawNetWithoutRedrawAll();
        }

        /// <summary>
        /// Each connected pipe recomputes its coordinates against this manhole as a special
        /// manhole.
        /// </summary>
        public void setPipeCoordsAtSpecialManhole()
        {
            foreach (GarvotorHaltung h in this.connectedPipeList)
            {
                h.setPipeCoordsBySpecialManhole(this);
            }
        }

        /// <summary>
        /// Moves the cover by the same dx, dy as the centre, so the cover offset stays the same.
        /// Example: centre (10, 5) to (12, 4) gives dx 2, dy -1, and a cover at (9.5, 5.2) goes to
        /// (11.5, 4.2). The invert Z is taken from coordinates. standardShaft must be set.
        /// </summary>
        public void MoveManholeByPoints(torvaRel.CommonDataNamedPoint coordinates)
        {
            double dx = coordinates.X - schachtmitte.X;
            double dy = coordinates.Y - schachtmitte.Y;

            standardShaft.CenterCover.X += dx;
            standardShaft.CenterCover.Y += dy;

            schachtmitte.X = coordinates.X;
            schachtmitte.Y = coordinates.Y;
            schachtmitte.Z = coordinates.Z;            
            // The shaft distance and the old pipe coordinate system are set before
            // RefreshAfterEdit, which gets the new invert and the cover elevation.
            SetShaftManholeDist();
            CreateOldCoordSysPipes();

            RefreshAfterEdit(schachtmitte.Z, standardShaft.CenterCover.Z, true, false, false, true);
        }

        /// <summary>
        /// Finds the pipe that continues a run through this manhole. With fewer than two pipes it
        /// returns null, and with exactly two it returns the other one. With more, it looks up the
        /// section that contains lastPipe and returns the first other pipe in that section. It
        /// returns null if lastPipe is in no section or no match is found.
        /// </summary>
        public GarvotorHaltung getNextPipeInStrang(GarvotorHaltung lastPipe)
        {
            if (this.connectedPipeList.Count < 2)
            {
                return null;
            }
            if (this.connectedPipeList.Count == 2)
            {
                foreach (GarvotorHaltung hal in this.connectedPipeList)
                {
                    if (lastPipe.Equals(hal) == false)
                    {
                        return hal;
                    }
                }
                return null;
            }
            ISL_SectionProfile _actProfile = GARVOTOR_SectionList._Instance.isPipeInAnySection(lastPipe);
            if (_actProfile == null)
            {
                return null;
            }
            foreach (GarvotorHaltung hal in this.connectedPipeList)
            {
                if (GARVOTOR_SectionList._Instance.isPipeInThisSection(_actProfile, hal))
                {
                    if (lastPipe.Equals(hal) == false)
                    {
                        return hal;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// An elevation of 0 means no change and returns true, and so does a change below 0.001. A
        /// rise of more than 5.0 is rejected, as is a level below invert + 1.0. Example: cover
        /// 102.0, invert 99.5. 108 fails (a rise of 6), 100.2 fails (below 100.5), and 101.0 is
        /// passed on. standardShaft must be set.
        /// </summary>
        public bool SetNewManholeElevation(double newElevation, out string mssg)
        {
            mssg = "";
            if (newElevation == 0) return true;

            double oldZ = standardShaft.CenterCover.Z;
            if (Math.Abs(oldZ - newElevation) < 0.001) return true;


            if (newElevation > oldZ + 5.0)
            {
                mssg = string.Format("Geländehöhe kann nicht um {0} m erhöht werden!", Math.Round(newElevation - oldZ, 3));
                return false;
            }

            if (newElevation < this.Schachtmitte.Z + 1.0)
            {
                mssg = "Geländehöhe kann nicht auf Schachtsohle herabgesetzt werden!";
                return false;
            }

            return ChangeManholeElevation(newElevation, out mssg);
        }
        /// <summary>
        /// Builds the message before the change, so it holds both the old and the new level, then
        /// stores the new level rounded to 3 decimals. Parts, part list, 3D symbol and label are
        /// rebuilt in that order so the label shows the new depth. Returns true.
        /// </summary>
        public bool ChangeManholeElevation(double newZ, out string mssg)
        {
            mssg = string.Format("In Schacht {0} wird die Deckelebene von {1:F2}m auf {2:F2}m geändert!", this.ToString(), Deckelmitte.Z, Math.Round(newZ, 3));
            Deckelmitte.Z = Math.Round(newZ, 3);
            RefreshPartsOfEntryShaft(this.StandardShaft, this.GetManholeColorByType());
            this.FillManholePartList(this.StandardShaft, true);
            this.CreateSymbolic3D();
            this.SetTextBlock();
            return true;
        }
        /// <summary>
        /// Returns the first other connected pipe whose Manhole2 equals locPipe's Manhole2, or null
        /// if there is none.
        /// </summary>
        public GarvotorHaltung findParallelPipe(GarvotorHaltung locPipe)
        {
            foreach (GarvotorHaltung hal in this.connectedPipeList)
            {
                if (hal.Equals(locPipe) == false)
                {
                    if (hal.Manhole2.Equals(locPipe.Manhole2))
                    {
                        return hal;
                    }
                }
            }
            return null;
        }
    }
}
