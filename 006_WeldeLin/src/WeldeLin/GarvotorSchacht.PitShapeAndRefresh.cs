/*
 * Builds and maintains a manhole's physical make-up and its excavation pit. FillManholePartList
 * computes the remaining depth and passes it to FindEntryShaftParts, which stacks a cover, an
 * optional transition panel, a cone with rings and then leveling rings or a single distance ring;
 * for round shafts a base part goes underneath. The pit outline is derived from wall thickness,
 * working space and shoring, and calcPitShape stores it in pitShape at a chosen elevation.
 * RefreshAfterEdit re-synchronises connected pipes and objects before rebuilding the part list, so
 * the parts see the new elevations. GetCalculationPipe picks the pipe used for quantity
 * calculation.
 */
using DevExpress.XtraEditors;
using GeometrieManager;
using solvino;
using fennoNor;
using veltaNia;
using WeldeLin.TrenchStations;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using dalbetia;
using solsaBex;
using lorlaZa;
using solvino.CalleVia;

namespace WeldeLin
{
    public partial class GarvotorSchacht : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorSchacht>, IGlobalChangeable, IRegenerateLocalGraphic, ICalleViaImportUpdatable
    {
        #region Manhole Shape related Construction

        /// <summary>
        /// Greedy split of the rest height into ring heights, taking as many of each height as fit
        /// before moving to the next, in list order. Example: rest 1.30 with heights [0.5, 0.25]
        /// gives 0.5, 0.5, 0.25 and a remainder of about 0.05. Below 0.24 the input list itself is
        /// returned and the remainder equals the input.
        /// </summary>
        static List<double> FindRings(double diameter, double restHeigthBefore, List<double> ringHeights, out double restHeigthAfter)
        {
            List<double> listToUse = new List<double>();
            restHeigthAfter = restHeigthBefore;
            if (restHeigthBefore >= 0.24)
            {
                foreach (double levelHeigth in ringHeights)
                {
                    while (restHeigthAfter >= levelHeigth)
                    {
                        listToUse.Add(levelHeigth);
                        restHeigthAfter -= levelHeigth;
                    }
                }
            }
            else return ringHeights;

            return listToUse;
        }
        public bool FillManholePartList(EntryShaft shaft, bool isSerie)
        {
            // Cleared first, so the early failure returns leave an empty list; a failure after the
            // base part was added leaves only the base part.
            shaft.Parts.Clear();
            // Fictitious manholes cannot produce a part list and always fail with an error.
            if (manholeType == schachtTypeList.fiktiv)
            {
                GARVOTOR_errorList._Instance.addError(this.ToString() + Strings.i856caea8e404489e9cc8e52a94f47839);
                return false;
            }
            // Existing manholes get no computed parts; this is only accepted in series mode,
            // otherwise an error is logged.
            if (isExisting)
            {
                if (!isSerie)
                {
                    GARVOTOR_errorList._Instance.addError(ToString() + Strings.i02712e386c414e15809f2e456c1d3de2);
                    return false;
                }

                return true;

            }
            //prüfen ob die Container befüllt sind
            double basisDurch = this.basisDurchmesser;
            // Without rows in the part catalogue no parts can be chosen.
            if (WeldeLin.Get().dtSchachtbauteile.Rows.Count == 0)
            {
                GARVOTOR_errorList._Instance.addError(Strings.i019d472d50af4edca04043ad23cc76a3);
                return false;
            }
            // A failed depth lookup is only logged as info; the computation continues with the
            // depth value that was returned.
            if(!TryGetTotalDepth_Cover2OutflowOfChannelMeter(shaft, out double totalDepth, out DepthType depthType))
                GARVOTOR_errorList._Instance.addInfo(this.ToString() + Strings.i4b7526c8c64f4ff88cde66349fb3eaa1 + shaft.Description + Strings.ia54cfb446fc84c2cad72f1fb31e29d36);
            double restHeight = totalDepth;
            GARVOTOR_SchachtUnterteil basepart = null;
            // Round shafts get a base part chosen from the largest pipe height, the base diameter
            // and the channel type; it is raised to the minimum height needed by the pipes and
            // flagged as changed.
            if (this.manholeType == schachtTypeList.rund)
            {
                //First pipe higth at Manhole highth
                double pipeH = this.getMaxPipeHigth();
                //Controlpart ist Schachtunterteil Standard
                string errString;
                basepart = WeldeLin.Get().GetBasePart(pipeH, basisDurchmesser, GerinneTyp, out errString);
                if (!string.IsNullOrEmpty(errString))
                {
                    GARVOTOR_errorList._Instance.addError(this.ToString() + Strings._04dcc6c87edc41c7b3306d0abd5a1bda + errString);
                    return false;
                }
                double basePartMinHeight = this.GetBasePartMinHeight();
                if (basePartMinHeight > basepart.Bauhoehe)
                {
                    basepart.Bauhoehe = basePartMinHeight;
                    basepart.HightHasChanged = true;
                }
                shaft.Parts.Add(basepart);
                restHeight -= basepart.Bauhoehe;
            }
            else //rest Höhenberechnung für Zylinderschächte
            {
                // Other shaft types measure the rest from the cover centre down to buildingTop,
                // rounded to mm. Setting the diameter to 1 keeps FindEntryShaftParts from
                // inserting a transition panel, which it only adds for diameters above 1.
                restHeight = Math.Round(shaft.CenterCover.Z - this.buildingTop, 3); //liegen Bodenauflasten und Gebäudeeuberdeckungen vor, so werden diese über buildingTop berücksichtigt
                basisDurch = 1;
            }

            // Called with isManhole true, so in dynamic mode the stack ends with a 0.08 distance
            // ring instead of leveling rings.
            bool retVal = FindEntryShaftParts(this.ToString(), true, this.hasPanel, restHeight, basisDurch, this.DeckelDurchmesser, out List<GARVOTOR_Schachtbauteil> possibleParts);
            if (this.manholeType == schachtTypeList.rund)
            {
                // In dynamic mode the mismatch between the stack and the total depth is absorbed
                // by the base part. Example: depth 3.00, stack 3.12 gives an excess of 0.12; with
                // a minimum of 0.90 and a base part of 1.00, 1.02 > 1.00 fails, while a 1.10 base
                // part shrinks to 0.98. A negative excess makes the base part taller.
                if (WeldeLin.Get().basePartDynamic)
                {
                    restHeight = Math.Round(this.standardShaft.Parts.Sum(p => p.Bauhoehe) + possibleParts.Sum(p => p.Bauhoehe) - totalDepth, 3);
                    if (restHeight > 0 && this.GetBasePartMinHeight() + restHeight > basepart.Bauhoehe)
                    {
                        GARVOTOR_errorList._Instance.addError(this.ToString() + Strings.i8833189a3e7a415c91075addd6508c2c);
                        return false;
                    }
                    basepart.Bauhoehe -= restHeight;
                    GARVOTOR_errorList._Instance.addInfo(string.Format(Strings.i1807b6deeab944c69f8d9bb1d0c06akw_0, this.ToString(), restHeight));
                }
            }
            // Only a successful search adds its parts; the base part added above stays in the list
            // either way.
            if (retVal)
                shaft.Parts.AddRange(possibleParts);

            return retVal;
        }

