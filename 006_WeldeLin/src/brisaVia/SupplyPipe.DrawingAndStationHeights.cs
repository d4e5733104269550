/*
 * Draws a supply pipe into a display list and computes the station and height data behind that
 * drawing. drawMe rebuilds the pipe's draw buffer and draws the pipe as a single line or as two
 * parallel outlines, depending on its inner diameter. It then draws labels, a text block,
 * installation parts, pits, welding points, station markers and 3D elements. CalculateData
 * restores stations after loading, computes kink and label stations along the axis, and rebuilds
 * the 3D data. Heights at a station come from the kink vertices' Z or soil elevation.
 * iniCalcRanges and calcMyQuantitys build calculation ranges from change points and then create
 * cut or fill volumes for them.
 */
namespace brisaVia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;

    using solsaBex;
    using caldero;
    using lorlaZa;
    using torvaRel;
    using valtenia.VectorGeometry;
    using ObreDex;
    using dalbetia;
    using fennoNor;
    using fennoNor.Extensions.Generic;
    using ixderen.LineDataFunctions;
    using galnono;
    using callator;
    using telsaLor;
    using zendaZa.Interactive;

    public partial class SupplyPipe : CommonDataNamedLine, ISupplyObject, IFormulaProvider, garvotor_interface_node_iconname, IPlanFrameAssignedObject, IGeoExtentable, SerializationInterface, garvotor_interface_drawable, IComparable<SupplyPipe>, isl_interface_PipePit, garvotor_interface_SupplyPipe, isl_interface_commonDataNamedLine, garvotor_interface_bufferedDrawable, IStationCreator, isl_interface_cpixml_export, isl_interface_Sewer, IBillingCriteriaContainer, IGeoInsideSelection, garvotor_interface_transformable, IGlobalChangeable, IAxisObject, InterfaceReferenceGUID, IRegenerateLocalGraphic, IGuidingLines
    {
        #region overrideMethods

        /// <summary>
        /// Draws the pit volumes, the pipe curve, the segment label and the text block inside one
        /// display group for this pipe. Installation parts, pits, welding points, stations and 3D
        /// elements are drawn after the group is stopped.
        /// </summary>
        public void drawMe(localDisplayList GL, bool isTemp)
        {
            SetVertexParentReference();
            // The known-buffer list is emptied here and filled again below with the text block,
            // installation part and station buffers, so each call registers only the current
            // sub-buffers.
            var nativeBuffer = GetDrawDataBuffer();
            nativeBuffer.ClearKnownBuffers();
            var buffer = GetDrawDataBuffer();
            buffer.SetVisibility(_isVisible);
            // Without an inner diameter the method stops after clearing the buffers and setting
            // visibility, so nothing is drawn.
            if (!InnerDiameter.HasValue) return;
            drawVertices(GL);
            displayObjectGroup lineGroup = GL.StartGroup(this);

            // The selection layer is reset and then set only for the layers that SupplyPipes has
            // registered: the one named by string resource 4430 and the one named after Branch.
            GL.SetNoObjectsToSelectionLayer();
            if (SupplyPipes._Instance.ContainsSelectionLayer(StringResource.Get(4430))) GL.SetFollowingObjectsToSelectionLayer(StringResource.Get(4430));
            if (SupplyPipes._Instance.ContainsSelectionLayer(Branch)) GL.SetFollowingObjectsToSelectionLayer(Branch);
            Draw3DPitVolumes(GL);

            GL.AddBorderFillModes(true, false);

            // Black is the default, but it is replaced by a copy of the line style's pen when a
            // style exists for _typeKey. Because Pen.Clone copies the pen, the magenta below does
            // not change the shared style pen.
            Pen curvePen = new Pen(Color.Black);

            // besonderer Linientyp
            var TOC = Fachkonzept._Instance;
            GARVOTORStyleLine curveTyp = TOC.getLineStyleByID(_typeKey);
            if (curveTyp != null)
            {
                Pen stylePen = curveTyp.getLinePen();
                object penClone = stylePen.Clone();
                curvePen = (Pen)penClone;
            }

            // Temporary drawing uses magenta on light gray; otherwise the colour comes from the
            // type key.
            if (isTemp)
            {
                GL.AddColorDef(Color.Magenta, Color.LightGray);
                curvePen.Color = Color.Magenta;
            }
            else
                GL.AddColorDef(Fachkonzept._Instance.GetColorByID(_typeKey), Color.Black);

            // Without a line style no pen is added, so the colour definition above is what sets
            // the line colour.
            if (curveTyp != null) GL.AddPen(curvePen);

            // The diameter is scaled by 1/1000, so an inner diameter of 200 gives a width of 0.2.
            var w = InnerDiameter.Value / 1000.0;
            // The raw InnerDiameter, not the scaled width, is compared with the threshold. Below
            // it the pipe is a single line of width w; otherwise it becomes two outlines offset by
            // ±w/2 with width w/2. For example, w = 0.6 gives offsets -0.3 and +0.3, each with
            // line width 0.3.
            if (InnerDiameter.HasValue && InnerDiameter.Value < Options._Instance._Grenzwert)
            {
                GL.AddLineWidth(w);
                var curve = CreateCurve();
                GL.AddConnectedCurve2D(curve);
            }
            else
            {
                var curve = CreateCurve();
                // An empty curve draws no outlines in this branch.
                if (curve.GetCount() > 0)
                {
                    var connectedCurve1 = curve.CreateParallelAll(-w / 2);
                    var connectedCurve2 = curve.CreateParallelAll(w / 2);
                    GL.AddLineWidth(w / 2);
                    GL.AddConnectedCurve2D(connectedCurve1);
                    GL.AddConnectedCurve2D(connectedCurve2);
                }
            }
            GL.SetNoObjectsToSelectionLayer();
            // OwnLayerList is static and is cleared and refilled with the layers used for the
            // label and text block, so it always reflects the pipe drawn most recently.
            CommonDataInfoTextBase.OwnLayerList.Clear();
            if (SupplyPipes._Instance.ContainsSelectionLayer(StringResource.Get(4430)))
            {
                GL.SetFollowingObjectsToSelectionLayer(StringResource.Get(4430));
                CommonDataInfoTextBase.OwnLayerList.Add(StringResource.Get(4430));
            }

            // The label layer name is Branch joined with string resource 6969, and it is used only
            // if SupplyPipes registers it.
            if (SupplyPipes._Instance.ContainsSelectionLayer(Branch + StringResource.Get(6969)))
            {
                GL.SetFollowingObjectsToSelectionLayer(Branch + StringResource.Get(6969));
                CommonDataInfoTextBase.OwnLayerList.Add(Branch + StringResource.Get(6969));
            }

            drawSegmentLabel(GL, true);

            // The text block is rebuilt, linked to this pipe for notifications, added as a
            // buffered object, and its buffer is recorded as a known buffer.
            setTextBlock();
            NotificationObjectManager.AddConnection(textBlock, this);
            GL.AddBufferedObject(textBlock);
            nativeBuffer.AddKnownBuffer(textBlock.GetDrawDataBuffer());

            GL.SetNoObjectsToSelectionLayer();
            // After the group is stopped, the pipe and Branch selection layers are applied again
            // for the sub-objects drawn outside the group.
            GL.StopGroup();
            GL.SetNoObjectsToSelectionLayer();
            if (SupplyPipes._Instance.ContainsSelectionLayer(StringResource.Get(4430))) GL.SetFollowingObjectsToSelectionLayer(StringResource.Get(4430));
            if (SupplyPipes._Instance.ContainsSelectionLayer(Branch)) GL.SetFollowingObjectsToSelectionLayer(Branch);
            foreach (InstallationPart insPart in _dictOfInstallationParts.Values)
            {
                // Each installation part takes the pipe's visibility as its main visibility before
                // it is added and its buffer is registered.
                insPart.GetDrawDataBuffer().SetMainVisibility(_isVisible);
                GL.AddBufferedObject(insPart);
                nativeBuffer.AddKnownBuffer(insPart.GetDrawDataBuffer());
            }

            // Pits and welding points draw themselves straight into the list, using the same
            // temporary flag.
            foreach (accessPit pit in PitContainer.PitList)
            {
                pit.drawMe(GL, isTemp);
            }

            weldingContainer.drawMe(GL, isTemp);

            NotificationObjectManager.AddConnection(this, this);
            // The station data is refreshed before the station collection is linked and added, so
            // the markers match the current geometry.
            setCalcStationsData();
            NotificationObjectManager.AddConnection(calcStations, this);
            GL.AddBufferedObject(calcStations);
            nativeBuffer.AddKnownBuffer(CalcStations.GetDrawDataBuffer());

            Draw3D(GL);
        }

        private void Draw3DPitVolumes(localDisplayList GL)
        {
            // The VisiblePitType option decides the volumes: Keinen draws none, Aushub draws the
            // cut volumes, and any other value draws the fill volumes.
            if (SupplyPipeModuleInterface._Instance._InternalOptions.VisiblePitType == pitMassType.Keinen) return;
            Draw3DPitVolumes(GL, SupplyPipeModuleInterface._Instance._InternalOptions.VisiblePitType == pitMassType.Aushub);
        }

        private void Draw3DPitVolumes(localDisplayList GL, bool isCut)
        {
            List<teilVolumen> list = isCut ? teilVoluminaAushub : teilVoluminaEinbau;
            // Volumes are drawn from the last to the first, and each is drawn both as an object
            // and in 2D.
            foreach (teilVolumen volume in list.AsEnumerable().Reverse())
            {
                bool drawMe = volume.drawObject(GL);
                volume.drawObject2D(GL);
            }
        }

        public void Draw3D(localDisplayList GL)
        {
            // Every element of pipes3D draws itself; an empty list draws nothing.
            pipes3D.ForEach(element => { element.drawObject(GL); });
        }
        ///<summary>
        ///<para language="en">custom 2D display function, used when drawing a cross profile</para>
        ///</summary>
        public void DrawAsProfile(localDisplayList GL, System.Drawing.Color lineCol, double xOffset, double yOffset = 0)
        {
            // The pipe is drawn as a circle lifted by auflagerDicke, with radius
            // InnerDiameter/2000; for example, 300 gives 0.15. The Branch text is placed beside it
            // at 90 degrees. Without an inner diameter nothing is drawn.
            if (!InnerDiameter.HasValue) return;
            GL.AddBorderFillModes(true, false);

            GL.AddColorDef(lineCol, Color.Black);

            GL.AddCircle2D(xOffset, yOffset + auflagerDicke, InnerDiameter.Value / 2000.0, 0.010);
            GL.AddText2D(Branch, xOffset - 0.075, yOffset + auflagerDicke + 0.1, 0.15, 90.0);
        }

        /// <summary>
        /// Runs in this order: restore sub-object stations, refresh layer links, compute stations,
        /// build the 3D data, then define the formula properties.
        /// </summary>
        public void CalculateData(bool restore = false)
        {
            RestoreValuesAfterLoading(restore);
            refreshLayersLinks();
            CalculateStations();
            create3D();
            FormulaManager.DefineProperties();
        }

        /// <summary>
        /// When restore is false, only the formula properties of pits and user gaps are redefined.
        /// When it is true, the stations of pits, welding points, multi-pit ranges and their links,
        /// positions, gaps and pavement items are restored as well.
        /// </summary>
        public void RestoreValuesAfterLoading(bool restore = false)
        {
            foreach (accessPit pit in pitContainer.PitList)
            {
                if (restore) pit.RestoreStationAfterLoading();
                pit.FormulaManager.DefineProperties();

            }

            if (restore)
            {
                foreach (weldingPoint item in weldingContainer.WeldingPointsReadOnly)
                {
                    item.RestoreStationAfterLoading(this);
                }
            }

            if (restore)
            {
                foreach (multiPitRangeDef def in mehrspartenDefinitionen.mehrspartenListe)
                {
                    def.Range.RestoreStationAfterLoading(this);
                    foreach (var link in def.LinkList) link.RestoreStationAfterLoading();
                }
            }

            if (restore)
            {
                foreach (PositionContainer pos in positionListContainer.PosList)
                {
                    // Positions restore their stations against the description of the Laenge2D
                    // formula variable.
                    pos.RestoreStationAfterLoading(FormulaVariable_SupplyPipe.Laenge2D.GetDescription());
                }
            }

            foreach (userGapRange gap in userDefGaps.rangeList)
            {
                if (restore) gap.RestoreStationAfterLoading(this);
                gap.FormulaManager.DefineProperties();
            }

            if (restore)
            {
                // Pavement cut and fill items are restored with different station origins so each
                // keeps its kind.
                foreach (var item in aushubOberbau)
                {
                    item.RestoreStationAfterLoading(this, IAxisStation.StationOrigins.PavementCut);
                }
                foreach (var item in einbauOberbau)
                {
                    item.RestoreStationAfterLoading(this, IAxisStation.StationOrigins.PavementFill);
                }
            }
        }
        public void CalculateStations()
        {
            // The axis is initialised first because CalculateStation places points through
            // axisdef. Kink stations come next because the direction test compares against each
            // kink's _Station.
            InitializeAxis();

            CalculateKinkStations();

            foreach (Station item in calcStations)
            {
                CalculateStation(item);
            }
        }
        public void CalculateKinkStations()
        {
            // Each kink gets the summed length of the curves before it, and the vertex after the
            // last curve gets the total length. For curves of 10 and 5 the stations are 0, 10 and
            // 15. This needs one more vertex than curves, all of them pipeKink.
            int vertIdx = 0;
            double tmpStation = 0;
            GeometrieManager.GeoConnectedCurve connectedCurve = CreateCurve();
            foreach (GeometrieManager.GeoCurve curve in connectedCurve.CurveList)
            {
                ((pipeKink)VertexList[vertIdx]).CreateStation(this, tmpStation);
                tmpStation = tmpStation + (double)curve.GetLength();
                vertIdx++;
                if (vertIdx == connectedCurve.CurveList.Count)
                {
                    ((pipeKink)VertexList[vertIdx]).CreateStation(this, tmpStation);
                }
            }
        }
        public void CalculateStation(Station station)
        {
            GeometrieManager.GeoLine textDistanceLine = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint point = new GeometrieManager.GeoPoint();
            // Unless the direction was changed by hand, the first kink from index 1 whose station
            // is beyond the station sets the side from the previous vertex's radius. A kink whose
            // station is equal uses its own radius. Radius > 0 means links, otherwise rechts. With
            // kinks at 0, 10 and 15, station 12 stops at index 2 and uses VertexList[1].Radius. If
            // no kink matches, the direction stays unchanged.
            for (int i = 1; i < VertexList.Count; i++)
            {

                var vertex = ((pipeKink)VertexList[i])._Station;
                if (!station.DirectionChanged && station.StationValue < vertex.StationValue)
                {
                    if (VertexList[i - 1].Radius > 0) station.Direction = Station.AxisDirection.links;
                    else station.Direction = Station.AxisDirection.rechts;
                    break;
                }
                if (!station.DirectionChanged && station.StationValue == vertex.StationValue)
                {
                    if (VertexList[i].Radius > 0) station.Direction = Station.AxisDirection.links;
                    else station.Direction = Station.AxisDirection.rechts;
                    break;
                }
            }

            // The default axis distance applies unless the station carries its own changed
            // distance.
            double dist = defaultAxisDistance;
            if (station.AxisDistanceChanged) dist = station.AxisDistance;
            // For rechts the distance is passed as the first offset and the text point is the
            // line's start point. Otherwise it is passed as the second offset and the end point is
            // used.
            if (station.Direction == Station.AxisDirection.rechts)
            {
                bool result = axisdef.CreateLineAtStation(station.StationValue, dist, 0, ref textDistanceLine, ref point);
                station.StationPoint = point;
                station.TextDistancePoint = textDistanceLine.SP;
            }
            else
            {
                axisdef.CreateLineAtStation(station.StationValue, 0, dist, ref textDistanceLine, ref point);
                station.StationPoint = point;
                station.TextDistancePoint = textDistanceLine.EP;
            }
        }

        public System.Nullable<double> CalculateArea()
        {
            // Returns null without an outer diameter. Otherwise the radius is
            // OuterDiameter/1000/2, so 500 gives 0.25 and an area of π·0.0625, about 0.196.
            if (!OuterDiameter.HasValue) return null;
            var diameter = OuterDiameter.Value / 1000 / 2;
            return System.Math.PI * System.Math.Pow(diameter, 2);
        }

        public override void CalculateSubObjectsHeightByHorizon(isl_interface_dgmHorizon horizon)
        {
            // Only the installation parts take heights from the horizon here.
            _dictOfInstallationParts.Values.ForEach(i => { i.CalculateHeightByHorizon(horizon); });
        }

        public double GetPipeHeightAtStation(IStation station)
        {
            return GetHeightAtStation(station);
        }

        public double GetSoilElevationAtStation(IStation station)
        {
            return GetHeightAtStation(station, true);
        }

        public double GetBottomElvatioAtStation(IStation station, elevationType elevType, garvotor_interface_oberbauten3D_schicht auflagerSchicht = null)
        {
            // With no vertices the result is -999. pipeElev returns the pipe height. Other types
            // subtract OuterDiameter/1000, or nothing if it is null. pitElev also subtracts the
            // bedding: auflagerDicke inside a multi-pit range, otherwise the Auflager layer's
            // thickness from the pavement at the station. For example, Z 100 and OD 400 give 99.6,
            // and 0.1 bedding makes it 99.5.
            if (!VertexList.Any()) return -999;
            double z = GetHeightAtStation(station);
            if (elevType != elevationType.pipeElev) z -= (OuterDiameter ?? 0.0) / 1000.0;
            if (elevType == elevationType.pitElev)
            {
                bool multiPitRange = false;
                // The multi-pit range check runs only when no bedding layer is passed in, so a
                // given layer is always used.
                if (auflagerSchicht == null)
                {
                    calculationRange rangeInfo = _calculationRanges.FirstOrDefault(r => station.StationValue.isInRange(r.startStat.StationValue, r.endStat.StationValue));
                    if (rangeInfo != null) multiPitRange = rangeInfo.pType == pitType.multi;
                }
                if (multiPitRange)
                {
                    z -= auflagerDicke; // keine Patchauflager für Mehrpartenrohre
                }
                else
                {
                    if (auflagerSchicht == null)
                    {
                        auflagerSchicht = GetPavementAtStation(station, false)?.IF_GetOberbau()?.IF_GetSchichten()?.FirstOrDefault(s => s.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Auflager);
                    }
                    if (auflagerSchicht != null) z -= auflagerSchicht.IF_GetDicke();
                }
            }

            return z;
        }

        public override double GetHeightAtStation(IStation station)
        {
            return GetHeightAtStation(station, false);
        }

        private double GetHeightAtStation(IStation station, bool useSoilElevation)
        {
            // An empty vertex list yields 0, for both the pipe height and the soil elevation.
            if (!VertexList.Any()) return 0;

            // Takes the first vertex pair whose station interval contains the station. A pair with
            // a null second item also matches, and a pair with both items null leads to the last
            // vertex's value.
            var pointPair = VertexList.Cast<pipeKink>().Pair().FirstOrDefault(
                p =>
                {
                    if ((object)p.Item1 == null) return (object)p.Item2 == null;
                    if ((object)p.Item2 == null) return true;
                    var i1 = p.Item1;
                    var i2 = p.Item2;
                    return station.StationValue.isInRange(i1._Station.StationValue, i2._Station.StationValue);
                });

            if ((object)pointPair.Item1 == null)
            {
                if ((object)pointPair.Item2 == null)
                {
                    if (!useSoilElevation) return ((pipeKink)VertexList.Last()).Z;
                    return ((pipeKink)VertexList.Last())._SoilElevation;
                }
            }

            // At or before the first vertex's station, that vertex's value is returned without
            // extrapolation.
            if (station.StationValue <= pointPair.Item1._Station.StationValue)
            {
                if (!useSoilElevation) return ((pipeKink)pointPair.Item1).Z;
                return pointPair.Item1._SoilElevation;
            }

            // Within 0.001 of either end of the interval, that vertex's value is used directly.
            if (Math.Abs(pointPair.Item1._Station.StationValue - station.StationValue) < 0.001)
            {
                if (!useSoilElevation) return ((pipeKink)pointPair.Item1).Z;
                return pointPair.Item1._SoilElevation;
            }

            if (Math.Abs(pointPair.Item2._Station.StationValue - station.StationValue) < 0.001)
            {
                if (!useSoilElevation) return ((pipeKink)pointPair.Item2).Z;
                return pointPair.Item2._SoilElevation;
            }
            else
            {
                // Between the two vertices, the pipe Z or the soil elevation is interpolated by
                // station with baseModuleLineInterpolationTool.
                var h1 = ((pipeKink)pointPair.Item1).Z;
                var h2 = ((pipeKink)pointPair.Item2).Z;
                if (useSoilElevation)
                {
                    h1 = pointPair.Item1._SoilElevation;
                    h2 = pointPair.Item2._SoilElevation;
                }
                return baseModuleLineInterpolationTool.GetInterpolatedValue(h1, h2, station.StationValue, pointPair.Item1._Station.StationValue, pointPair.Item2._Station.StationValue);
            }
        }

        public void InterpolatePipeHeightAtCutPoints(bool interpolateHeightDifference = false)
        {
            // Stations are recomputed first because the interpolation uses each kink's _Station
            // value.
            CalculateStations();
            var vertices = VertexList.Cast<pipeKink>().ToArray();
            // The vertices are split into sections with a predicate that is true for vertices that
            // are not plain kinks. In each section the first and last vertices keep their values,
            // and the inner ones get a new Z interpolated by station.
            foreach (var pipeSection in baseModuleLineTool.SubDivide(vertices, v => v.ConstructionType != VertexDefinition.ConstructionType.kink))
            {
                // With interpolateHeightDifference the end values are depths, soil elevation minus
                // Z, instead of Z.
                var h1 = interpolateHeightDifference ? pipeSection.First()._SoilElevation - pipeSection.First().Z : pipeSection.First().Z;
                var h2 = interpolateHeightDifference ? pipeSection.Last()._SoilElevation - pipeSection.Last().Z : pipeSection.Last().Z;

                for (int k = 1; k < pipeSection.Length - 1; k++)
                {
                    // The soil elevation of an inner kink is kept, so with
                    // interpolateHeightDifference the new Z is that soil elevation minus the
                    // interpolated depth.
                    double value = baseModuleLineInterpolationTool.GetInterpolatedValue(h1, h2, pipeSection[k]._Station.StationValue, pipeSection.First()._Station.StationValue, pipeSection.Last()._Station.StationValue);
                    pipeSection[k].Z = interpolateHeightDifference ? pipeSection[k]._SoilElevation - value : value;
                }
            }
        }

        /// <summary>
        /// get items between given stations
        /// </summary>
        public IEnumerable<pipeKink> GetPointsBetweenStations(Station start, Station end)
        {
            // The start and end are swapped when given in reverse, so the range test always runs
            // from low to high.
            if (start.StationValue > end.StationValue)
            {
                var i = end;
                end = start;
                start = i;
            }
            return VertexList.Cast<pipeKink>().Where(v => v._Station.StationValue.isInRange(start.StationValue, end.StationValue));
        }

        public override void SetVertexParentReference()
        {
            // Every vertex gets this pipe as its parent line; this is called at the start of
            // drawMe.
            foreach (pipeKink v in VertexList) v.ParentLine = (CommonDataNamedLine)this;
        }

        public override GeometrieManager.GeoConnectedCurve CreateCurve()
        {
            return base.CreateCurve();
        }

        public override List<CommonDataLineVertex> GetTrueVertexList()
        {
            List<CommonDataLineVertex> tmpList = new List<CommonDataLineVertex>();
            foreach (pipeKink vertex in VertexList)
            {
                // Culvert vertices are left out of the returned list; the other vertices keep
                // their order.
                if (!vertex._IsCulvert) tmpList.Add(vertex);
            }
            return tmpList;
        }

        #endregion overrideMethods

        public void iniCalcRanges(bool isCut)
        {
            // Only the cut pass clears the ranges, so a later fill pass adds its ranges to the
            // existing ones.
            if (isCut) _calculationRanges.Clear();
            refreshLayersLinks();
            stationRange totalRange = getTotalCalcRange();
            calcChangeContainer changeContainer = new calcChangeContainer();
            // The total range's start and end are the first change points; depth, pavement,
            // multi-pit, gap and user-gap changes are added next, then sorted before the ranges
            // are built.
            changeContainer.addChange(totalRange.start, changeReason.start);
            changeContainer.addChange(totalRange.end, changeReason.end);
            findDepthChanges(ref changeContainer, totalRange);
            // If this returns here, the ranges cleared above stay empty for this pass.
            if (!findPavementChanges(ref changeContainer, totalRange.end, isCut)) return; //EarthHorizon undefined. Damit gibt es keine Oberbauten3D
            findMultiPits(ref changeContainer, totalRange);
            findGaps(ref changeContainer, totalRange);
            setUserGaps(ref changeContainer);
            changeContainer.sortList();
            createCalculationRanges(changeContainer, isCut);
        }

        public void calcMyQuantitys()
        {
            double previousStationHeight = 0.0;
            double remainingStationHeight = 0.0;
            // Ranges are sorted first; gap ranges create no volumes and no layer quantities.
            _calculationRanges.Sort();
            foreach (calculationRange range in _calculationRanges)
            {
                if (range.pType != pitType.gap)
                {
                    IEnumerable<calculationRange> subRanges = SubdivideCalcRangeAtKinkPoints(range);
                    // previousStationHeight is set once per range, from the first sub-range's
                    // first axis point. Each sub-range therefore gets its height relative to the
                    // range start. First Z values of 100, 100.5 and 101 give 0, 0.5 and 1.0.
                    previousStationHeight = subRanges.Any() && subRanges.First().middleAxis.PL.Any() ? subRanges.First().middleAxis.PL.First().Z : 0.0;
                    foreach (calculationRange subRange in subRanges)
                    {
                        remainingStationHeight = subRange.middleAxis.PL.Any() ? subRange.middleAxis.PL.First().Z - previousStationHeight : 0.0;
                        if (range.isCutRange)
                        {
                            createVolumesCut(subRange.pit, subRange.middleAxis, remainingStationHeight);
                        }
                        else
                        {
                            createVolumesFill(subRange.pit, subRange.middleAxis, remainingStationHeight);
                        }
                    }

                    // Layer quantities are added to mengenListe once per range, after all of its
                    // sub-range volumes.
                    calcQuantitysOfLayers(ref mengenListe, range, range.isCutRange);
                }
            }
            // After every range is processed, the position property values are set and the pipe's
            // own quantities are calculated.
            bool positionsValid = FormulaManager.SetPositionPropertyValues(GetSpecialPositionList(false, true));
            CalculateOwnQuantities();
        }
    }
}
