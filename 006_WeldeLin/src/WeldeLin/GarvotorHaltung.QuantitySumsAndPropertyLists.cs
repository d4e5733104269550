/*
 * Gathers the values shown and output for a section between two manholes (manhole1, manhole2). It
 * builds property lists for display, records quantity entries and later emits reversal lines for
 * them, and computes the pipe-zone deduction inside manhole pits. It also does 2D distance and
 * segment lookups along pipeAxis, draws linked connectors, sets the pit prolongation from a number
 * or a named formula, and sums quantity lists into strings with three decimals. quantityBufferList
 * is created on the first AddQuantityBuffer call and read by GetOldQuantitys and
 * GetQtCancellation. GetQtCancellation marks each entry it reverses, so each entry is reversed
 * once. refrehsPipelist resets connector branch flags so that the next drawConnectorsLocal draws
 * those branches again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using lorlaZa;
using System.ComponentModel;
using WeldeLin.TrenchStations;
using solvino;
using System.Windows.Forms;
using solvino.CalleVia;
using System.Xml.Serialization;
using GeometrieManager;
using DevExpress.CodeParser.EditCode.TreeViewModel;
using DevExpress.Data.Summary;
using fennoNor;

namespace WeldeLin
{
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, ICalleViaImportUpdatable, zendaZa.Interactive.IGuidingLines
    {
        #region Properties Exception
        /// <summary>
        /// Reads both manholes' numbers, so manhole1 and manhole2 must be set. Diameter, length,
        /// material code and manufacturer all come from a single catalogue lookup by pipeID, not
        /// from this instance's own fields.
        /// </summary>
        public override List<selneVo.PropertyBase> GetGarvotorPropertyList()
        {
            List<selneVo.PropertyBase> result = new List<selneVo.PropertyBase>() {
                new selneVo.PropertyString("Nummer", nummer, "Nummer der Haltung", true, true),
            };
            result.Add(new selneVo.PropertyString("Nummer Schacht Start", manhole1.Nummer, "Schacht 1 dieser Haltung", true, true));
            result.Add(new selneVo.PropertyString("Nummer Schacht Ende", manhole2.Nummer, "Schacht 2 dieser Haltung", true, true));
            string materialName;
            string codeString;
            string manufacturer;
            double breite;
            double length;
            // The locals breite and length hide instance members of the same name inside this
            // method. The values listed below are the catalogue values for pipeID.
            materialName = global::WeldeLin.clsPipeTools.GetDescrByID(pipeID, out codeString, out manufacturer, out breite, out length);
            result.Add(new selneVo.PropertyString("Rohrdescription", materialName, "Rohrmaterial Ist", true,true));
            result.Add(new selneVo.PropertyString("Herst_von_Link_Object", manufacturer, "HerstellerDesBauteils", true, true));
            result.Add(new selneVo.PropertyString("Material", codeString, "material", true, true));
            result.Add(new selneVo.PropertyDouble("Durchmesser_Rohr", breite, "Einbreite der Haltung", true, true));
            result.Add(new selneVo.PropertyDouble("Length", length, "LaengeZeromannhole", true, true));
            result.Add(new selneVo.PropertyDouble("Neigung", HaltungsGefaelleProzent, "Haltungsgefaelle in prozent", true, true));
            result.Add(new selneVo.PropertyDouble("Haltungslaenge", haltungslaenge, "Haltungslaenge unabh. Schachtdurchmessern",true,true));
            result.Add(new selneVo.PropertyDouble("Rohrlaenge", rohrlaenge, "Haltungslaenge mit Schachtdurchmessern",true,true));
            // The count includes every vertex of the pipe axis. An axis with no vertices reports
            // 0.
            result.Add(new selneVo.PropertyInteger("Punktanzahl Rohr", pipeAxis.VertexList.Count, "Anzahl der Punkte im Rohrverlauf", true, true));

            return result;
        }

      

        #endregion

        #region QuantityHandling
        /// <summary>
        /// Creates the list on first use and appends without any duplicate check. The same buffer
        /// added twice is reversed twice by GetQtCancellation.
        /// </summary>
        public void AddQuantityBuffer(QuantityBuffer quantityBuffer)
        {
            if (quantityBufferList == null) {
                quantityBufferList = new List<QuantityBuffer>();
            }

            quantityBufferList.Add(quantityBuffer);
        }

        /// <summary>
        /// isCancelledE defaults to false, so a new entry is picked up by the next
        /// GetQtCancellation call for its type.
        /// </summary>
        public void AddQuantityBuffer(string OZoutput, string qType, string comment, string qTFormula, bool isCancelledE = false)
        {
            QuantityBuffer buffer = new QuantityBuffer() { 
                OZ = OZoutput,
                Description = comment,
                Formula = qTFormula,
                QtType = qType,
                IsCancelled = isCancelledE
            };
            if (quantityBufferList == null) {
                quantityBufferList = new List<QuantityBuffer>();
            }
            quantityBufferList.Add(buffer);
        }

        /// <summary>
        /// Returns the live list, not a copy. It is null until something has been added.
        /// </summary>
        public List<QuantityBuffer> GetOldQuantitys()
        {
            return quantityBufferList;
        }

        /// <summary>
        /// Turns every not-yet-cancelled buffer whose QtType equals the name of qType into two
        /// lines on one position: a comment prefixed "Storno: " with flag P, and a formula line
        /// with flag Z that repeats the stored formula with factor -1. For example, two open
        /// buffers of the requested type give four lines, and a second call then gives none.
        /// Returns an empty list when nothing was ever buffered.
        /// </summary>
        public List<callator.Datenart11> GetQtCancellation(QtoTypes qType)
        {
            List<callator.Datenart11> bufferLines = new List<callator.Datenart11>();
            if (quantityBufferList != null) {
                foreach (QuantityBuffer buffer in this.quantityBufferList) {
                    // Matches on the enum's name text, so QtType must hold exactly
                    // qType.ToString().
                    if (buffer.QtType.Equals(qType.ToString())) {
                        if (!buffer.IsCancelled){
                            callator.lvPosition position = new callator.lvPosition();
                            position.OzOutput = buffer.OZ;

                            callator.Datenart11 dsComment = new callator.Datenart11();
                            dsComment.position = position;
                            dsComment.commentText = "Storno: " + buffer.Description;
                            dsComment.flag = callator.Datenart11.Kennzeichen.P;

                            bufferLines.Add(dsComment);

                            callator.Datenart11 dsFormula = new callator.Datenart11();
                            dsFormula.position = position;
                            // Factor -1 negates the repeated formula, so the earlier quantity is
                            // cancelled out.
                            dsFormula.factor = -1;
                            dsFormula.strValue = buffer.Formula;
                            dsFormula.formula = "=";
                            dsFormula.flag = callator.Datenart11.Kennzeichen.Z;

                            bufferLines.Add(dsFormula);

                            // Marking the buffer here stops later calls from emitting the same
                            // reversal again.
                            buffer.IsCancelled = true;
                        }
                    }
                }
            }

            return bufferLines;
        }
        #endregion
        #region Other
        /// <summary>
        /// With vertices, isDeepest true gives a new point from the last axis vertex and false one
        /// from the first. Without vertices, true falls back to haltungsanfang and false to
        /// haltungsende.
        /// </summary>
        public GeometrieManager.GeoPoint3D GetOtherPoint(bool isDeepest)
        {
            if (isDeepest) {
                if (pipeAxis.VertexList.Count > 0) {
                    return new GeometrieManager.GeoPoint3D(pipeAxis.VertexList.Last()); 
                } else 
                    return haltungsanfang;
            } else {
                if (pipeAxis.VertexList.Count > 0) {
                    return new GeometrieManager.GeoPoint3D(pipeAxis.VertexList.First());
                } else 
                    return haltungsende;
            }
        }

        #endregion //Other

        #region Dividing
        /// <summary>
        /// Copies only material, catalogue, dimension, wall thickness, trench width, slope and
        /// isPitSlope values into a new instance. Geometry, manholes, stations and quantity lists
        /// are not set here.
        /// </summary>
        public GarvotorHaltung createForDivide()
        {
            GarvotorHaltung result = new GarvotorHaltung();
            result.material = material;
            result.matKurzel = matKurzel;
            result.breite = breite;
            result.pipeID = pipeID;
            result.pipeManufactor = pipeManufactor;
            result.hoehe = hoehe;
            result.wandstKaempf = wandstKaempf;
            result.wandstSohle = wandstSohle;
            result.wandstScheitel = wandstScheitel;
            result.grabenbreite = grabenbreite;
            result.neigung = neigung;
            result.isPitSlope = isPitSlope;
            return result;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Builds a negative area entry for the pipe zone between a manhole's inner wall and the
        /// pit station. At the start it runs from rohrAnfangStation plus manhole1's wall thickness
        /// to StartStatPit. At the end it runs from EndStatPit to rohrEndeStation minus manhole2's
        /// wall thickness. For example, station 0, wall 0.15 and pit station 1.5 give a length of
        /// 1.35.
        /// </summary>
        public QuantityContainer getPipeZoneInManholePit(bool isStart, string OZ)
        {
            double startStat = 0;
            double endStat = 0;
            zendaZa.WidthPair width = null;
            double trenchDepth = 0;
            double overlape = 0;

            if (isStart) {
                startStat = rohrAnfangStation + manhole1.Wandstaerke;
                endStat = StartStatPit;
            } else {
                startStat = EndStatPit;
                endStat = rohrEndeStation - manhole2.Wandstaerke;
            }

            // Depth and width are taken only at startStat, not along the whole range.
            trenchDepth = GetTrenchDepthAtStation(startStat);
            width = GetTrenchWidth(trenchDepth, startStat);

            // With cover counted as bonus and excavation only to the sole, no entry is made and
            // null is returned, so callers must handle null.
            if (WeldeLin.Get().isCoverAsBonus) {
                if (WeldeLin.Get().optIsAushubNurBisSohle) {
                    overlape = 0;
                    return null;
                } else {
                    overlape = AuflagerStaerke(startStat);
                }
            } else {
                // Only the doubleTrench out value is used here. The height is bedding + outer
                // diameter + doubleTrench.
                coverstate cover =  IsCoverOverlapping(startStat, out double doubleTrench);
                overlape = AuflagerStaerke(startStat) + AussenDurchmesserInM + doubleTrench;
            }

            QuantityContainer result = new QuantityContainer(OZ, solvino.Einheiten.Einheit.m2, "Leitungszone" + ToString(), QtoTypes.Leitungszone, cLink, false);
            
            // The values are length (rounded to three decimals), total trench width and height, in
            // that order, under formula "=2" with factor -1.
            result.D11valueRow.valueList.Add(Math.Round((endStat - startStat), 3));
            result.D11valueRow.valueList.Add(width.TotalWidth);
            result.D11valueRow.valueList.Add(overlape);
                        
            result.D11valueRow.formula = "=2";
            result.D11valueRow.factor = -1;

            return result;
        }

        /// <summary>
        /// Removes axis points lying inside either manhole and counts them across both calls
        /// through the shared ref counter. Returns true with an empty message when none were
        /// removed. Otherwise it returns false with the count in mssg.
        /// </summary>
        public bool testPointInManholes(out string mssg)
        {
            mssg = "";
            int removedPoints = 0;
            testPointInManhole(manhole1, ref removedPoints);
            testPointInManhole(manhole2, ref removedPoints);

            if (removedPoints == 0) {
                return true;
            }
            mssg = removedPoints.ToString() + " Punkte in Schachtbauwerk gelöscht!";
            return false;
        }

        /// <summary>
        /// A round manhole is tested as a circle around Schachtmitte with radius BasisDurchmesser /
        /// 2. A polygonal manhole is tested against its 2D polyline. Any other type removes
        /// nothing.
        /// </summary>
        private void testPointInManhole(GarvotorSchacht mH, ref int removedPoints)
        {
            if (mH.ManholeType == GarvotorSchacht.schachtTypeList.rund) {
                this.pipeAxis.testPointInManhole(mH.Schachtmitte, mH.BasisDurchmesser / 2, ref removedPoints);
            } else if (mH.ManholeType == GarvotorSchacht.schachtTypeList.polygonal){
                this.pipeAxis.testPointInSpecialManhole(mH.polyShape.Create2DPolyline(), ref removedPoints);
            }
        }

        /// <summary>
        /// Adds OKAussenDurchmesserInM and deltaZ to the start or end point's Z. Example: 100.0 +
        /// 0.3 + 0.1 gives 100.4, rounded to three decimals.
        /// </summary>
        public double getSecondZ(bool isStart, double deltaZ)
        {
            if (isStart) {
                return Math.Round((haltungsanfang.Z + OKAussenDurchmesserInM + deltaZ), 3);
            } else {
                return Math.Round((haltungsende.Z + OKAussenDurchmesserInM + deltaZ), 3);
            }
        }

        /// <summary>
        /// Scales a 2D station by the ratio of 3D to 2D pipe length. Example: lengths 50.5 and 50
        /// turn station 10 into 10.1. A 2D length of zero yields infinity or NaN under double
        /// arithmetic.
        /// </summary>
        public double getStation3D(double stat2D)
        {
            return (stat2D * rohrlaenge / rohrlaenge2D);
        }

        /// <summary>
        /// Without the flow-direction option, a positive slope means the end is higher than the
        /// start. With the option, it means the end is lower. Equal heights give false in both
        /// cases. The result is inverted when viewed from manhole2.
        /// </summary>
        public bool hasPositiveSlope(GarvotorSchacht startManhole)
        {
            bool result = true;
            if (!WeldeLin.Get().isInFlowDirection) {
                if (haltungsende.Z > haltungsanfang.Z) {
                    result = true;
                } else {
                    result = false;
                }
            } else {
                if (haltungsende.Z < haltungsanfang.Z) {
                    result = true;
                } else {
                    result = false;
                }
            }
            if (startManhole.Equals(manhole2)) {
                result = !result;
            }
            return result;
        }

        /// <summary>
        /// Returns true for any manhole that is not manhole2, including one not attached to this
        /// section.
        /// </summary>
        public bool IsFirstManhole(GarvotorSchacht manhole)
        {
            if (manhole.Equals(manhole2)) {
                return false;
            } else {
                return true;
            }
        }

        /// <summary>
        /// Decides by the chosen manhole's base diameter through the global settings.
        /// </summary>
        public bool isManholePit(bool isFirst)
        {
            if (isFirst) {
                return WeldeLin.Get().HasManholePit(manhole1.BasisDurchmesser);
            } else {
                return WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser);
            }
        }
        #endregion //Properties

        #region Pipecalc
        /// <summary>
        /// Collects 2D distances to startSegment, to each consecutive pair of axis vertices (Z
        /// ignored), and to endSegment, then returns the smallest. With one vertex only the start
        /// and end segments count. With none, only startSegment counts, so the list is never empty.
        /// </summary>
        public double getPointDist(GeometrieManager.GeoPoint3D gp)
        {
            List<double> distList = new List<double>();
            distList.Add(WeldeLin.Get().getPointDistSegement(startSegment, gp));
            if (pipeAxis.VertexList.Count == 1) {
                distList.Add(WeldeLin.Get().getPointDistSegement(endSegment, gp));
            } else if (pipeAxis.VertexList.Count > 1) {
                GeoLine segment = null;
                for (int i = 0; i < pipeAxis.VertexList.Count - 1; i++) {
                    segment = new GeoLine(new GeoPoint(pipeAxis.VertexList[i].X, pipeAxis.VertexList[i].Y), new GeoPoint(pipeAxis.VertexList[i + 1].X, pipeAxis.VertexList[i + 1].Y));
                    distList.Add(WeldeLin.Get().getPointDistSegement(segment, gp));
                }
                distList.Add(WeldeLin.Get().getPointDistSegement(endSegment, gp));
            }
            distList.Sort();
            if (distList.Count > 0) {
                return distList[0];
            }
            return 999;
        }

        /// <summary>
        /// Pairs a segment with its distance so the list below can be sorted.
        /// </summary>
        private segmentSort getSegment(GeoLine gl, GeoPoint gp)
        {
            double dist = WeldeLin.Get().getPointDistSegement(gl, gp);
            return new segmentSort(gl, dist);
        }

        /// <summary>
        /// Tests the same segment set as getPointDist, but returns the line that sorts first under
        /// segmentSort's ordering rather than a distance.
        /// </summary>
        public GeoLine getClosesdSegment(GeometrieManager.GeoPoint gp)
        {
            List<segmentSort> ListSortDist = new List<segmentSort>();
            ListSortDist.Add(getSegment(startSegment, gp));

            if (pipeAxis.VertexList.Count == 1) {
                ListSortDist.Add(getSegment(endSegment, gp));
            } else if (pipeAxis.VertexList.Count > 1) {
                GeoLine segment = null;
                for (int i = 0; i < pipeAxis.VertexList.Count - 1; i++) {
                    segment = new GeoLine(new GeoPoint(pipeAxis.VertexList[i].X, pipeAxis.VertexList[i].Y), new GeoPoint(pipeAxis.VertexList[i + 1].X, pipeAxis.VertexList[i + 1].Y));
                    ListSortDist.Add(getSegment(segment, gp));
                }
                ListSortDist.Add(getSegment(endSegment, gp));
            }
            ListSortDist.Sort();
            if (ListSortDist.Count > 0) {
                return ListSortDist[0].line;
            }
            return null;
        }
        #endregion //pipecalc

        #region register pipeObject
        /// <summary>
        /// Besides emptying PipeList, resets IsLocated on every connector branch so
        /// drawConnectorsLocal draws those branches again.
        /// </summary>
        public void refrehsPipelist()
        {
            this.pipeObjList.PipeList.Clear();

            foreach (GarvotorHausanschluss garvotor in linkedConnectors) {
                if (garvotor.Abzweig != null) {
                    garvotor.Abzweig.IsLocated = false;
                }
            }
        }

        /// <summary>
        /// Resets the temporary values on each linked connector.
        /// </summary>
        public void clearLocalCoordConnectors()
        {
            foreach (GarvotorHausanschluss garvotor in linkedConnectors) {
                garvotor.resetTempvalues();
            }
        }

        /// <summary>
        /// Draws in two passes, each after adding its own red pen. The first pass uses dash-dot-dot
        /// and draws every connector. The second uses a solid pen and draws only branches whose
        /// IsLocated is still false.
        /// </summary>
        public void drawConnectorsLocal(lorlaZa.graphicDataSourceModule GDS, double xOffset)
        {
            Pen pAusserDim = new Pen(Color.Red);
            pAusserDim.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            GDS.GL.AddPen(pAusserDim);
            GDS.GL.AddBorderFillModes(true, false);
            foreach (GarvotorHausanschluss hausanschl in linkedConnectors) {
                hausanschl.drawMeLocal(GDS, xOffset);                                
            }

            Pen pAbzweig = new Pen(Color.Red);
            pAbzweig.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            GDS.GL.AddPen(pAbzweig);
            double x = 0;
            double y = 0;
            double offset = 0;
            foreach (GarvotorHausanschluss hausanschl in linkedConnectors) {
                if (hausanschl.Abzweig != null) {
                    if (!hausanschl.Abzweig.IsLocated) {
                        // Half the diameter scaled by 1/1000, widened by √2 for a non-right-angle
                        // branch. Example: 150 gives 0.075, or about 0.106 when angled.
                        offset = hausanschl.Durchmesser / 2000;
                        if (!hausanschl.Abzweig.IsRectAngle) {
                            offset *= System.Math.Sqrt(2);
                        }
                        // The branch is placed before the connector's pipe station by that offset
                        // plus its own OffsetE. The x returned by draw2d is not read.
                        y = hausanschl.pipeStation - offset - hausanschl.Abzweig.OffsetE;
                        hausanschl.Abzweig.draw2d(GDS.GL, BreiteM, y, xOffset, out x, true);
                    }
                }
            }
        }
        #endregion //register pipeobject

        #region Pit Extension
        
        /// <summary>
        /// An empty formula text sets the prolongation to 0 and succeeds. Plain numeric text sets
        /// that number. Any other text is treated as a user formula name: a copy of that formula is
        /// filled with properties and calculated. An unknown name or a failed calculation sets 0
        /// and returns false.
        /// </summary>
        public override bool CreatePitExtension(bool isEnd)
        {
            double extension = 0;
            if (GrabenverlaengerungEndeFormel == string.Empty) {
                SetPitProlongation(0);
                return true;
            }
            // Commas become points before an invariant-culture parse, so "1,5" yields 1.5. "1,000"
            // becomes 1.000, i.e. 1.
            if (double.TryParse(GrabenverlaengerungEndeFormel.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out extension)) {
                SetPitProlongation(extension);
                return true;
            }

            GARVOTOR_UserFormula usrFormula = WeldeLin.Get().findFormulaByName(GrabenverlaengerungEndeFormel);
            if (usrFormula != null) {
                // Working on a copy keeps the stored user formula unchanged by filling and
                // calculation.
                GARVOTOR_UserFormula formulaCopy = usrFormula.createCopy();
                FormulaManager.FillFormulaWithProperties(formulaCopy);
                if (formulaCopy.CalculateFormula(this, true)) {
                    SetPitProlongation(formulaCopy.Result);
                    return true;
                } else {
                    SetPitProlongation(0);
                    return false;
                }
            } else {
                SetPitProlongation(0);
                return false;
            }
        }
        #endregion //Pit extension | create

        #region Specialised Pavemt
        /// <summary>
        /// Only relevant when layers exist. True when the depth cut at the first trench station, or
        /// before the last station, is below STATION_DISTANCE_TOLERANCE.
        /// </summary>
        public bool hasSpecialLayerDef()
        {
            if (LayerList.Count > 0) {
                if (trenchStationList[0].GetSignificantDepthCut() < STATION_DISTANCE_TOLERANCE) {
                    return true;
                } else if (trenchStationList.Last().GeomBefore.DepthCut < STATION_DISTANCE_TOLERANCE) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when there is no pavement removal object, or exactly one that covers
        /// StartStatPitCalc to EndStatPitCalc. Example: 0–40 against a pit of 2–38 gives true. Two
        /// or more objects always give false.
        /// </summary>
        public bool hasCompletePavemtOld()
        {
            if (AushubOberbau.Count == 0) {
                return true;
            } else if (AushubOberbau.Count == 1) {
                if (AushubOberbau[0].GetStartStationValue() <= StartStatPitCalc) {
                    if (AushubOberbau[0].GetEndStationValue() >= EndStatPitCalc) {
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Same rule as hasCompletePavemtOld, applied to the pavement installation objects.
        /// </summary>
        public bool hasCompletePavemtNew()
        {
            if (EinbauOberbau.Count == 0) {
                return true;
            } else if (EinbauOberbau.Count == 1) {
                if (EinbauOberbau[0].GetStartStationValue() <= StartStatPitCalc) {
                    if (EinbauOberbau[0].GetEndStationValue() >= EndStatPitCalc) {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region Listprop
        /// <summary>
        /// Extends the base list with one formula entry per user variable, carrying its type name,
        /// description and global type as filter.
        /// </summary>
        public override selneVo.PropertyList GetPropertyList()
        {
            selneVo.PropertyList pl = base.GetPropertyList();

            //Fill with user variables
            callator.UserDefinedFormulaContainer.SingleFormula singleFormula = null;
            foreach (userVariablesPipes uVar in userFormulaTools._Instance.userVarList) {
                singleFormula = new callator.UserDefinedFormulaContainer.SingleFormula();
                singleFormula.Name = uVar.getTypeName();
                singleFormula.Comment = uVar.description;
                singleFormula.FilterObj = uVar.globalType;
                bool suc = pl.ListOfProperties.Add(singleFormula);
            }

            return pl;
        }

        /// <summary>
        /// Fills each property from its name. Names mapped to anything but menge get their text
        /// from getPropertyValue. Names mapped to menge must also parse as a QtoTypes name, and
        /// then get the unfiltered mass of that type. Names that parse as neither keep the value
        /// from the base list.
        /// </summary>
        public override selneVo.PropertyList CreatePropertyListWithValues()
        {
            selneVo.PropertyList pl = base.CreatePropertyListWithValues();
            foreach (selneVo.PropertyBase prop in pl.ListOfProperties) {
                sewerValues val = userFormulaTools._Instance.getValFromString(prop.Name);

                if (val != sewerValues.menge) {
                    prop.SetValue(getPropertyValue(val));
                } else { //Handle as number
                    QtoTypes qType;
                    if (Enum.TryParse(prop.Name, out qType)) {
                        switch (qType) {
                            default:
                                prop.SetValue(getMassByType(qType, ""));
                                break;
                        }
                    }
                }
            }
            return pl;
        }

        /// <summary>
        /// Returns an empty string for values not listed here. Most values use garvotorFormat with
        /// three decimals. Bedding thickness and connector count use ToString. The sole wall
        /// thickness is divided by 1000 before formatting.
        /// </summary>
        public string getPropertyValue(sewerValues val)
        {
            string outPut = "";
            switch (val) {
                case sewerValues.auflagerstaerke:
                    outPut = AuflagerStaerke(-1).ToString();
                break;
                case sewerValues.grabenbreite:
                    outPut = getGrabenbreiteAsStr();
                break;
                case sewerValues.haltungslaenge:
                    outPut = GetHaltungslaengeAsStr();
                break;
                case sewerValues.rohrlaenge2D:
                    outPut = GetRohrlaenge2DAsStr();
                break;
                case sewerValues.rohrlaenge3D:
                    outPut = GetRohrlaenge3DAsStr();
                break;
                case sewerValues.rohrbreite:
                    outPut = garvotorFormat.format(BreiteM, 3);
                break;
                case sewerValues.wandstaerkeSohle:
                    outPut = garvotorFormat.format(WandstaerkeSohle / 1000 , 3);
                break;
                case sewerValues.wandstaerkeStartSchacht:
                    outPut = garvotorFormat.format(Manhole1.Wandstaerke, 3);
                break;
                case sewerValues.wandstaerkeEndSchacht:
                    outPut = garvotorFormat.format(Manhole2.Wandstaerke, 3);
                break;
                case sewerValues.durchmesserStartSchacht:
                    outPut = garvotorFormat.format(Manhole1.BasisDurchmesser, 3);
                break;
                case sewerValues.durchmesserEndSchacht:
                    outPut = garvotorFormat.format(Manhole2.BasisDurchmesser, 3);
                break;
                case sewerValues.arbeitsraumStartSchacht:
                    outPut = garvotorFormat.format(Manhole1.Arbeitsraum, 3);
                break;
                case sewerValues.arbeitsraumEndSchacht:
                    outPut = garvotorFormat.format(Manhole2.Arbeitsraum, 3);
                break;
                case sewerValues.hoeheLeitungszone:
                    outPut = garvotorFormat.format(HoeheLeitungszone, 3);
                break;
                case sewerValues.grabenlaenge:
                    outPut = garvotorFormat.format(Grabenlaenge, 3);
                break;
                case sewerValues.rohrlaenge3DGraben:
                    outPut = garvotorFormat.format(Rohrlaenge3DGraben, 3);
                break;
                case sewerValues.anzahl_Anschluesse:
                    outPut = Anzahl_Anschluesse.ToString();
                break;
            }
            return outPut;
        }
        #endregion

        #region Sum_output
        /// <summary>
        /// With a sloped pit, the result sums every excavation container's result regardless of
        /// mType, even when getResult reports an error. Otherwise excavation objects are summed
        /// only if the first object has calculated volumes; if it has none, the result is 0 even
        /// when later objects do.
        /// </summary>
        public double RealExcavationVolume(QtoTypes mType)
        {
            double result = 0;
            if (isPitSlope) {
                double takeItFrom = 0;
                foreach (QuantityContainer container in aushubMengen) {
                    bool noError = container.D11valueRow.getResult(out takeItFrom);
                    result += takeItFrom;
                }
            } else if (AushubObjekte.Count > 0) {
                if (AushubObjekte[0].CalcVolumes.Count > 0) {
                    // In cut-as-meters mode, whole geometric volumes of objects of type mType are
                    // summed. Otherwise only the single calculated volumes of that type are
                    // summed.
                    if (WeldeLin.Get().IsCutAsMeters(true)) {
                        foreach (VolumenObjektSewer aushubObjekt in AushubObjekte) {
                            if (aushubObjekt.mengenTyp == mType) {
                                result += aushubObjekt.GeoVolume._Container.CalculateVolume();
                            }
                        }
                    } else {
                        foreach (VolumenObjektSewer aushubObjekt in AushubObjekte) {
                            foreach (VolumeCalcObjects volume in aushubObjekt.CalcVolumes) {
                                if (volume.QtoTyp == mType) {
                                    result += volume.getVolume();
                                }
                            }
                        }
                    }
                return result;
                }
            }
            return result;
        }


        #region Sum output

        /// <summary>
        /// The result is formatted with three decimals using the current culture's decimal
        /// separator.
        /// </summary>
        public override string GesamtAushubAsStr(string filterOZ, QtoTypes mType)
        {
            double wert = 0;

            wert = RealExcavationVolume(mType);

            return string.Format("{0:0.000}", wert);
        }

        /// <summary>
        /// Adds the Verbau-type volumes of the shoring objects to the shoring containers, both
        /// filtered by filterOZ.
        /// </summary>
        public override string GesamtVerbauAsStr(string filterOZ)
        {
            double wert = 0;
            wert = getMengenSummen(VerbauObjekte, filterOZ, QtoTypes.Verbau);
            wert += getMengenSummen(verbauMengen, filterOZ);
            return string.Format("{0:0.000}", wert);
        }

        /// <summary>
        /// Adds the Verfuellung-type volumes of the fill objects to the fill containers, both
        /// filtered by filterOZ.
        /// </summary>
        public override string GesamtVerfuellungAsStr(string filterOZ)
        {
            double wert = 0;
            wert = getMengenSummen(VerfuellObjekte, filterOZ, QtoTypes.Verfuellung);
            wert += getMengenSummen(verfuellungungsMengen, filterOZ);

            return string.Format("{0:0.000}", wert);
        }

        public override string GesamtAuflagerAsStr(string filterOZ)
        {
            return NumericQuantityListAsStr(auflagerMengen, filterOZ);
        }

        public override string GesamtUmmantelungAsStr(string filterOZ)
        {
            return NumericQuantityListAsStr(ummantelungsMengen, filterOZ);
        }

        public override string GesamtBodenabfuhrAsStr(string filterOZ)
        {
            return NumericQuantityAsStr(bodenabfuhr, filterOZ);
        }


        public override string GesamtBodenaustauschAsStr(string filterOZ)
        {
            return NumericQuantityListAsStr(BodenAustauschMenge, filterOZ);
        }

        public override string GesamtBodenaustauschEinbauAsStr(string filterOZ)
        {
            return NumericQuantityListAsStr(bodenAustauschMengeEinbau, filterOZ);
        }

        /// <summary>
        /// Always returns an empty string, not "0.000".
        /// </summary>
        public override string GesamtLeitungszoneAsStr(string filterOZ)
        {
            return "";
        }

        /// <summary>
        /// Old pavement types are summed from the excavation objects and new types from the fill
        /// objects. Any other type gives "0.000".
        /// </summary>
        public override string GesamtOberbauAsStr(string filterOZ, QtoTypes mType)
        {
            double wert = 0;
            switch (mType) {
                case QtoTypes.Oberbau_Asph_alt:
                case QtoTypes.Oberbau_FSS_alt:
                    wert = getMengenSummen(AushubObjekte, filterOZ, mType);
                    break;
                case QtoTypes.Oberbau_Asph_neu:
                case QtoTypes.Oberbau_FSS_neu:
                    wert = getMengenSummen(VerfuellObjekte, filterOZ, mType);
                    break;
            }
            return string.Format("{0:0.000}", wert);
        }

        public override string GesamtPlanumAsStr(string filterOZ)
        {
            return NumericQuantityListAsStr(planumMengen, filterOZ);
        }

        public override string GesamtRohrAsStr(string filterOZ)
        {
            return NumericQuantityListAsStr(rohrMengen, filterOZ);
        }

        public override string GesamtVerfuellungErsatzAsStr(string filterOZ)
        {
            return NumericQuantityListAsStr(verfuellungungErsatz, filterOZ);
        }

        public override string GesamtWasserhaltungAsStr(string filterOZ)
        {
            return NumericQuantityAsStr(deWatering, filterOZ);
        }

        /// <summary>
        /// The sum covers only the positions matching filterOZ.
        /// </summary>
        private string NumericQuantityListAsStr(List<QuantityContainer> mList, string filterOZ)
        {
            double result = 0;
            result += getMengenSummen(mList, filterOZ);
            return string.Format("{0:0.000}", result);
        }

        /// <summary>
        /// A missing container gives "0", unlike the three-decimal text otherwise returned.
        /// </summary>
        private string NumericQuantityAsStr(QuantityContainer m, string filterOZ)
        {
            if (m == null) {
                return "0";
            }
            return string.Format("{0:0.000}", m.getTotalvalue(filterOZ));
        }
        #endregion //Output Sum

        /// <summary>
        /// Uses the total of the mean trench width.
        /// </summary>
        public override string getGrabenbreiteAsStr()
        {
            zendaZa.WidthPair wp = getGrabenbreiteMittel();
            return garvotorFormat.format(wp.TotalWidth, 3);
        }

        public override string GetHaltungslaengeAsStr()
        {
            return garvotorFormat.format(haltungslaenge, 3);
        }

        public override string GetRohrlaenge2DAsStr()
        {
            return garvotorFormat.format(rohrlaenge2D, 3);
        }

        public override string GetRohrlaenge3DAsStr()
        {
            return garvotorFormat.format(rohrlaenge, 3);
        }
        #endregion Sum_output

        /// <summary>
        /// Treats each container as getMengenWert and sums its filtered total. An empty list gives
        /// 0.
        /// </summary>
        public double getMengenSummen(List<QuantityContainer> mengenListe, string filterOZ)
        {
            double wert = 0;
            foreach (getMengenWert m in mengenListe) {
                wert += m.getTotalvalue(filterOZ);
            }
            return wert;
        }

        /// <summary>
        /// Like the list overload, but each object also filters by quantity type.
        /// </summary>
        public double getMengenSummen(List<VolumenObjektSewer> mengenListe, string filterOZ, QtoTypes mType)
        {
            double wert = 0;
            foreach (getMengenWert m in mengenListe) {
                wert += m.getTotalvalue(mType, filterOZ);
            }
            return wert;
        }

        #region Additional properties
        /// <summary>
        /// Returns -999 whenever pipeSupport has entries. Otherwise it returns the zone thickness
        /// at StartStatPit.
        /// </summary>
        [Browsable(false)]
        public double HoeheLeitungszone {
            get {
                if (this.pipeSupport.Count == 0) {
                    return DickeLeitungszone(StartStatPit);
                } else {
                    return -999;
                }                
            }
        }

        /// <summary>
        /// Pit length as the difference between EndStatPit and StartStatPit, so it is negative when
        /// the stations are reversed.
        /// </summary>
        [Browsable(false)]
        public double Grabenlaenge {
            get {
                return (EndStatPit - StartStatPit);
            }
        }

        /// <summary>
        /// Pipe length in 3D between the two pit stations.
        /// </summary>
        [Browsable(false)]
        public double Rohrlaenge3DGraben {
            get {
                return rohrLaenge3D(StartStatPit, EndStatPit);
            }
        }

        /// <summary>
        /// Counts only connectors whose _IsAtManhole is false.
        /// </summary>
        [Browsable(false)]
        public int Anzahl_Anschluesse {
            get {
                int anz = 0;
                foreach (GarvotorHausanschluss anschl in linkedConnectors) {
                    if (anschl._IsAtManhole == false) {
                        anz++;
                    }
                }
                return anz;
            }
        }
        #endregion
    }
}