        /// <summary>
        /// Ermittelt die Mindesthöhe des Schachtunterteils.<para/>
        /// Die größte Höhe der im Unterteil liegenden Leitungen zuzüglich des optimalen Verschnitts.<para/>
        /// Ist an den Schacht keine Leitung angeschlossen, so wird aus dem Haustanschluss die Höhe ermittelt.
        /// </summary>
        /// <returns>Mindesthöhe in m</returns>
        public double GetBasePartMinHeight()
        {
            // Stays 0 when no pipe lies in the base part. Example: bottom 0.10 m, pipe height 300
            // mm and optMinDistOK 0.15 give 0.55.
            var minHeight = 0.0;
            var sohleSchacht = 0.0;
            foreach (var pipe in this.connectedPipeList)
            {
                //Relative Höhe der Leitung im Schacht
                sohleSchacht = pipe.GetRelativHeightAtManhole(this);
                //Die Leitung muss im Unterteil mindestens die Überdeckung und den optimalen Verschnitt einhalten
                if (pipe.IsSewerInBasePart(this))
                {
                    // The largest requirement of all pipes that lie in the base part is kept.
                    // Pipe height is in mm and is divided by 1000 to get metres.
                    minHeight = Math.Max(minHeight, Math.Round(sohleSchacht + pipe.Hoehe/1000 + WeldeLin.Get().optMinDistOK, 3));
                }
            }
            return minHeight;
        }

