/*
 * Handles removing a supply pipe and choosing what to select afterwards, showing and hiding its
 * drawing buffers, managing its installation parts, computing layer quantities for a pit range,
 * and answering station questions about its axis. Deleting, visibility and drawing removal all
 * reach the same set of buffers: the pipe, its text block, its calc stations and each installation
 * part. Axis queries use the `axisdef` field. Some methods build it only when it is null, while
 * `GetStationOnAxis` and `getStationAndDistance` rebuild it from the current line data on every
 * call. Every station these methods create is a `SupplyPipe.Station` bound to this pipe.
 */
using static talbeNia.filterFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using MELSANOR;
using zendaZa.Interactive;
using fennoNor;
using DevExpress.XtraEditors;
using dalnoRix;
using torvaRel;
using callator;
using solsaBex;
using solvino;
using lorlaZa;
using telsaLor;
using caldero;
using fennoNor.Extensions.Generic;
using galnono;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

#nullable disable
namespace brisaVia;

public partial class SupplyPipe : 
  CommonDataNamedLine,
  ISupplyObject,
  IFormulaProvider,
  garvotor_interface_node_iconname,
  IPlanFrameAssignedObject,
  IGeoExtentable,
  SerializationInterface,
  garvotor_interface_drawable,
  IComparable<SupplyPipe>,
  isl_interface_PipePit,
  garvotor_interface_SupplyPipe,
  isl_interface_commonDataNamedLine,
  garvotor_interface_bufferedDrawable,
  IStationCreator,
  isl_interface_cpixml_export,
  isl_interface_Sewer,
  IBillingCriteriaContainer,
  IGeoInsideSelection,
  garvotor_interface_transformable,
  IGlobalChangeable,
  IAxisObject,
  InterfaceReferenceGUID,
  IRegenerateLocalGraphic,
  IGuidingLines
{
  /// <summary>
  /// Removes this pipe from the shared data and from the drawing, and reports which object should
  /// be selected next. The choice depends on the pipe's siblings: the resolved pipes of its group,
  /// or every pipe when it has no group.
  /// </summary>
  public void DeleteYourself(out ISupplyObject nextSelectedObject)
  {
    nextSelectedObject = (ISupplyObject) null;
    // An empty group name, or a name that is not among the known groups, counts as no group.
    SupplyGroupData supplyGroupData = this._groupName.Equals(string.Empty) || !SupplyPipes._Instance.DictOfGroups.ContainsKey(this._groupName) ? (SupplyGroupData) null : SupplyPipes._Instance.DictOfGroups[this._groupName];
    // Group links whose pipe cannot be resolved are dropped, so the index below counts only real
    // pipes.
    List<SupplyPipe> list = supplyGroupData != null ? supplyGroupData.PipeLinks.Values.Select<SupplyPipeLink, SupplyPipe>((Func<SupplyPipeLink, SupplyPipe>) (l => l.GetPipe())).Where<SupplyPipe>((Func<SupplyPipe, bool>) (p => p != null)).ToList<SupplyPipe>() : SupplyPipes._Instance.DictOfPipes.Values.ToList<SupplyPipe>();
    // The position is taken before the removal, so it refers to the sibling order that still
    // contains this pipe.
    int index = list.IndexOf(this);
    SupplyPipes._Instance.Data.RemovePipe(this);
    this.RemoveBufferedDrawing();
    // When the pipe is not first, its predecessor is selected: that pipe's last installation part
    // if it has any, otherwise the pipe itself. For example, deleting P3 from [P1, P2, P3] gives
    // index 2 and selects from P2.
    if (index != 0)
    {
      SupplyPipe supplyPipe = list[index - 1];
      if (supplyPipe.DictOfInstallationParts.Count > 0)
        nextSelectedObject = (ISupplyObject) supplyPipe.DictOfInstallationParts.Values.LastOrDefault<InstallationPart>();
      else
        nextSelectedObject = (ISupplyObject) supplyPipe;
    }
    else if (supplyGroupData == null)
    {
      // The first pipe in an ungrouped list falls back to the first remaining ungrouped pipe, then
      // to the first group, then to null.
      nextSelectedObject = SupplyPipes._Instance.HasPipes() ? (ISupplyObject) SupplyPipes._Instance.DictOfPipes.Values.Where<SupplyPipe>((Func<SupplyPipe, bool>) (p => p._groupName.Equals(string.Empty))).FirstOrDefault<SupplyPipe>() : (ISupplyObject) null;
      if (nextSelectedObject == null)
        nextSelectedObject = SupplyPipes._Instance.DictOfGroups.Count > 0 ? (ISupplyObject) SupplyPipes._Instance.DictOfGroups.Values.FirstOrDefault<SupplyGroupData>() : (ISupplyObject) null;
    }
    else
    {
      // The first pipe of a group falls back to the group's first remaining link. If that link
      // does not resolve to a pipe, the result is null.
      if (supplyGroupData.HasPipes())
      {
        SupplyPipeLink supplyPipeLink = supplyGroupData.PipeLinks.Values.FirstOrDefault<SupplyPipeLink>();
        SupplyPipe supplyPipe = supplyPipeLink != null ? supplyPipeLink.GetPipe() : (SupplyPipe) null;
        nextSelectedObject = (ISupplyObject) supplyPipe;
        return;
      }
      nextSelectedObject = (ISupplyObject) supplyGroupData;
    }
  }

  public void RefreshVisibility(bool parentVisibility)
  {
    // A pipe is shown only when both it and its parent are visible. The combined flag is passed
    // down to each installation part.
    bool isVisible = this.IsActive & parentVisibility;
    this.GetDrawDataBuffer().SetVisibility(isVisible);
    this.textBlock.GetDrawDataBuffer().SetVisibility(isVisible);
    this.calcStations.GetDrawDataBuffer().SetVisibility(isVisible);
    this._dictOfInstallationParts.Values.ForEach<InstallationPart>((Action<InstallationPart>) (part => part.RefreshVisibility(isVisible)));
  }

  public string GetObjectNodeName() => this.ToString();

  public GeoPoint GetPosflagPoint()
  {
    GeoPoint vertex = new GeoPoint();
    // Returns the curve vertex closest to a newly constructed `GeoPoint`.
    this.CreateCurve().GetClosestVertexUniversal((InterfacePointBase) new GeoPoint(), ref vertex);
    return vertex;
  }

  public string GetPlotFrameName() => this.plotFrameName;

  public void SetPlotFrameName(string name) => this.plotFrameName = name;

  public string GetName() => this.SupplyName;

  public double GetLength() => this.CalculateLength2D();

  public bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
  {
    // The pipe is added only when the check passes for its whole vertex array. The method returns
    // true either way.
    if (filter.CheckInsideComplete((InterfacePointBase[]) this.VertexList.ToArray()))
      filter.addObject((object) this);
    return true;
  }

  public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
  {
    // An empty list returns early, so nothing is recalculated. Otherwise each tool writes into
    // this pipe, and `CalculateData` runs once after all of them.
    if (transferTools.Count == 0)
      return;
    transferTools.ForEach((Action<IGlobelDataTransferable>) (t => t.SetChangedObjectDataTo((IGlobalChangeable) this)));
    this.CalculateData(false);
  }

  public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
  {
    // Only the text block is offered as a sub-object, and only when text is allowed.
    return allowText ? new List<IGlobalChangeable>()
    {
      (IGlobalChangeable) this.textBlock
    } : new List<IGlobalChangeable>();
  }

  public void calcQuantitysOfLayers(
    ref List<Datenart11> mengenListe,
    calculationRange cR,
    bool isCut)
  {
    // Without a pit there is nothing to measure. The results go to `cR.mengenListe`, not to the
    // ref parameter.
    if (cR.pit == null)
      return;
    List<GARVOTOR_TEILFLAECHE> garvotorTeilflaecheList = null;
    // Cutting uses the pit's excavation top partial areas, and filling uses its installation top
    // areas.
    if (isCut)
      garvotorTeilflaecheList = cR.pit._TeilflaechenAushubOben;
    else
      garvotorTeilflaecheList = cR.pit._TeilflaechenEinbauOben;
    // previousIsAdditive and previousResult carry state from one quantity to the next across all layers: after an
    // additive quantity, the next one uses the previous result instead of the range length as its
    // formula value.
    bool previousIsAdditive = false;
    double previousResult = 0.0;
    da11SupplyPit da11SupplyPit1 = null;
    foreach (GARVOTOR_TEILFLAECHE garvotorTeilflaeche in garvotorTeilflaecheList)
    {
      string fehler;
      // When an area fails to compute, its error text is logged and its quantities are skipped.
      // The additive state from earlier areas is kept.
      if (garvotorTeilflaeche.calcDA11(out fehler, isCut))
      {
        foreach (da11SupplyPit mengen in garvotorTeilflaeche._MengenDef)
        {
          // Example: the range length is 12.5. If the previous quantity was additive with a result
          // of 3.2, the formula value is 3.2 instead of 12.5.
          double formulaValue = cR.length;
          if (previousIsAdditive)
            formulaValue = previousResult;
          mengen.AddFormulaValues(new List<double>()
          {
            formulaValue
          });
          mengen.startStation = cR.startStat.DisplayStationValue;
          mengen.endStation = cR.endStat.DisplayStationValue;
          // Quantities that follow an additive one get no new comment text. The others get the
          // range text plus the pit depth.
          if (!previousIsAdditive)
          {
            string str = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5604);
            if (cR.pit != null)
              str = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5561) + cR.pit._Tiefe.ToString();
            mengen.commentText = cR.ToString() + str;
          }
          // A copy goes to the range list and, unless it is a sequel quantity, to the global
          // quantity collection. The original object, not the copy, goes to the multi-pit buffer.
          da11SupplyPit1 = mengen.createCopy() as da11SupplyPit;
          cR.mengenListe.Add(da11SupplyPit1);
          if (!mengen.isSequelQuantity)
            SupplyPipes._Instance.mengenCollection.AddQuantityObject(da11SupplyPit1, false);
          if (cR.pType == pitType.multi)
            cR.myMultiPitRange.quatityBuffer.mengenliste.Add(mengen);
          // Read after the current quantity is processed, so these values only affect the next
          // quantity.
          previousIsAdditive = mengen.flag == Datenart11.Kennzeichen.additiv;
          previousResult = mengen.result;
        }
      }
      else
        GARVOTOR_errorList._Instance.addError(fehler);
    }
  }

  public void AddNewIntallationPart(string name, string typID)
  {
    this.AddInstallationPart(new InstallationPart(name, this, typID));
  }

  public void AddInstallationPart(InstallationPart newPart)
  {
    // The part takes over the pipe's cost carrier ID and location ID. `Dictionary.Add` throws if a
    // part with the same `_ID` is already present.
    newPart.KostentraegerID = this.KostentraegerID;
    newPart.OrtID = this.OrtID;
    this._dictOfInstallationParts.Add(newPart._ID, newPart);
  }

  public void RemoveInstallationPart(InstallationPart newPart)
  {
    // Removing a part whose ID is absent changes nothing.
    this._dictOfInstallationParts.Remove(newPart._ID);
  }

  public void RemoveBufferedDrawing()
  {
    this.GetDrawDataBuffer().Remove();
    this.textBlock.GetDrawDataBuffer().Remove();
    foreach (InstallationPart installationPart in this._dictOfInstallationParts.Values)
      installationPart.GetDrawDataBuffer().Remove();
    this.calcStations.GetDrawDataBuffer().Remove();
  }

  public InstallationPart getInstallationPartByIndex(int i)
  {
    // The index follows the dictionary's key enumeration order. `ElementAt` throws when `i` is
    // outside 0..Count-1.
    Guid key = this._dictOfInstallationParts.Keys.ElementAt<Guid>(i);
    return this._dictOfInstallationParts.ContainsKey(key) ? this._dictOfInstallationParts[key] : (InstallationPart) null;
  }

  public string GetNextInstallationPartName()
  {
    // Each part proposes its numeric name plus 1, and a non-numeric name proposes 1. The result is
    // the largest proposal. For example, the names "1", "3" and "A" give 2, 4 and 1, so the result
    // is "4". With no parts the result is "1".
    return this._dictOfInstallationParts.Count > 0 ? this._dictOfInstallationParts.Values.Select<InstallationPart, int>((Func<InstallationPart, int>) (p =>
    {
      int result;
      return !int.TryParse(p.SupplyName, out result) ? 1 : result + 1;
    })).Max().ToString() : 1.ToString();
  }

  public override void InitializeAxis()
  {
    // Builds a fresh axis definition from the pipe's line data, replacing any earlier one.
    this.axisdef = new dalnoRix.EQPAxisTool.EQPTAxisDef();
    this.AddLineDataToAxis(this.axisdef);
  }

  public override GeoPoint3D GetAxisPointAtStation(CommonDataBaseStation station)
  {
    if (this.axisdef == null)
      this.InitializeAxis();
    GeoPoint point = new GeoPoint();
    GeoLine line = new GeoLine();
    this.axisdef.CreateLineAtStation(station.StationValue, 1.0, 1.0, ref line, ref point);
    // X and Y come from the axis point at the station, and Z is the top elevation there.
    double topElevation = this.GetBottomElvatioAtStation(station, elevationType.topElev);
    return new GeoPoint3D(point.X, point.Y, topElevation);
  }

  public GeoLine getLineAtPipeStation(double station, double rohrRadius)
  {
    if (this.axisdef == null)
      this.InitializeAxis();
    GeoPoint center = new GeoPoint();
    GeoLine surfaceLine = new GeoLine();
    // The radius is passed as both width arguments, so the returned line is the cross line at that
    // station.
    this.axisdef.CreateLineAtStation(station, rohrRadius, rohrRadius, ref surfaceLine, ref center);
    return surfaceLine;
  }

  public override bool GetStationOnAxis(double x, double y, out CommonDataBaseStation stationOnAxis)
  {
    GeoPoint geoPoint = new GeoPoint(x, y);
    // The axis is rebuilt on every call here, not only when it is missing.
    this.InitializeAxis();
    double station;
    GeoTool.SideDef sideOfLine;
    if (this.axisdef.GetStationByPoint((InterfacePointBase) geoPoint, out station, out sideOfLine))
    {
      stationOnAxis = (CommonDataBaseStation) new SupplyPipe.Station(this, station);
      return true;
    }
    stationOnAxis = (CommonDataBaseStation) null;
    return false;
  }

  public void getStationAndDistance(
    GeoPoint pointSomewhere,
    out SupplyPipe.Station stat,
    out double dist)
  {
    GeoPoint3D point = new GeoPoint3D();
    double station = 0.0;
    stat = (SupplyPipe.Station) null;
    dist = 0.0;
    this.InitializeAxis();
    GeoTool.SideDef sideOfLine;
    if (!this.axisdef.GetStationByPoint((InterfacePointBase) pointSomewhere, out station, out sideOfLine))
      return;
    stat = new SupplyPipe.Station(this, station);
    this.axisdef.GetPoint3D(station, 0.0, 0.0, ref point);
    // The distance is measured to the axis point at zero offset and is made negative on the right
    // side. For example, a point 2.0 to the right yields -2.0.
    dist = GeoTool.Get().PointDistance((InterfacePointBase) pointSomewhere, (InterfacePointBase) point);
    if (sideOfLine != GeoTool.SideDef.SideRight)
      return;
    dist *= -1.0;
  }

  public override void GetMaxStations(
    out CommonDataBaseStation startStation,
    out CommonDataBaseStation endStation)
  {
    if (this.axisdef == null)
      this.InitializeAxis();
    // The range spans the first and last stations of the axis definition.
    startStation = (CommonDataBaseStation) new SupplyPipe.Station(this, this.axisdef.GetFirstStation().StationValue);
    endStation = (CommonDataBaseStation) new SupplyPipe.Station(this, this.axisdef.GetLastStation().StationValue);
  }

  public GeoPoint3D getPointOnAxis(double x, double y)
  {
    GeoPoint3D output = new GeoPoint3D();
    CommonDataBaseStation stationOnAxis;
    // A point that cannot be projected onto the axis yields a default-constructed `GeoPoint3D`.
    if (this.GetStationOnAxis(x, y, out stationOnAxis))
      this.axisdef.GetPoint3D(stationOnAxis.StationValue, 0.0, 0.0, ref output);
    return output;
  }

  public IEnumerable<IAxisStation> GetSpecialStations(bool getGraphicStations = false)
  {
    // Calc stations come first (only graphic ones when requested), then the kink stations, then
    // the pavement stations.
    return ((IEnumerable<IAxisStation>) this.calcStations.Where<SupplyPipe.Station>((Func<SupplyPipe.Station, bool>) (sta => !getGraphicStations || sta.isGraphicStation))).Concat<IAxisStation>((IEnumerable<IAxisStation>) this.GetKinkStations()).Concat<IAxisStation>((IEnumerable<IAxisStation>) this.GetAllPavementStations());
  }

  /// <summary>
  /// The stations of the pipe's kinks (vertices), in vertex order.
  /// </summary>
  public IEnumerable<IAxisStation> GetKinkStations()
  {
    // Every vertex must be a `pipeKink`, otherwise `Cast` throws when the sequence is enumerated.
    return this.VertexList.Cast<pipeKink>().Select(v => (IAxisStation) v._Station);
  }

  /// <summary>
  /// Start (or end) stations of the excavated (or refilled) pavements of the pipe.
  /// </summary>
  public IEnumerable<IAxisStation> GetPavementStations(bool isFill, bool isStart)
  {
    // `OfType` drops pavements whose requested start or end station is null.
    return (isFill ? this.einbauOberbau : this.aushubOberbau).Select(p => isStart ? p.GetStartStation() : p.GetEndStation()).OfType<IAxisStation>();
  }

  public IEnumerable<IAxisStation> GetAllPavementStations()
  {
    // The order is excavation starts, fill starts, excavation ends, then fill ends.
    return this.GetPavementStations(false, true).Concat<IAxisStation>(this.GetPavementStations(true, true)).Concat<IAxisStation>(this.GetPavementStations(false, false)).Concat<IAxisStation>(this.GetPavementStations(true, false));
  }

  public (double, double) GetStationRange()
  {
    CommonDataBaseStation startStation;
    CommonDataBaseStation endStation;
    this.GetMaxStations(out startStation, out endStation);
    return (startStation.StationValue, endStation.StationValue);
  }

  public IAxisStation GetStationObjectInsideRange(
    double stationValue,
    IAxisStation.StationOrigins stationOrigin,
    double startStation,
    double endStation)
  {
    return this.GetStationObjectInsideRange((IAxisStation) new SupplyPipe.Station(this, stationValue, stationOrigin), startStation, endStation);
  }

  public IAxisStation GetStationObjectInsideRange(
    IAxisStation station,
    double startStation,
    double endStation)
  {
    // The range is inclusive at both ends. A station inside it is copied with its origin and
    // origin description.
    if (station.StationValue >= startStation && station.StationValue <= endStation)
      return (IAxisStation) new SupplyPipe.Station(this, station.StationValue, station.Origin)
      {
        OriginText = station.OriginDescription
      };
    SupplyPipe.Station tolerance = this.GetStationWithTolerance(station.StationValue, startStation, endStation);
    if (tolerance == null)
      return (IAxisStation) null;
    tolerance.Origin = station.Origin;
    tolerance.OriginText = station.OriginDescription;
    return (IAxisStation) tolerance;
  }

  private SupplyPipe.Station GetStationWithTolerance(
    double stationValue,
    double firstAxisStation,
    double lastAxisStation)
  {
    // Values up to 0.001 outside the range are snapped to the nearest end. With a range of 0 to
    // 50, 50.0005 becomes 50 and -0.0005 becomes 0, while 50.002 gives null.
    if (stationValue >= lastAxisStation && stationValue <= lastAxisStation + 0.001)
      return new SupplyPipe.Station(this, lastAxisStation);
    return stationValue >= firstAxisStation - 0.001 && stationValue < firstAxisStation ? new SupplyPipe.Station(this, firstAxisStation) : (SupplyPipe.Station) null;
  }

  public IStation SelectStation()
  {
    // Delegates the interactive pick to the shared pipe collection, passing this pipe and a prompt
    // text.
    return SupplyPipes._Instance.SelectStation(this, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7095));
  }
}
