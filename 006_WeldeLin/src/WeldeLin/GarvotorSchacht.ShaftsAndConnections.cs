/*
 * Works out a manhole's size, depth, connection layout and print placement from its shape, its
 * connected pipes and its shafts. Round manholes take their sizes from basisDurchmesser. Polygonal
 * ones are measured by crossing polyShape along and across the first connected pipe. Depth, outlet
 * choice and quantity placement all use TryGetDeepestPipe, and the connection lists rotate every
 * point about schachtmitte by one offset angle. quantityCalculatedAtPipe is state shared by the
 * print checks: the first non-null sewer section passed to IsQuantityCalculatioGenerally claims
 * the manhole, and later calls compare against it, so the order of calls changes the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;
using RalleVia;
using zendaZa;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using sytaTec;
using dalbetia;
using selneVo;
using fennoNor;
using Newtonsoft.Json;
using GeometrieManager;

namespace WeldeLin
{
  public partial class GarvotorSchacht : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorSchacht>, IGlobalChangeable, IRegenerateLocalGraphic, ICalleViaImportUpdatable
  {
    /// <summary>
    /// Round manholes report basisDurchmesser, polygonal ones the fixed value 1.0, and every other
    /// type 0.0.
    /// </summary>
    public double getAufbauDiameter()
    {
      switch (this.manholeType)
      {
        case GarvotorSchacht.schachtTypeList.rund:
          return this.basisDurchmesser;
        case GarvotorSchacht.schachtTypeList.polygonal:
          return 1.0;
        default:
          return 0.0;
      }
    }

    /// <summary>
    /// Round manholes use the diameter for both length and width. Polygonal ones measure polyShape
    /// along the first pipe's direction through getVirtualLength.
    /// </summary>
    public double getISYBAULength()
    {
      switch (this.manholeType)
      {
        case GarvotorSchacht.schachtTypeList.rund:
          return this.basisDurchmesser;
        case GarvotorSchacht.schachtTypeList.polygonal:
          return this.getVirtualLength();
        default:
          return 0.0;
      }
    }

    public double getISYBAUWidth()
    {
      switch (this.manholeType)
      {
        case GarvotorSchacht.schachtTypeList.rund:
          return this.basisDurchmesser;
        case GarvotorSchacht.schachtTypeList.polygonal:
          return this.getVirtualWidth();
        default:
          return 0.0;
      }
    }

    /// <summary>
    /// Round manholes use 0.9 while the standard shaft has no parts and the base part height once
    /// it has some. Polygonal ones use buildingTop above the centre, e.g. 101.5 - 99.0 = 2.5.
    /// </summary>
    public double getISYBAUHeight()
    {
      switch (this.manholeType)
      {
        case GarvotorSchacht.schachtTypeList.rund:
          return this.standardShaft.Parts.Count <= 0 ? 0.9 : this.getUnterteilhoehe();
        case GarvotorSchacht.schachtTypeList.polygonal:
          return this.buildingTop - ((GeoPoint) this.schachtmitte).Z;
        default:
          return 0.0;
      }
    }

    /// <summary>
    /// Builds a 20-long line through the centre: one end is 10 ahead along the first pipe's gon
    /// direction, the other at direction + 200 gon, which is the opposite side. Only polygon edges
    /// within 10 of the centre can be crossed. With no pipes the result is 1.0.
    /// </summary>
    private double getVirtualLength()
    {
      if (this.connectedPipeList.Count < 1)
        return 1.0;
      double directionAngleGon = GeodeticTools.GetDirectionAngleGon(this.connectedPipeList[0].HaltungsWinkelS1_S2);
      GeoPoint point1 = GeodeticTools.GetNewPointByDirectionAndAngle((InterfacePointBase) this.schachtmitte, 10.0, directionAngleGon);
      GeoPoint point2 = GeodeticTools.GetNewPointByDirectionAndAngle((InterfacePointBase) this.schachtmitte, 10.0, GeodeticTools.AddToDirectionAngle(directionAngleGon, 200.0));
      GeoLine l = new GeoLine((InterfacePointBase) point1, (InterfacePointBase) point2);
      return this.getVirtualMessure(l);
    }

    /// <summary>
    /// Needs a polygon of at least three points and at least two crossings; otherwise it returns
    /// 1.0. The result is the 2D distance between the first crossing and CPL[1]. For example, a
    /// centred 2.0 x 1.5 rectangle crossed along its long axis gives points at ±1.0, so 2.0.
    /// </summary>
    private double getVirtualMessure(GeoLine l)
    {
      if (this.polyShape == null || this.polyShape.PL.Count < 3)
        return 1.0;
      GeoToolIntersection geoToolIntersection = new GeoToolIntersection();
      geoToolIntersection.SetData((GeoCurve) l, (GeoCurve) this.polyShape.Create2DPolyline());
      if (geoToolIntersection.Perform() && geoToolIntersection.CPL.Count > 1)
      {
        GeoToolIntersectionPoint first = geoToolIntersection.GetFirst();
        GeoToolIntersectionPoint cpl = geoToolIntersection.CPL[1];
        return GeoTool.Get().CoordDistance2D(((GeoPoint) first).X, ((GeoPoint) first).Y, ((GeoPoint) cpl).X, ((GeoPoint) cpl).Y);
      }
      return 1.0;
    }

    /// <summary>
    /// Same measurement as getVirtualLength, but along +100 and +300 gon, so the line runs at right
    /// angles to the first pipe.
    /// </summary>
    private double getVirtualWidth()
    {
      if (this.connectedPipeList.Count < 1)
        return 1.0;
      double directionAngleGon = GeodeticTools.GetDirectionAngleGon(this.connectedPipeList[0].HaltungsWinkelS1_S2);
      GeoPoint point1 = GeodeticTools.GetNewPointByDirectionAndAngle((InterfacePointBase) this.schachtmitte, 10.0, GeodeticTools.AddToDirectionAngle(directionAngleGon, 100.0));
      GeoPoint point2 = GeodeticTools.GetNewPointByDirectionAndAngle((InterfacePointBase) this.schachtmitte, 10.0, GeodeticTools.AddToDirectionAngle(directionAngleGon, 300.0));
      GeoLine l = new GeoLine((InterfacePointBase) point1, (InterfacePointBase) point2);
      return this.getVirtualMessure(l);
    }

    /// <summary>
    /// Builds a terrain model named after this manhole from three sets of polylines: the pit
    /// outline, a copy offset outward by 0.01 and raised to upperZ, and one polyline per vertex
    /// joining the two.
    /// </summary>
    public isl_interface_dgmHorizon getManholeAddPit(double upperZ, double angle)
    {
      List<GeoObjectPolyline3D> geoObjectPolyline3DList = new List<GeoObjectPolyline3D>();
      // Recomputes pitShape for the given angle; the lines below read that field.
      this.calcPitShape(angle, 0.0, pitShapeTye.bottom, 0.0);
      GeoObjectPolyline3D parallelOutSide = this.pitShape.CreateParallelOutSide(0.01);
      parallelOutSide.setHorizontalZ(upperZ);
      geoObjectPolyline3DList.Add(parallelOutSide);
      geoObjectPolyline3DList.Add(this.pitShape);
      // The joining polylines pair vertices by index, so the offset copy must have as many points
      // as pitShape.
      for (int index = 0; index < this.pitShape.PL.Count; ++index)
      {
        GeoObjectPolyline3D polyline = new GeoObjectPolyline3D(this.pitShape.PL[index], parallelOutSide.PL[index]);
        geoObjectPolyline3DList.Add(polyline);
      }
      return InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D(((object) this).ToString(), geoObjectPolyline3DList, false, true);
    }

    /// <summary>
    /// Polygonal manholes and manholes with a panel get a lower diameter of 1.0; all others copy
    /// basisDurchmesser.
    /// </summary>
    public void CheckShaftDiameter()
    {
      if (this.manholeType == GarvotorSchacht.schachtTypeList.polygonal)
        this.standardShaft.LowerDiameter = 1.0;
      else if (this.hasPanel)
        this.standardShaft.LowerDiameter = 1.0;
      else
        this.standardShaft.LowerDiameter = this.basisDurchmesser;
    }

    /// <summary>
    /// Returns the standard shaft's depth whether or not it was measured to an outflow pipe.
    /// </summary>
    public double GetDeepestInnerHeightOfStandrardShaft()
    {
      double totalDepth;
      DepthType depthType;
      this.TryGetTotalDepth_Cover2OutflowOfChannelMeter(this.standardShaft, out totalDepth, out depthType);
      return totalDepth;
    }

    /// <summary>
    /// Measures the depth from the cover to the lower of the deepest pipe's elevation and the
    /// manhole centre, rounded to 3 decimals. For example, cover 102.0, pipe 99.30 and centre 99.25
    /// give max(2.70, 2.75) = 2.75. It returns true only when a deepest pipe exists, but totalDepth
    /// is set either way.
    /// </summary>
    public bool TryGetTotalDepth_Cover2OutflowOfChannelMeter(
      EntryShaft shaft,
      out double totalDepth,
      out DepthType depthType)
    {
      double deepestInnerBaseElevation = this.GetDeepestInnerBaseElevation(out depthType);
      totalDepth = Math.Round(Math.Max(shaft.CenterCover.Z - deepestInnerBaseElevation, shaft.CenterCover.Z - this.Schachtmitte.Z), 3);
      return depthType == DepthType.OutFlow;
    }

    /// <summary>
    /// Without a deepest pipe, the centre elevation is returned and depthType becomes Center.
    /// </summary>
    public double GetDeepestInnerBaseElevation(out DepthType depthType)
    {
      depthType = DepthType.OutFlow;
      GarvotorHaltung haltung;
      int orderedById;
      int elevationSystemType;
      if (!this.TryGetDeepestPipe(out haltung, out orderedById, out elevationSystemType))
      {
        depthType = DepthType.Center;
        return this.schachtmitte.Z;
      }
      // The deepest pipe's elevation at this manhole is used: its end when it ends here, else its start.
      return haltung.Manhole2.Equals((object) this) ? haltung.Haltungsende.Z : ((GeoPoint) haltung.Haltungsanfang).Z;
    }

    /// <summary>
    /// Remaps the OZ of every OZ link, and of every extra position when MepContainer exists,
    /// through the same old-to-new table.
    /// </summary>
    public void UpdateLOrdinalNumbers(
      IReadOnlyDictionary<string, PositionStufe> oldToNew)
    {
      foreach (garvotorOzLink oz in this.OzList)
        oz.OZ = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, oz.OZ);
      if (this.MepContainer == null)
        return;
      foreach (manholeExtraPosition extraPosition in this.MepContainer.posList)
        extraPosition.OZ = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, extraPosition.OZ);
    }

    /// <summary>
    /// Prefers the deepest pipe, with atOutlet true. Otherwise it falls back to the first connected
    /// pipe with atOutlet false, or returns null when no pipes are connected.
    /// </summary>
    public GarvotorHaltung GetBestFittingSewerSection(out bool atOutlet)
    {
      atOutlet = true;
      GarvotorHaltung haltung;
      int orderedById;
      int elevationSystemType;
      bool deepestPipe = this.TryGetDeepestPipe(out haltung, out orderedById, out elevationSystemType);
      if (haltung != null)
        return haltung;
      atOutlet = false;
      return this.ConnectedPipeList.Count > 0 ? this.ConnectedPipeList[0] : (GarvotorHaltung) null;
    }

    /// <summary>
    /// isFill selects SchachtGrubenTiefeFuell; otherwise the pit depth SchachtGrubentiefe is
    /// returned.
    /// </summary>
    public double GetRelevantDepth(bool isFill)
    {
      return !isFill ? this.SchachtGrubentiefe : this.SchachtGrubenTiefeFuell;
    }

    /// <summary>
    /// Copies the centre's X/Y into the standard shaft. A diameter of zero or less leaves the
    /// existing LowerDiameter in place.
    /// </summary>
    public void SetShaftByOldData()
    {
      this.standardShaft.CenterShaft.setCoord(this.schachtmitte.X, ((GeoPoint) this.schachtmitte).Y);
      if (this.basisDurchmesser <= 0.0)
        return;
      this.standardShaft.LowerDiameter = this.basisDurchmesser;
    }

    /// <summary>
    /// Returns null when polyShape has fewer than two points. Otherwise it returns the 2D outline
    /// offset by wallThickness and then closed.
    /// </summary>
    public GeoObjectPolyline GetOuterSurface(double wallThickness)
    {
      GeoObjectPolyline outerSurface = null;
      if (this.polyShape.PL.Count > 1)
      {
        outerSurface = this.polyShape.Create2DPolyline().CreateParallel(wallThickness);
        outerSurface.CloseByLength();
      }
      return outerSurface;
    }

    /// <summary>
    /// Without resetShafts, only the type changes.
    /// </summary>
    public void SetManholeType(GarvotorSchacht.schachtTypeList newManholeType, bool resetShafts = false)
    {
      this.manholeType = newManholeType;
      if (resetShafts)
      {
        // Polygonal manholes keep their entry shafts and polygon. Other types drop them and reset
        // the diameter: 1.0, or 0.0 for fiktiv.
        if (this.manholeType != GarvotorSchacht.schachtTypeList.polygonal)
        {
          this.entryShafts.Clear();
          this.basisDurchmesser = 1.0;
          this.polyShape = (GeoObjectPolyline3D) null;
          if (this.manholeType == GarvotorSchacht.schachtTypeList.fiktiv)
            this.basisDurchmesser = 0.0;
        }
        // Repositions the cover around the centre at angle π and distance DistCoverCenter. The
        // standard shaft's parts are then cleared, so they have to be rebuilt for the new type.
        this.standardShaft.MoveCover((GeoPoint) this.Schachtmitte, Math.PI, this.DistCoverCenter);
        this.SetShaftManholeDist();
        this.standardShaft.Parts.Clear();
        this.standardShaft.Parts3D.Clear();
      }
    }

    /// <summary>
    /// Checks the standard shaft first and then the entry shafts in list order, returning the first
    /// shaft whose Id matches.
    /// </summary>
    public bool TryGetShaftByID(Guid id, out EntryShaft shaft)
    {
      if (this.standardShaft.Id.Equals(id))
      {
        shaft = this.standardShaft;
        return true;
      }
      foreach (EntryShaft entryShaft in this.entryShafts)
      {
        if (entryShaft.Id.Equals(id))
        {
          shaft = entryShaft;
          return true;
        }
      }
      shaft = (EntryShaft) null;
      return false;
    }

    /// <summary>
    /// Searches only the entry shafts, never the standard shaft, using an exact string comparison.
    /// It returns the first match or null.
    /// </summary>
    public EntryShaft GetShaftByDescription(string index)
    {
      foreach (EntryShaft entryShaft in this.entryShafts)
      {
        if (entryShaft.Description.Equals(index))
          return entryShaft;
      }
      return (EntryShaft) null;
    }

    public void AddEntryShaft(EntryShaft shaft) => this.entryShafts.Add(shaft);

    public void AddEntryShaft(
      Guid parentID,
      Guid ownID,
      string description,
      double upperDiameter,
      double lowerDiameter,
      GeoPoint3D centerCover,
      GeoPoint centerShaft)
    {
      this.entryShafts.Add(new EntryShaft(parentID, ownID, description, upperDiameter, lowerDiameter, centerCover, centerShaft));
      // Parts are built only once the new shaft has both a cover centre and a shaft centre. They
      // use the colour for this manhole type.
      if ((object) this.entryShafts.Last<EntryShaft>().CenterCover == null || (object) this.entryShafts.Last<EntryShaft>().CenterShaft == null)
        return;
      this.RefreshPartsOfEntryShaft(this.entryShafts.Last<EntryShaft>(), this.GetManholeColorByType());
    }

    public void RemoveEntryShaft(EntryShaft entryToDelete) => this.entryShafts.Remove(entryToDelete);

    /// <summary>
    /// A null list leaves the shafts unchanged. Otherwise the existing list object keeps its
    /// identity and its contents are replaced by the given shafts.
    /// </summary>
    public void RefrehsShafts(List<EntryShaft> shafts)
    {
      if (shafts == null)
        return;
      this.entryShafts.Clear();
      this.entryShafts.AddRange((IEnumerable<EntryShaft>) shafts);
    }

    /// <summary>
    /// Produces read-only display properties in a fixed order.
    /// </summary>
    public override List<PropertyBase> GetGarvotorPropertyList()
    {
      List<PropertyBase> garvotorPropertyList = new List<PropertyBase>()
      {
        (PropertyBase) new PropertyString(LanguageTool.GetWord("SCHACHTNUMMER"), this.nummer, "", true, true, default(PropertySources))
      };
      // Every type except polygonal, fiktiv included, is labelled ROUND.
      string str = LanguageTool.GetWord("ROUND");
      if (this.manholeType == GarvotorSchacht.schachtTypeList.polygonal)
        str = LanguageTool.GetWord("POLYGONAL");
      garvotorPropertyList.Add((PropertyBase) new PropertyString(LanguageTool.GetWord("SCHACHTTYP"), str, "", true, true, default(PropertySources)));
      garvotorPropertyList.Add((PropertyBase) new PropertyDouble(LanguageTool.GetWord("SM"), this.standardShaft.CenterCover.Z, "", true, true, default(PropertySources)));
      garvotorPropertyList.Add((PropertyBase) new PropertyDouble(LanguageTool.GetWord("SMT"), this.schachtmitte.Z, "", true, true, default(PropertySources)));
      garvotorPropertyList.Add((PropertyBase) new PropertyDouble(LanguageTool.GetWord("SCHACHTTIEFESTRING"), this.Schachttiefe, "", true, true, default(PropertySources)));
      // The diameter is shown multiplied by 1000, so 1.0 is displayed as 1000.
      garvotorPropertyList.Add((PropertyBase) new PropertyDoubleWithUnit(LanguageTool.GetWord("SCHACHTFREIER"), this.basisDurchmesser * 1000.0, LanguageTool.GetWord("UNITMETER"), "", true, true, default(PropertySources)));
      garvotorPropertyList.Add((PropertyBase) new PropertyString(LanguageTool.GetWord("SCHACHTENTWART"), this.entwaesserungsType.ToString(), "", true, true, default(PropertySources)));
      garvotorPropertyList.Add((PropertyBase) new PropertyString(LanguageTool.GetWord("SCHACHTSTATUS"), clsCPITools.GetStatus((weldelinObjekt) this), "", true, true, default(PropertySources)));
      return garvotorPropertyList;
    }

    /// <summary>
    /// Uses the reversed end angle when the pipe ends at this manhole, and the start angle
    /// otherwise. isEndOfPipe is only ever set to true here, so the caller must initialise it.
    /// </summary>
    public double GetPipeAngleAbsolut(GarvotorHaltung deepest, ref bool isEndOfPipe)
    {
      double angleAbsolut;
      if (deepest.Manhole2.Equals((object) this))
      {
        angleAbsolut = deepest.GetManholePitAngleEndReversed();
        isEndOfPipe = true;
      }
      else
        angleAbsolut = deepest.getManholePitAngleStart();
      return angleAbsolut;
    }

    /// <summary>
    /// Takes the pipe's end point at this manhole, stores its Z relative to the centre, and turns
    /// the point about the centre by offSetAngle.
    /// </summary>
    public GeoPoint3D GetConnectingPoint(GarvotorHaltung currentPipe, double offSetAngle)
    {
      GeoPoint3D connectingPoint = new GeoPoint3D();
      if (currentPipe.Manhole2.Equals((object) this))
      {
        connectingPoint.X = ((GeoPoint) currentPipe.Haltungsende).X;
        connectingPoint.Y = ((GeoPoint) currentPipe.Haltungsende).Y;
        connectingPoint.Z = this.GetRelativConnectionZ(((GeoPoint) currentPipe.Haltungsende).Z);
      }
      else
      {
        connectingPoint.X = ((GeoPoint) currentPipe.Haltungsanfang).X;
        connectingPoint.Y = ((GeoPoint) currentPipe.Haltungsanfang).Y;
        connectingPoint.Z = this.GetRelativConnectionZ(((GeoPoint) currentPipe.Haltungsanfang).Z);
      }
      this.RotatePoint((InterfacePointBase) connectingPoint, offSetAngle);
      return connectingPoint;
    }

    /// <summary>
    /// Keeps the point's 2D distance to the centre and adds offSetAngle to its direction, trimmed
    /// into the radian range. Z is not changed. For example, a point 1.2 from the centre at
    /// direction 0.5 with offset 0.3 ends up 1.2 away at direction 0.8.
    /// </summary>
    public void RotatePoint(InterfacePointBase pointToRotate, double offSetAngle)
    {
      double azimut = GeoTool.Get().PointDirection((InterfacePointBase) this.schachtmitte, pointToRotate);
      double Length = this.schachtmitte.Distance2DTo(pointToRotate);
      GeoPoint P = new GeoPoint();
      GeoTool.Get().CalculatePointVector((InterfacePointBase) this.schachtmitte, Length, GeoTool.TrimAngleRad(azimut + offSetAngle), ref P);
      pointToRotate.SetCoord2D((InterfacePointBase) P);
    }

    /// <summary>
    /// Builds one record per connected pipe, followed directly by the records for that pipe's house
    /// connectors. All points are rotated by offsetAngle.
    /// </summary>
    public List<GarvotorSewerPipeConnection> GetAllPipeConnections(
      double baseAngle,
      double offsetAngle,
      ref bool isEndOfPipe)
    {
      List<GarvotorSewerPipeConnection> allPipeConnections = new List<GarvotorSewerPipeConnection>();
      foreach (GarvotorHaltung connectedPipe in this.connectedPipeList)
      {
        double manholePitAngle = this.GetPipeAngleAbsolut(connectedPipe, ref isEndOfPipe);
        bool isInBase = connectedPipe.IsSewerInBasePart((GarvotorSchacht) this);
        bool isOutlet = false;
        // For a Kombi manhole, every pipe whose other manhole lies lower counts as an outlet, so
        // there can be several. Other manholes mark only the deepest pipe.
        if (this.entwaesserungsType == entwTypeList.Kombi)
        {
          if (connectedPipe.GetOtherManhole((GarvotorSchacht) this).Schachtmitte.Z < ((GeoPoint) this.Schachtmitte).Z)
            isOutlet = true;
        }
        else
        {
          GarvotorHaltung haltung;
          int orientation;
          int elevationSystemType;
          if (this.TryGetDeepestPipe(out haltung, out orientation, out elevationSystemType) && connectedPipe.Equals((object) haltung))
            isOutlet = true;
        }
        // isEndOfPipe is set for each pipe from whether that pipe ends at this manhole, and after
        // the call the ref holds the result for the last pipe.
        isEndOfPipe = connectedPipe.Manhole2.Equals((object) this);
        // The pipe angle relative to baseAngle is scaled by 10/9. Connector records keep the
        // unscaled difference.
        GarvotorSewerPipeConnection sewerPipeConnection = new GarvotorSewerPipeConnection(connectedPipe, pdfTools._Instance.TestAngle(pdfTools._Instance.convertAngle(manholePitAngle) - pdfTools._Instance.convertAngle(baseAngle)) * 1.1111111111111112, manholePitAngle, isEndOfPipe, isOutlet, isInBase);
        sewerPipeConnection.set3D((InterfacePointBase) this.GetConnectingPoint(connectedPipe, offsetAngle));
        connectedPipe.getPipeCoord(out sewerPipeConnection.pa1, out sewerPipeConnection.pe1, out sewerPipeConnection.pa2, out sewerPipeConnection.pe2, true);
        this.RotatePoint((InterfacePointBase) sewerPipeConnection.pa1, offsetAngle);
        this.RotatePoint((InterfacePointBase) sewerPipeConnection.pe1, offsetAngle);
        this.RotatePoint((InterfacePointBase) sewerPipeConnection.pa2, offsetAngle);
        this.RotatePoint((InterfacePointBase) sewerPipeConnection.pe2, offsetAngle);
        allPipeConnections.Add(sewerPipeConnection);
        allPipeConnections.AddRange((IEnumerable<GarvotorSewerPipeConnection>) this.GetConnectorConnections(connectedPipe, baseAngle, offsetAngle));
      }
      return allPipeConnections;
    }

    /// <summary>
    /// Returns records for house connectors on currentPipe that reach this manhole within the base
    /// part. Each record is marked as not a pipe end, not an outlet, and in the base.
    /// </summary>
    private List<GarvotorSewerPipeConnection> GetConnectorConnections(
      GarvotorHaltung currentPipe,
      double baseAngle,
      double offsetAngle)
    {
      List<GarvotorSewerPipeConnection> connectorConnections = new List<GarvotorSewerPipeConnection>();
      GarvotorSewerPipeConnection sewerPipeConnection = null;
      bool isConnected = false;
      double basePartHeight;
      // The height limit is the centre elevation plus the base part height. For example, 98.0 +
      // 0.8 gives 98.8.
      double heightLimit = ((GeoPoint) this.Schachtmitte).Z + this.GetBasePartHeight(out basePartHeight);
      foreach (GarvotorHausanschluss linkedConnector in currentPipe.linkedConnectors)
      {
        if (linkedConnector.Haltung != null && linkedConnector._IsAtManhole)
        {
          isConnected = this.IsConnectorNearManhole(currentPipe, linkedConnector);
          // A connector is dropped when its top (connection Z plus diameter) rises above the
          // limit. With a 98.8 limit, 98.5 + 0.2 = 98.7 is kept, while 98.5 + 0.4 = 98.9 is
          // dropped.
          if (linkedConnector.ConnectingPoint.Z + linkedConnector.DurchmesserM > heightLimit)
            isConnected = false;
          double manholePitAngleStart = linkedConnector.GetManholePitAngleStart();
          if (isConnected)
          {
            sewerPipeConnection = new GarvotorSewerPipeConnection(linkedConnector, pdfTools._Instance.TestAngle(pdfTools._Instance.convertAngle(manholePitAngleStart) - pdfTools._Instance.convertAngle(baseAngle)), manholePitAngleStart, false, false, true);
            sewerPipeConnection.X = linkedConnector.ConnectingPoint.X;
            sewerPipeConnection.Y = linkedConnector.ConnectingPoint.Y;
            sewerPipeConnection.Z = this.GetRelativConnectionZ(linkedConnector.ConnectingPoint.Z);
            this.RotatePoint((InterfacePointBase) sewerPipeConnection, offsetAngle);
            linkedConnector.getPipeCoord(out sewerPipeConnection.pa1, out sewerPipeConnection.pe1, out sewerPipeConnection.pa2, out sewerPipeConnection.pe2, true);
            this.RotatePoint((InterfacePointBase) sewerPipeConnection.pa1, offsetAngle);
            this.RotatePoint((InterfacePointBase) sewerPipeConnection.pe1, offsetAngle);
            this.RotatePoint((InterfacePointBase) sewerPipeConnection.pa2, offsetAngle);
            this.RotatePoint((InterfacePointBase) sewerPipeConnection.pe2, offsetAngle);
            connectorConnections.Add(sewerPipeConnection);
          }
        }
      }
      return connectorConnections;
    }

    /// <summary>
    /// A connector is near the manhole when its station lies within 0.5 of the start of its pipe at
    /// Manhole1, or within 0.5 of currentPipe.Haltungslaenge at Manhole2. For example, length 40.0
    /// and station 39.7 give 0.3, so it is near.
    /// </summary>
    public bool IsConnectorNearManhole(GarvotorHaltung currentPipe, GarvotorHausanschluss conn)
    {
      if (conn.Haltung.Manhole1.Equals((object) this) && conn.Station < 0.5)
        return true;
      return conn.Haltung.Manhole2.Equals((object) this) && Math.Abs(conn.Station - currentPipe.Haltungslaenge) < 0.5;
    }

    /// <summary>
    /// Example: 99.1234 - 98.0 gives 1.123.
    /// </summary>
    public double GetRelativConnectionZ(double currentZ)
    {
      return Math.Round(currentZ - ((GeoPoint) this.Schachtmitte).Z, 3);
    }

    /// <summary>
    /// An interactive pick without a point leaves the cover where it is, but the preview is still
    /// redrawn.
    /// </summary>
    public void RotateCover()
    {
      GeoPoint pickedPoint = WeldeLin.Get().pickPoint(LanguageTool.GetWord("SHAFTCOVERPOSITION"), true);
      this.RotateCoverByPoint(pickedPoint);
      this.RefreshPreview();
    }

    /// <summary>
    /// Clears the preview graphic list before redrawing, so only this manhole's standard drawing
    /// remains.
    /// </summary>
    public void RefreshPreview()
    {
      WeldeLin.Get().GC.MGL.Clear();
      WeldeLin.Get().drawStandardManhole(WeldeLin.Get().GC.MGL, this, false, true);
      WeldeLin.Get().GC.RedrawModule();
    }

    /// <summary>
    /// Only the direction from the centre to the picked point matters. The cover is set at
    /// DistCoverCenter along it, and its Z stays unchanged.
    /// </summary>
    public void RotateCoverByPoint(GeoPoint pickedPoint)
    {
      if (pickedPoint == null)
        return;
      double cosine = GeoTool.Get().PointDirection((InterfacePointBase) this.Schachtmitte, (InterfacePointBase) pickedPoint);
      pickedPoint = EntryShaft.GetMovedPoint(this.Schachtmitte, cosine, this.DistCoverCenter);
      this.standardShaft.CenterCover.X = pickedPoint.X;
      this.standardShaft.CenterCover.Y = pickedPoint.Y;
      this.SetShaftManholeDist();
    }

    /// <summary>
    /// The checks run in order: the general check, which may claim this section; end manhole; last
    /// of the cost unit; and finally proxy printing. Each of the first three returns at once.
    /// </summary>
    public bool IsPrintSecondAtSewerSection(
      GarvotorHaltung currentSewerSection,
      out string mssg,
      out bool belongsToCurrentSection)
    {
      belongsToCurrentSection = false;
      mssg = ((object) this).ToString();
      if (!this.IsQuantityCalculatioGenerally(currentSewerSection))
        return false;
      if (this.IsEndManhole)
      {
        belongsToCurrentSection = true;
        mssg += String.Format(" ({0})", (object) LanguageTool.GetWord("ENDSHAFT"));
        return true;
      }
      // The quantities are taken at this section and stored as the user choice; the message
      // only informs (it has just an OK button), so there is no answer to use.
      if (this.IsLastOfCostUnit(currentSewerSection))
      {
        belongsToCurrentSection = true;
        // Binding the quantities here makes later IsQuantityCalculatioGenerally calls accept only
        // this section.
        this.quantityCalculatedAtPipe = currentSewerSection;
        this.CalcAtPipeByUser = currentSewerSection.Nummer;
        DialogResult r = garvotorMessageBox.ShowMessage(String.Format(LanguageTool.GetWord("ASKSHAFTPROXY"),
              ((object)this).ToString(), currentSewerSection), LanguageTool.GetWord("QUESTION"), (IWin32Window) null);
        mssg += String.Format(" ({0})", (object) LanguageTool.GetWord("LASTOFCOSTUNIT"));
        return true;
      }
      return this.IsPrintAsProxy(currentSewerSection, out mssg);
    }

    /// <summary>
    /// Returns true and reports ownership when the quantities are already bound to this section.
    /// Otherwise it falls back to the proxy check, which replaces mssg.
    /// </summary>
    public bool IsPrintFirstAtSewerSection(
      GarvotorHaltung currentSewerSection,
      out string mssg,
      out bool belongsToCurrentSection)
    {
      belongsToCurrentSection = false;
      mssg = ((object) this).ToString();
      if (!this.IsQuantityCalculatioGenerally(currentSewerSection))
        return false;
      if (this.quantityCalculatedAtPipe == currentSewerSection)
      {
        belongsToCurrentSection = true;
        return true;
      }
      return this.IsPrintAsProxy(currentSewerSection, out mssg);
    }

    /// <summary>
    /// Replaces mssg with the proxy text. When the quantities are bound to another section, it
    /// appends that section and returns the negation of isPipeFiltered for it. When nothing is
    /// bound, it returns false.
    /// </summary>
    private bool IsPrintAsProxy(GarvotorHaltung currentSewerSection, out string mssg)
    {
      mssg = String.Format(LanguageTool.GetWord("ASKSHAFTSFORPROXY"),
              ((object) this).ToString());
      if (this.quantityCalculatedAtPipe != null)
      {
        if (this.quantityCalculatedAtPipe == currentSewerSection)
          return true;
        mssg = mssg + String.Format(" ({0}: {1})", (object) LanguageTool.GetWord("BASEDONPROXY"), (object) this.quantityCalculatedAtPipe);
        return !clsNavigationToolPipe.isPipeFiltered(this.quantityCalculatedAtPipe);
      }
      return false;
    }

    /// <summary>
    /// A manhole with a single pipe is last of the cost unit only for that pipe. When a deepest
    /// pipe exists, the section must be that pipe, and no other connected pipe may share this
    /// manhole's significant cost bearer ID. When no deepest pipe is found, any section qualifies.
    /// </summary>
    private bool IsLastOfCostUnit(GarvotorHaltung sewerSection)
    {
      if (this.connectedPipeList.Count == 1 && this.connectedPipeList[0].Equals((object) sewerSection))
        return true;
      GarvotorHaltung haltung;
      int orderedById;
      int elevationSystemType;
      if (this.TryGetDeepestPipe(out haltung, out orderedById, out elevationSystemType))
      {
        if (sewerSection != haltung)
          return false;
        foreach (weldelinObjekt connectedPipe in this.connectedPipeList)
        {
          if (!connectedPipe.Equals((object) sewerSection) && connectedPipe.GetSignificantCostBearerID(false) == this.GetSignificantCostBearerID(false))
            return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Besides the type and filter checks, the first non-null section passed in claims the manhole.
    /// After that, only that section passes, while a null section always passes.
    /// </summary>
    public bool IsQuantityCalculatioGenerally(GarvotorHaltung currentSewerSection)
    {
      if (!this.IsPrintManholeByType() || !clsNavigationToolPipe.isManholeFiltered(this.nummer))
        return false;
      if (currentSewerSection == null)
        return true;
      if (this.quantityCalculatedAtPipe == null)
      {
        this.quantityCalculatedAtPipe = currentSewerSection;
        return true;
      }
      return this.quantityCalculatedAtPipe.Equals((object) currentSewerSection);
    }

    /// <summary>
    /// Fiktiv manholes are printed only when they have user formulas.
    /// </summary>
    public bool IsPrintManholeByType()
    {
      return this.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv || this.UserFormulasDef.Count != 0;
    }

    /// <summary>
    /// Warns only when exactly two pipes are connected and they share Material and Breite. The
    /// dialog just informs the user.
    /// </summary>
    public void WarnFicitive()
    {
      if (this.connectedPipeList.Count != 2 || this.connectedPipeList[0].Material != this.connectedPipeList[1].Material)
        return;
      if (this.connectedPipeList[0].Breite != this.connectedPipeList[1].Breite)
        return;
      DialogResult r = garvotorMessageBox.ShowMessage(LanguageTool.GetWord("MANHOLESWARNING") + Environment.NewLine + LanguageTool.GetWord("MANHOLEWARNIGONDESCIONOFUSER"), LanguageTool.GetWord("MANHOLEWARNING"), (IWin32Window) null);
    }
    /// <summary>
    /// Does nothing without an interactive context. Otherwise the special event fires before the
    /// temporary graphics are cleared.
    /// </summary>
    public void cancelInteactiveContex()
    {
      if (this.GIglobal == null)
        return;
      this.GIglobal.FireSpecialEvent();
      this.GIglobal.TGL.Clear();
    }
    /// <summary>
    /// An empty part list counts as not ordered. With isBasepart, the loop returns the first base
    /// part's flag, but an unordered part listed before it gives false. Without it, every part must
    /// be ordered.
    /// </summary>
    public bool IsOrdered(bool isBasepart)
    {
      if (this.standardShaft.Parts.Count < 1)
        return false;
      foreach (GARVOTOR_Schachtbauteil part in this.standardShaft.Parts)
      {
        if (isBasepart)
        {
          if (part.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)
            return part.IsOrdered;
        }
        if (!part.IsOrdered)
          return false;
      }
      return true;
    }
    public void AddManholePart(GARVOTOR_Schachtbauteil part) => this.standardShaft.Parts.Add(part);
    public void RemoveManholePart(GARVOTOR_Schachtbauteil part) => this.standardShaft.Parts.Remove(part);
    public void ClearAllManholeParts() => this.standardShaft.Parts.Clear();
    /// <summary>
    /// Marks either only the base parts or only the other parts as ordered. No flag is ever
    /// cleared.
    /// </summary>
    public void setAsOrdered(bool isBaspart)
    {
      if (isBaspart)
      {
        foreach (GARVOTOR_Schachtbauteil part in this.standardShaft.Parts)
        {
          if (part.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)
            part.IsOrdered = true;
        }
      }
      else
      {
        foreach (GARVOTOR_Schachtbauteil part in this.standardShaft.Parts)
        {
          if (part.Bauteil_Typ != IslSchachtbauteilTyp.Schachtunterteil)
            part.IsOrdered = true;
        }
      }
    }

    /// <summary>
    /// Allows the cut when no other thread name is stored (string.Empty) or when the stored name
    /// equals actThreadName.
    /// </summary>
    public bool addMeToCut(string actThreadName)
    {
      if (this.otherThread != string.Empty && this.otherThread != actThreadName)
        return false;
      return true;
    }
  }
}