        /// <summary>
        /// Ermittelt die Bauteile für den Schacht.<para/>
        /// Die verbleibenden Teile werden über einem Dichterring (Standard), oder einfach (Fiktiver Schacht) montiert.<para/>
        /// Die Kombination von Ringen wird dabei optimiert.
        /// </summary>
        /// <param name="objectName">Schacht oder Hausanschluss für Fehlermeldungen</param>
        /// <param name="isManhole">Flag gibt an ob es sich um einen Kontrollschacht handelt, oder um einen Hausanschluss auf Privatgrund</param>
        /// <param name="hasPanel">Schachtteile brauchen eine Übergangsplatte </param>
        /// <param name="restHeight">Restliche Höhe der Ringe in [Meter]</param>
        /// <param name="locDiameter">Lokaler Schachtdurchmesser für Fehlermeldungen</param>
        /// <param name="coverDiamater">Deckeldurchmesser</param>
        /// <param name="parts">Rückgabeliste für mögliche Ringe</param>
        public static bool FindEntryShaftParts(string objectName, bool isManhole, bool hasPanel, double restHeight, double locDiameter, double coverDiamater, out List<GARVOTOR_Schachtbauteil> parts)
        {
            parts = new List<GARVOTOR_Schachtbauteil>();
            //Deckel einsetzen
            string errString;
            // The cover is fetched first and its height removed from the rest, but it is appended
            // last, after the panel, cone, rings and leveling rings.
            var cover = WeldeLin.Get().GetManholeCover(coverDiamater, out errString);
            if (errString != "")
            {
                GARVOTOR_errorList._Instance.addError(objectName + Strings._04dcc6c87edc41c7b3306d0abd5a1bda + errString);
                return false;
            }

            restHeight -= cover.Bauhoehe;

            // A negative rest means the depth cannot even hold the cover; the list is emptied
            // before failing.
            if (restHeight<0)
            {
                GARVOTOR_errorList._Instance.addError(objectName + Strings.i3a19148595054d779bf90d04cfbd9f79);
                parts.Clear();
                return false;
            }

            List<GARVOTOR_Schachtbauteil> bestConus;
            // After a panel the remaining shaft continues at diameter 1, so the cone and rings are
            // searched for that diameter.
            if(hasPanel && locDiameter > 1)
            {
                //Übergangsplatte einsetzen
                var panel = WeldeLin.Get().GetPanel(IslSchachtbauteilTyp.Uebergangsplatte, out errString, locDiameter);
                // Only a null panel counts as failure here; the error string is not checked.
                if (panel == null)
                {
                    GARVOTOR_errorList._Instance.addError(objectName + Strings.i8e4f48bccdf446bdadbfb1219ddd417f);
                    return false;
                }

                restHeight -= panel.Bauhoehe;
                parts.Add(panel);
                locDiameter = 1;
            }

            // Reduces restHeight by ref with the height of the chosen cone and rings.
            if (!FindBestConusAndRings(objectName, locDiameter, coverDiamater, ref restHeight, out bestConus))
                return false;

            parts.AddRange(bestConus);

            // House connections, and manholes outside dynamic mode, fill the rest with leveling
            // rings from the last list entry to the first. The strict comparison leaves a ring out
            // when it equals the rest exactly. Example: rest 0.17 with [0.04, 0.06, 0.10] gives
            // 0.10 and 0.06 with 0.01 left over.
            if (!isManhole || !WeldeLin.Get().basePartDynamic)
            {
                List<GARVOTOR_Schachtbauteil> level = WeldeLin.Get().getAusgleichsRinge(out errString);
                if (errString != "")
                {
                    GARVOTOR_errorList._Instance.addError(objectName + Strings._04dcc6c87edc41c7b3306d0abd5a1bda + errString);
                    return false;
                }

                for (var idxRings = level.Count - 1; idxRings > -1; idxRings--)
                {
                    while (restHeight > level[idxRings].Bauhoehe)
                    {
                        parts.Add(level[idxRings]);
                        restHeight -= level[idxRings].Bauhoehe;
                    }
                }
            }
            else
            {
                // In dynamic mode a single 0.08 distance ring is used and no leveling rings;
                // FillManholePartList then adjusts the base part to the remaining difference.
                if (!WeldeLin.Get().TryGetDistanceRingParameter(0.08, out ManholePartParameters mhp))
                {
                    GARVOTOR_errorList._Instance.addError(string.Format(Strings.id52641b16b54436494d58df55536abc7, objectName, 0.08));
                    return false;
                }
                else
                {
                    GARVOTOR_Schachtbauteil level = new GARVOTOR_Schachtbauteil(mhp);
                    parts.Add(level);
                }
            }
            parts.Add(cover);
            return true;
        }

        public double getVolume()
        {
            // Sums the hull volume of every part. Without parts, a cylinder is used instead: outer
            // diameter 1.2 and depth 2 give 0.6·0.6·π·2 ≈ 2.262.
            double volga = 0;
            if (standardShaft.Parts.Count != 0)
            {
                foreach (GARVOTOR_Schachtbauteil p in standardShaft.Parts)
                {
                    volga += p.GetHullVolume();
                }
            }
            else
            {
                double rad = SchachtAussendurchmesser / 2;
                volga = rad * rad * Math.PI * Schachttiefe;
            }
            return Math.Round(volga, 3);
        }
        public double getDeckelHoehe()
        {
            // Height of the first cover part, or 0 when the list has none.
            foreach (GARVOTOR_Schachtbauteil p in standardShaft.Parts)
            {
                if (p.Bauteil_Typ == IslSchachtbauteilTyp.Schachtabdeckung) return p.Bauhoehe;
            }
            return 0;
        }
        public double GetBasePartHeight(out bool hasHeightChanged)
        {
            // Returns -1 when no base part exists; the flag then stays false.
            hasHeightChanged = false;
            foreach (GARVOTOR_Schachtbauteil p in standardShaft.Parts)
            {
                if (p.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)
                {
                    hasHeightChanged = p.HightHasChanged;
                    return p.Bauhoehe;
                }
            }
            return -1;
        }

        /// <summary>
        /// höchste Leitung, die an den Schacht anliegt. WeldeLin.GarvotorSchacht.basisDurchmesser
        /// </summary>
        /// <returns>Durchmesser in mm</returns>
        private double getMaxPipeHigth()
        {
            // Without pipes, the connector's diameter is used, or 0 when there is no connector
            // either; otherwise the largest Hoehe wins.
            if (this.connectedPipeList.Count == 0)
            {
                //Haus-Anschluss bzw Entwässerungspunkte
                if (this.connectedConn != null) return this.connectedConn.Durchmesser;
                else return 0;
            }
            double ret = this.connectedPipeList[0].Hoehe;
            foreach (var rp in this.connectedPipeList)
            {
                if (rp.Hoehe > ret)
                {
                    ret = rp.Hoehe;
                }
            }
            return ret;
        }

        private void refreshOZandBonus()
        {
            // Ordinal numbers are looked up per part by description and drainage type. IsBonus is
            // only updated when exactly one catalogue row matches, so otherwise the previous value
            // stays.
            foreach (GARVOTOR_Schachtbauteil part in this.standardShaft.Parts)
            {
                part.Ordnungszahl = WeldeLin.Get().getBauteilOZ(part.Bezeichnung, entwaesserungsType, out DataRow[] mOZ);
                if (mOZ.Count() == 1)
                    part.IsBonus = (bool)mOZ[0][WeldeLin.col_isBonus];
            }
        }
        public double GetThickness_PartsWithOZ()
        {
            // Adds the heights of the parts that have an ordinal number and are not bonus parts.
            var ret = 0.0;
            foreach (GARVOTOR_Schachtbauteil part in this.standardShaft.Parts)
            {
                if (part.Ordnungszahl != string.Empty)
                {
                    if (!part.IsBonus)
                        ret += part.Bauhoehe;
                }
            }
            return ret;
        }
        public double getUnterteilhoehe()
        {
            double locHeight = 0;
            // -99 marks an empty part list. The base part is usually first, which is checked
            // before searching; 0 is returned when there is none.
            if (this.standardShaft.Parts.Count == 0)
            {
                return -99;
            }
            else if (this.standardShaft.Parts[0].Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)
            {
                locHeight = this.standardShaft.Parts[0].Bauhoehe;
            }
            else
            {
                foreach (GARVOTOR_Schachtbauteil p in this.standardShaft.Parts)
                {
                    if (p.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)
                    {
                        locHeight = p.Bauhoehe;
                        break;
                    }
                }
            }
            return locHeight;

        }
        public double getMaxDnConnPipe()
        {
            // Largest pipe width, or 0 without pipes.
            double ret = 0;
            foreach (GarvotorHaltung hg in ConnectedPipeList)
            {
                if (hg.Breite > ret) ret = hg.Breite;
            }
            return ret;
        }
        #endregion

        #region Manhole Editor
        public void ZoomToMe()
        {
            // Zooms with both options enabled.
            ZoomToMe(true, true);
        }

        public override void SetExtends(bool clearExtends)
        {


            // Widens the shared program extents by the manhole centre; clearExtends resets them
            // first, so one object alone defines the extents.
            GeoExtents ex = WeldeLin.Get()._Extends;
            if (clearExtends)
                ex.Init();

#pragma warning disable CS0168
            bool bCheck = ex.ExtendByCoord(Schachtmitte.X, Schachtmitte.Y);
#pragma warning restore CS0168

        }

        /// <summary>
        /// Auflistung der 3D Shapes für das DimensionsCheck
        /// </summary>
        public override IEnumerable<InterfacePointBase> GetCheckPoints()
        {
            // Only the manhole centre is checked.
            return new List<InterfacePointBase>() { Schachtmitte };
        }
        public QuantityContainer GetPitWidthPipes(string oz)
        {
            // Sums the trench width at this manhole over all connected pipes. Example: widths 1.8
            // and 2.1 give 3.9, with a formula of both terms joined by plus.
            QuantityContainer qt = GetShoringHelpQt();
            qt.SetQtoType(QtoTypes.pitWidths);
            qt.MengeOz = oz;
            double pitWidthManhole = 0.0;
            int counting = 0;
            foreach(GarvotorHaltung pipe in this.connectedPipeList)
            {
                // Trench stations are built on demand; pipes still without stations are skipped.
                if (pipe.TrenchStationList.Count == 0)
                {
                    pipe.FillTrenchStationList();
                    if (pipe.TrenchStationList.Count == 0)
                        continue;
                }
                // The first station is used when this manhole is the pipe's Manhole1, otherwise
                // the last station.
                if (this.Equals(pipe.Manhole1))
                    pitWidthManhole = pipe.TrenchStationList.First().GetSignificantTrechWidth().TotalWidth;
                else
                    pitWidthManhole = pipe.TrenchStationList.Last().GetSignificantTrechWidth().TotalWidth;
                qt.AddToFirstResult(pitWidthManhole);
                // counting only advances for pipes that are included, so the first included pipe
                // starts the formula and the rest append to it.
                if (counting == 0)
                    qt.SetFormulas($"{pipe}", WeldeLin.F(pitWidthManhole));
                else
                    qt.AppendFormulaParts(ArithmeticSymbols.plus, $"{pipe}", pitWidthManhole);
                counting++;
            }
            qt.D11CommentRow.position.ShortText = Strings.ia54ddb8905cf4225811883fa3df946bd;
            return qt;
        }

        public GeoObjectPolyline pitBottom2d(double cutBack = 0.0)
        {
            // The polygon outline is offset outward by the extra pit width plus cutBack, then
            // closed. A negative area means a reversed orientation, so it is reversed; an empty
            // outline is returned unchanged.
            double pitWidth = this.schachtGrubenMehrbreite() + cutBack;
            GeoObjectPolyline gp = this.polyShape.Create2DPolyline();
            if (gp.PL.Count > 0)
            {
                gp = gp.CreateParallel(pitWidth);

                bool result = gp.CloseByLength();
                if (gp.CalculateArea() < 0)
                    gp.Reverse();
            }
            return gp;
        }

        public double schachtGrubenMehrbreite()
        {
            // A sloped pit is assumed as soon as any pipe starting at this manhole has a slope
            // pit.
            bool onTel = false;
            double locMorePitWidth = 0;
            foreach (var pipe in this.connectedPipeList)
            {
                if (pipe.Manhole1.Equals(this))
                {
                    if (pipe.IsPitSlope)
                    {
                        onTel = true;
                        break;
                    }
                }
            }
            // Shallow or sloped pits get only wall thickness plus working space. Deeper ones add
            // the shoring of the calculation pipe, or the default shoring thickness when no
            // calculation object is set. Example: 0.15 + 0.50 + 0.10 = 0.75.
            if (this.SchachtGrubentiefe < (WeldeLin.Get().verbauAbTiefe) | onTel)
                locMorePitWidth = Math.Round(wandstaerke + arbeitsraum, 3);
            else if (quantityCalculatedAtPipe != null)
            {
                // A calculation object that is not a pipe logs an error, and 0 is returned.
                if (quantityCalculatedAtPipe is GarvotorHaltung)
                    locMorePitWidth = Math.Round(wandstaerke + arbeitsraum + ((GarvotorHaltung)quantityCalculatedAtPipe).getShoringManhole(this), 3);
                else
                    GARVOTOR_errorList._Instance.addError(Strings.i405e6e43664b45d0b7230bb62fc92043 + quantityCalculatedAtPipe + Strings.ia91b21155cef4b089b85a598f3e528ca);
            }
            else
                locMorePitWidth = Math.Round(wandstaerke + arbeitsraum + WeldeLin.Get().optVerbaustaerke, 3);

            return locMorePitWidth;
        }

        public void CreatePitShape3D()
        {
            // Without a calculation object the pit shape is left as it was.
            if (quantityCalculatedAtPipe != null)
                calcPitShape(quantityCalculatedAtPipe.getManholePitAngleByObj(this), 0, pitShapeTye.bottom, 0);
        }

        public void calcPitShape(double angle, double cutBack, pitShapeTye type, double slopeAngle = 0)
        {
            // Forwards with no elevation shift and no absolute elevation.
            calcPitShape(angle, cutBack, type, 0, 0, slopeAngle);
        }

        public void calcPitShape(double angle, double cutBack, pitShapeTye type, double deltaZ, double zAbsolut, double slopeAngle = 0)
        {
            // The elevation comes from the pit bottom, the cover centre or zAbsolut. deltaZ is
            // only added when it is positive.
            double locZ = 0;
            if (type == pitShapeTye.bottom)
            {
                locZ = this.SchachtGrubenSohle;
            }
            else if (type == pitShapeTye.ground)
            {
                locZ = this.Deckelmitte.Z;
            }
            else
            {
                locZ = zAbsolut;
            }
            if (deltaZ > 0)
            {
                locZ = locZ + deltaZ;
            }

            GeoObjectPolyline gop = null;
            // Polygonal manholes reuse the offset outline; all other types get a rectangle around
            // the centre, turned by angle.
            if(manholeType == schachtTypeList.polygonal)
            {

                 gop = this.pitBottom2d(cutBack);
            }
            else
            {
                gop = new GeoObjectPolyline();
                GeoPoint p1, p2, p3, p4;
                p1 = new GeoPoint();
                p2 = new GeoPoint();
                p3 = new GeoPoint();
                p4 = new GeoPoint();
                double dCBback = 2 * cutBack;
                // Half the diagonal of the pit enlarged by cutBack on each side. Example: width 2,
                // length 3 and cutBack 0 give √(4+9)/2 ≈ 1.803. This places the corners 1.5 along
                // the angle direction and 1.0 across it.
                double diagDist = Math.Sqrt(Math.Pow(this.SchachtGrubenBreite + dCBback, 2) + Math.Pow(this.SchachtGrubenLaenge + dCBback, 2)) / 2;
                double dIfExisting = Math.Sqrt(Math.Pow(this.SchachtGrubenBreite / 2 + cutBack, 2) + Math.Pow(cutBack, 2));
                GeoPoint ipbPos = new GeoPoint();
                double dVecAngle = angle + Math.Atan((this.SchachtGrubenBreite + dCBback) / (this.SchachtGrubenLaenge + dCBback));
                bool blResult = geo.CalculatePointVector(this.Schachtmitte, diagDist, dVecAngle, ref ipbPos);
                p1.X = ipbPos.X;
                p1.Y = ipbPos.Y;
                // For existing manholes the second and fourth points lie beside the centre instead
                // of at the rear corners. The pit then covers only the half ahead of the centre,
                // plus cutBack.
                if (this.isExisting)
                {
                    dVecAngle = angle + Math.PI / 2 + Math.Atan(cutBack / (this.SchachtGrubenBreite / 2 + cutBack));
                    blResult = geo.CalculatePointVector(this.Schachtmitte, dIfExisting, dVecAngle, ref ipbPos);
                }
                else
                {
                    dVecAngle = angle + Math.PI / 2 + Math.Atan(this.SchachtGrubenLaenge / this.SchachtGrubenBreite);
                    blResult = geo.CalculatePointVector(this.Schachtmitte, diagDist, dVecAngle, ref ipbPos);
                }
                p2.X = ipbPos.X;
                p2.Y = ipbPos.Y;
                dVecAngle = angle - Math.Atan(this.SchachtGrubenBreite / this.SchachtGrubenLaenge);
                blResult = geo.CalculatePointVector(this.Schachtmitte, diagDist, dVecAngle, ref ipbPos);
                p4.X = ipbPos.X;
                p4.Y = ipbPos.Y;
                if (this.isExisting)
                {
                    dVecAngle = angle - (Math.PI / 2 + Math.Atan(cutBack / (this.SchachtGrubenBreite / 2 + cutBack)));
                    blResult = geo.CalculatePointVector(this.Schachtmitte, dIfExisting, dVecAngle, ref ipbPos);
                }
                else
                {
                    dVecAngle = angle - (Math.PI / 2 + Math.Atan(this.SchachtGrubenLaenge / this.SchachtGrubenBreite));
                    blResult = geo.CalculatePointVector(this.Schachtmitte, diagDist, dVecAngle, ref ipbPos);
                }
                p3.X = ipbPos.X;
                p3.Y = ipbPos.Y;
                gop.PL.Add(p1);
                gop.PL.Add(p2);
                gop.PL.Add(p3);
                gop.PL.Add(p4);
                gop.PL.Add(p1);
            }

            // Ground outlines of sloped pits are widened by depth divided by the tangent of the
            // slope, which is given in degrees. Example: depth 2 at 45° adds 2.0.
            if (type == pitShapeTye.ground && slopeAngle > 0.001)
            {
                double deltaWidth = this.SchachtGrubentiefe / Math.Tan(slopeAngle * Math.PI / 180);
                GeoObjectPolyline gpo = gop.CreateCopy();
                gop = gpo.CreateParallelOutSide(deltaWidth);
            }
            // The existing 3D polyline is reused and cleared, and every point is placed at the
            // single elevation locZ.
            if (pitShape == null)
                pitShape = new GeoObjectPolyline3D();
            else
                pitShape.Clear();

            foreach (GeoPoint subGP in gop.PL)
            {
                GeoPoint3D tmp3D = this.pitShape.AddPoint(subGP.X, subGP.Y, locZ);
            }
        }
        public void CreateOldCoordSysPipes() //nur Leitungen auf xy Ebene
        {
            if (this.ConnectedPipeList.Count > 0)
            {
                // Only pipes with linked connectors are switched to the XY plane;
                // RefreshConnectorsOfConnedtedPipes later switches them back with true.
                foreach (GarvotorHaltung hg in this.ConnectedPipeList)
                {
                    if (hg.linkedConnectors.Count > 0)
                    {
                        hg.setPlaneDef(false); //XY-Ebene
                    }
                }
            }
        }
        #endregion


        #region Manhole Refresh

        public void TestManholeDepth()
        {
            // Only warns; the depth is still accepted.
            if (Schachttiefe > 10)
            {
                GARVOTOR_errorList._Instance.addWarning("Schacht " + this.ToString() + " nicht nach DIN 19547 Teil 1 kompatibel, Tiefe [" + string.Format("{0:0.000}", Schachttiefe) + "] > 10 Meter");
            }
        }

        public void RefreshAfterEdit(double oldZsohle, double oldZdeckel, bool manholeHasMoved, bool manholeShapeChanged, bool isDragging = false, bool showMessages = true)
        {
            // While dragging, the plane reset is skipped.
            if (manholeHasMoved)
            {
                if (!isDragging)
                    CreateOldCoordSysPipes();
            }

            // Geometry and pipes are refreshed before the parts, because the part check compares
            // the old depth with the new cover and centre elevations.
            RefreshOwnGeomAndConnectedObjects(oldZsohle, manholeHasMoved, manholeShapeChanged);
            RefreshManholeParts(oldZsohle, oldZdeckel, showMessages);
            CreateSymbolic3D();

            SetTextBlock();
            // After the refresh, the current channel type is pushed into every base part.
            if (this.standardShaft != null)
            {
                foreach (GARVOTOR_Schachtbauteil p in this.standardShaft.Parts)
                {
                    if (p.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil && p is GARVOTOR_SchachtUnterteil unterteil)
                        unterteil.GerinneTyp = gerinneTyp;
                }
            }
        }
        public void RefreshManholeParts(double oldZsohle, double oldZdeckel, bool showMessages)
        {
            if (this.standardShaft == null)
                return;
            bool retVal = true;
            // Old depth minus new depth, rounded to cm; differences up to 0.01 are ignored.
            // Example: old 3.10 and new 3.00 give 0.10, which is above 0.05, so only a notice is
            // shown before rebuilding. A deeper shaft or a change up to 0.05 asks a question, and
            // "No" keeps the old parts.
            var heigthDiff = Math.Round(oldZdeckel - oldZsohle - (standardShaft.CenterCover.Z - schachtmitte.Z), 2);
            if (Math.Abs(heigthDiff) > 0.01)
            {
                if (showMessages)
                {
                    if (this.standardShaft.Parts.Count > 0)
                    {
                        if (heigthDiff > 0.05)
                        {
                            garvotorMessageBox.ShowMessage(Strings.icfc5f34231334098a7b36f27285d5a3d + heigthDiff.ToString() + Strings.i9e95f3dcd7024d4da80bf4165f1c4262, Strings.i8c1a88fa55f341c79e3c2574038a8bf5);
                        }
                        else
                        {
                            if (garvotorMessageBox.ShowMessage(Strings.icfc5f34231334098a7b36f27285d5a3d + heigthDiff.ToString() + Strings.i65c2509a4ecb4111bc1096d88808a1cd, (IWin32Window)null) == DialogResult.No) retVal = false;
                            else
                                retVal = true;
                        }

                    }
                }
                // Without messages, or with an empty part list, the parts are rebuilt without
                // asking.
                if (retVal)
                    this.refreshBauteilliste(false, false);
                
            }            
        }
        public void RefreshOwnGeomAndConnectedObjects(double oldZsohle, bool manholeHasMoved, bool shapeChanged)
        {
            bool needsCopyOfProjectedSewer = false;
            // 3D quantity objects are cleared first, so they are recalculated from the new
            // geometry.
            Clear3DQuantityObjects();
            // A bottom change above 1 mm moves the pipe ends and re-interpolates the pipes' other
            // elevations.
            if (Math.Abs(oldZsohle - Schachtmitte.Z) > 0.001)
            {
                SynchronisePipes(oldZsohle);
                foreach (GarvotorHaltung p in ConnectedPipeList)
                    p.InterpolPipeOtherElevations(this);
                needsCopyOfProjectedSewer = true;
            }

            if (manholeHasMoved)
            {
                adjustAllPavements(); 
                RefreshCrossingsOfConnectedPipes();
                RefreshConnectorsOfConnedtedPipes();
            }
            // Any change of elevation, position or shape clears the pipe lists before each pipe
            // refreshes itself.
            if (needsCopyOfProjectedSewer | manholeHasMoved | shapeChanged)
                ClearAllPipeLists();
            foreach (GarvotorHaltung pipe in ConnectedPipeList)
            {
                pipe.RefreshAfterEdit(false, manholeHasMoved);
            }
            RefreshDrainageMethodeConn();


        }

        private void RefreshDrainageMethodeConn()
        {
            if (this.ConnectedPipeList.Count > 0)
            {
                foreach (GarvotorHaltung hg in this.ConnectedPipeList)
                {
                    hg.refreshDrainageMethodeConn();
                }
            }
        }
        public void RefreshConnectorsOfConnedtedPipes()
        {
            if (this.ConnectedPipeList.Count > 0)
            {
                foreach (GarvotorHaltung hg in this.ConnectedPipeList)
                {
                    // Sets the plane definition back with true before each connector's point,
                    // text, 3D pipe and quantities are rebuilt.
                    hg.setPlaneDef(true);
                    if (hg.linkedConnectors.Count > 0)
                    {
                        foreach (var sb in hg.linkedConnectors)
                        {
                            sb.RefreshConnectingPoint2D(true, true);
                            sb.SetStationTextPositionDefault();
                            sb.createREB_Pipe3D(false);
                            sb.clear3DQuantityObjects();
                        }
                    }
                }
            }
        }

        public void RefreshCrossingsOfConnectedPipes()
        {
            if (this.ConnectedPipeList.Count > 0)
            {
                foreach (var hg in this.ConnectedPipeList)
                {
                    // Each crossing recalculates its station on the pipe it belongs to.
                    foreach (var sq in hg.ListeQuerungen)
                    {
                        sq.RefreshStation(hg);
                    }
                }
            }
        }
        public bool IsManholeToEdit()
        {
            // A manhole already in edit mode refuses a second edit and shows a message.
            if (this.isEditMode)
            {
                garvotorMessageBox.ShowMessage(Strings.ia92a61e001054ea0975e25693c14fc22, Strings._7bf076397e1846c7bea105cf57f435ac);
                return false;
            }
            return true;
        }
        #endregion
        public GarvotorHaltung GetCalculationPipe()
        {
            // A user-named pipe wins only if it exists and is not an existing pipe. Otherwise a
            // message is shown and the name is cleared, so the message appears once.
            if (!string.IsNullOrEmpty(this.CalcAtPipeByUser))
            {
                var pipe = WeldeLin.Get().GetSewerSectionByName(CalcAtPipeByUser);
                if (pipe != null)
                {
                    if (pipe.IsExisting == false)
                    {
                        return pipe;
                    }
                }
                _ = garvotorMessageBox.ShowMessage(pipe == null ?
                    string.Format(Strings.i2bd71150cbb24132b7e262cbb70aa38d, CalcAtPipeByUser, this) :
                    string.Format(Strings.ic4f33e7323c840c1a85b3c53b299a237, CalcAtPipeByUser, this), Strings.ia663d158026d475da2e686c8585f4a20);
                CalcAtPipeByUser = string.Empty;
            }
            if (connectedPipeList.Count == 0)
                return null;
            else if(connectedPipeList.Count == 1)
                return connectedPipeList[0];
            // Preference order: a pipe with the same cost bearer, then the first pipe other than
            // the deepest. When the deepest cannot be found, the first pipe is used.
            GarvotorHaltung calcAtHg = null;
            if (GetSignificantCostBearerID() != Guid.Empty)
            {
                calcAtHg = GetPipeWithSameCostBearerID();
                if (calcAtHg is not null)
                    return calcAtHg;
            }
            if(TryGetDeepestPipe(out calcAtHg, out _, out _))
            {
                foreach (var pipe in connectedPipeList) 
                { 
                    if (!pipe.Equals(calcAtHg))
                    {
                        return pipe;
                    }
                }
            }
            return connectedPipeList[0];
            
        }
    }
}
