/*
 * Builds a road pavement cross-section along an axis from a set of tracks. calculate turns a list
 * of stations into one station line per station, holding the axis mid point and a point for each
 * track. Tracks without a neighbour are placed in a first pass, and tracks defined relative to a
 * neighbour in a second. The station lines and the per-track length lines then feed each output
 * chosen through createResult: a printed PDF table, a cross-profile export to the axis, a project
 * line group and a project point group; drawObject draws them. DefineSerializationData stores the
 * settings and tracks, and on read looks up the axis, the pavement and each track's width and
 * slope again by GUID or name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace braleMex.garvotor_achsManager;

public class garvotor_Pavement : lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_bufferedDrawable, caldero.SerializationInterface {
  /// <summary>
  /// Tracks of this pavement; calculate reads each track's width and slope, and getneighbour
  /// searches this list by width ID.
  /// </summary>
  private List<garvotor_Track> trackList = new List<garvotor_Track>();
  public string _Name = "";
  /// <summary>
  /// Axis the stations are measured on; calculate and the exports use it without a null check, and
  /// serialization stores only its ID and looks the object up again on read.
  /// </summary>
  public AchsManager.Data.AxisObject currentAxis;
  /// <summary>
  /// Collects the axis mid points as a length line named "MITTE"; only calculate assigns it, so
  /// CreateLineGroup needs a calculate run first.
  /// </summary>
  private garvotor_Track trackOnAxis;
  /// <summary>
  /// One entry per calculated station; calculate replaces the whole list at its end.
  /// </summary>
  private List<garvotor_StationLine3D> stationLines = new List<garvotor_StationLine3D>();

  /// <summary>
  /// Gradient passed to each station line to get the mid point elevation.
  /// </summary>
  public Guid gradientID = Guid.Empty;
  public torvaRel.CommonDataLineGroupBase lineGroup;
  private torvaRel.CommonDataLineLinkGUID lineLINK;

  private solsaBex.garvotor_interface_oberbauten3D_oberbau pavementMain;

  /// <summary>
  /// These four settings are only read and written by DefineSerializationData within this class.
  /// </summary>
  private double planumThickness = 0.7;
  private double planumMinSlopePercent = 2.5;
  private double kinkSlopePercent = 4;
  private bool isKink = true;

  private lorlaZa.DrawDataBuffer LocalDrawDataBuffer = new lorlaZa.DrawDataBuffer();


  public garvotor_Pavement() {
  }

  public List<garvotor_Track> TrackList {
    get => trackList;
    set => trackList = value;
  }

  /// <summary>
  /// Stored as a GUID link: the getter returns null until a line has been set or read back, and the
  /// setter creates the link on first use.
  /// </summary>
  public torvaRel.CommonDataNamedLine Line3D
  {
    get
    {
      if (lineLINK == null)
        return null;

      return lineLINK.GetOriginal();
    }
    set
    {
      if (lineLINK == null)
        lineLINK = new torvaRel.CommonDataLineLinkGUID();

      lineLINK.SetLink(value);
    }
  }

  public List<garvotor_StationLine3D> StationLines => stationLines;

  public override string ToString() => _Name;

  /// <summary>
  /// Point and line groups are named "Achse: " followed by _Name, so a pavement named B1 gives
  /// "Achse: B1"; KZ is used only for cross profiles, while the list always uses horizon code 20.
  /// </summary>
  public void createResult(resultTypes resultType, int KZ) {
    switch (resultType) {
      case resultTypes.list:
        createList();
        break;
      case resultTypes.points:
        createPointGroup("Achse: " + _Name);
        break;
      case resultTypes.lines:
        CreateLineGroup("Achse: " + _Name);
        break;
      case resultTypes.profiles:
        createCrossProfiles(KZ);
        break;
    }
  }


  public bool drawObject(lorlaZa.localDisplayList graphiclist) {
    drawPavement3DLines(graphiclist);
    return true;
  }

  public lorlaZa.DrawDataBuffer GetDrawDataBuffer() => LocalDrawDataBuffer;

  /// <summary>
  /// Clearing first leaves the display list holding only the current station lines.
  /// </summary>
  public void drawPavement3DLines(lorlaZa.localDisplayList graphiclist) {
    graphiclist.Clear();
    foreach (var stationLine3D in stationLines)
      stationLine3D.drawMe(graphiclist);
  }

  /// <summary>
  /// Returns the first track whose width ID matches, or null; it reads TrackWidth of every track,
  /// which calculate has checked to be non-null before calling it.
  /// </summary>
  private garvotor_Track getneighbour(Guid neighbourID) {
    foreach (var trackRef in trackList)
      if (trackRef.TrackWidth.TrackWidthID == neighbourID)
        return trackRef;

    return null;
  }

  public bool deleteTrack(garvotor_Track trackDelete) {
    try {
      var removed = trackList.Remove(trackDelete);
    }
    catch {
      return false;
    }

    return true;
  }

  /// <summary>
  /// Appends a new track without checking for an existing name; always returns true.
  /// </summary>
  public bool addTrack(string trackName, AchsManager.Data.AxisTrackWidth trackWidth,
    AchsManager.Data.AxisTrackSlope trackSlope) {
    var newTrack = new garvotor_Track();

    newTrack.TrackName = trackName;
    newTrack.TrackWidth = trackWidth;
    newTrack.TrackSlope = trackSlope;

    trackList.Add(newTrack);
    return true;
  }

  /// <summary>
  /// Returns false with a message box when a track lacks a width or a slope; point failures are
  /// only logged to the error list and the method still returns true. The caller's stationList is
  /// sorted in place.
  /// </summary>
  public bool calculate(List<AchsManager.Data.AxisCalculationStation> stationList) {
    var noNeigbourList = new List<garvotor_Track>();
    foreach (var trackRef in trackList) {
      // iniLine3D runs before the checks, so the tracks ahead of a failing one have already had it
      // called when false is returned.
      trackRef.iniLine3D();
      if (trackRef.TrackWidth != null) {
        // An empty TrackRelativID marks a track placed from the axis alone; such tracks get their
        // points in the first pass below.
        if (trackRef.TrackWidth.TrackRelativID == Guid.Empty)
          noNeigbourList.Add(trackRef);
      }
      else {
        var mb = garvotorMessageBox.ShowMessage("Fehler bei Breite von Track: " + trackRef.TrackName +
          " nicht eingelesen oder Ergebnis nicht direkt ableitbar", "Achtung", null);
        return false;
      }

      if (trackRef.TrackSlope == null) {
        var mb = garvotorMessageBox.ShowMessage("Fehler bei Neigung von Track: " + trackRef.TrackName +
          " nicht eingelesen oder Ergebnis nicht direkt ableitbar", "Achtung", null);
        return false;
      }
    }

    trackOnAxis = new garvotor_Track();
    trackOnAxis.TrackName = "MITTE";

    stationList.Sort(AchsManager.Data.AxisCalculationStation.CompareByCalcStationValue);
    var tmpStationDic = new Dictionary<int, garvotor_StationLine3D>();
    foreach (var station in stationList) {
      var actStaionline = new garvotor_StationLine3D(station.StationValue);
      // The key is the station in thousandths, truncated: 12.3456 gives 12345. The second pass
      // looks lines up with the same expression, and two stations that truncate to the same key
      // make Add throw.
      tmpStationDic.Add((int)(actStaionline.Stationvalue * 1000), actStaionline);
      // A failed axis point is only logged; the station line is kept and its midPoint still goes
      // into the axis length line.
      if (!actStaionline.createAxisPoint(currentAxis, gradientID))
        solvino.GARVOTOR_errorList._Instance.addError("Achsmittelpunkt bei Station: " +
                                                       fennoNor.garvotorFormat.format(station.StationValue, 3));

      trackOnAxis.addPointToLengthLine(actStaionline.midPoint, actStaionline.Stationvalue);
      // getPointByAbsolutTrack gets the station line by ref; a point goes into the track's length
      // line only when the call succeeds.
      foreach (var trackRef in noNeigbourList)
        if (!trackRef.getPointByAbsolutTrack(currentAxis, station.StationValue, ref actStaionline,
            out var createdPoint))
          solvino.GARVOTOR_errorList._Instance.addError("Punkt auf Track: " + trackRef.TrackName + " nicht direkt ableitbar bei Station: " +
                                                         fennoNor.garvotorFormat.format(station.StationValue, 3));
        else
          trackRef.addPointToLengthLine(createdPoint, actStaionline.Stationvalue);
    }

    // Second pass, after every absolute track has its points on the station lines: each relative
    // track is placed from its neighbour track.
    foreach (var trackRef in trackList)
      if (trackRef.TrackWidth.TrackRelativID != Guid.Empty) {
        var neighbourTrack = getneighbour(trackRef.TrackWidth.TrackRelativID);
        if (neighbourTrack != null) {
          foreach (var station in stationList)
            if (trackRef.TrackWidth.isStationInRange(station.StationValue)) {
              var stationLine = tmpStationDic[(int)(station.StationValue * 1000)];
              if (stationLine != null) {
                if (!trackRef.getPointByRelativeTrack(currentAxis, station.StationValue, neighbourTrack,
                      ref stationLine, out var createdPoint))
                  solvino.GARVOTOR_errorList._Instance.addError("Punkt auf Track: " + trackRef.TrackName +
                                                                 " nicht direkt ableitbar bei Station: " +
                                                                 fennoNor.garvotorFormat.format(station.StationValue,
                                                                   3));
                else
                  trackRef.addPointToLengthLine(createdPoint, stationLine.Stationvalue);
              }
              else {
                solvino.GARVOTOR_errorList._Instance
                  .addError("Fehler bei Achsschnitt: Track: " + trackRef.TrackName + " bei Station: " +
                            fennoNor.garvotorFormat.format(station.StationValue, 3));
              }
            }
        }
        else {
          solvino.GARVOTOR_errorList._Instance.addError("Nachbarspur zu  Track: " + trackRef.TrackName +
                                                         " nicht gefunden");
        }
      }

    // Station lines from this run replace those of any earlier run.
    stationLines = tmpStationDic.Values.ToList();
    return true;
  }

  /// <summary>
  /// Builds one horizon with code 20 per station: sorted left points, the mid point at offset 0
  /// named MITTE, then sorted right points. The results go to the export tools singleton, and a PDF
  /// is created only if the filled table has rows. The local trackList of names, starting with
  /// MITTE, hides the field and is passed to the print layout.
  /// </summary>
  private void createList() {
    var KZ = 20;
    var trackList = new List<string>();
    trackList.Add("MITTE"); //MITTE

    foreach (var track in this.trackList)
      trackList.Add(track.TrackName);

    var stationTrackList = new List<TallaZo.stationGeomResults>();
    foreach (var stationLine in stationLines) {
      var newResult = new TallaZo.stationGeomResults();
      var newHorizon = new TallaZo.GARVOTOR_Horizon();
      newHorizon._HorizonKZ = KZ;
      newResult.station = stationLine.Stationvalue;
      newResult.horiznList.Add(newHorizon);

      var tmpList = stationLine.getLeftList();
      addPointToResult(newHorizon, tmpList);
      newHorizon.addPoint(0, stationLine.midPoint.Z, "MITTE",
        TallaZo.GARVOTOR_horizonPointType.construction);

      tmpList = stationLine.getRightList();
      addPointToResult(newHorizon, tmpList);

      stationTrackList.Add(newResult);
    }

    TallaZo.exportTools._Instance.setGeomResults(stationTrackList);

    var printTable = new DataTable();
    TallaZo.exportTools._Instance.fillDataTable(ref printTable, KZ, true);
    if (printTable.Rows.Count > 0) {
      var printFile = RalleVia.pdfTools.createPDF(new TallaZo.PrintPavement(printTable,
        "MITTE",
        2,
        "Pavement",
        _Name,
        "",
        currentAxis.AxisName,
        WelvaNix.Firma._Instance._Adresse._Name,
        WelvaNix.Firma._Instance._Adresse._Strasse + " in " +
        WelvaNix.Firma._Instance._Adresse._Ort, trackList), "garvotor_art", false, true);
    }
  }

  /// <summary>
  /// Copies offset, elevation, slope, height difference, relative distance, slope flag and track
  /// name of each point, keeping list order.
  /// </summary>
  private void addPointToResult(TallaZo.GARVOTOR_Horizon sgRHorizon, List<stationPoint> tmpList) {
    foreach (var sPoint in tmpList)
      sgRHorizon.addPoint(sPoint.axisDistance, sPoint.Z, sPoint.slope, sPoint.deltaZ, sPoint.relativDistance,
        sPoint.isSlope, sPoint.trackName);
  }

  /// <summary>
  /// Erzeugt die Querprofile für QP.
  /// </summary>
  private void createCrossProfiles(int KZ) {
    // Uses the same left, mid, right layout as createList but keeps only name, offset and
    // elevation per point; a message box reports whether the export through currentAxis succeeded.
    var staionList = new List<AchsManager.Data.ExportQPStation>();
    foreach (var stationLine in stationLines) {
      var actQPStation = new AchsManager.Data.ExportQPStation();
      actQPStation.StationValue = stationLine.Stationvalue;
      staionList.Add(actQPStation);
      var actHorizon = new AchsManager.Data.ExportQPHorizon();
      actHorizon.HorizonKZ = KZ;
      actQPStation.HorizonList.Add(actHorizon);
      var tmpPointlist = stationLine.getLeftList();
      addEQP_Point(tmpPointlist, actHorizon);
      actHorizon.PointList.Add(new AchsManager.Data.ExportQPPoint(
        "MITTE", 0,
        stationLine.midPoint.Z));
      tmpPointlist = stationLine.getRightList();
      addEQP_Point(tmpPointlist, actHorizon);
    }

    if (currentAxis.exportDataToQP(staionList, true, true, true))
      garvotorMessageBox.ShowMessage("Querprofildaten geschriben", "Info", null);
    else
      garvotorMessageBox.ShowMessage(
        "Bei der Übergabe an Querprofil ist ein Fehler aufgetreten. Es wurden keine Daten übergeben.", "Hinweis",
        null);
  }

  private void addEQP_Point(List<stationPoint> tmpPointlist,
    AchsManager.Data.ExportQPHorizon actHorizon) {
    foreach (var sPoint in tmpPointlist) {
      var actPoint = new AchsManager.Data.ExportQPPoint(sPoint.trackName, sPoint.axisDistance,
        sPoint.Z);
      actHorizon.PointList.Add(actPoint);
    }
  }

  /// <summary>
  /// Adds the axis length line, then each track's, skipping any for which GetLengthLine returns
  /// false, and then refreshes the line views; trackOnAxis must have been set by calculate.
  /// </summary>
  private void CreateLineGroup(string groupeName) {
    var getGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource
      .GetOrCreateLineGroupByName(groupeName);

    if (trackOnAxis.GetLengthLine(out var addLine))
      getGroup.LineList.Add(addLine);

    foreach (var trackRef in trackList)
      if (trackRef.GetLengthLine(out addLine))
        getGroup.LineList.Add(addLine);

    var mb = garvotorMessageBox.ShowMessage("Linien in Gruppe: " + groupeName + " übergeben", "Hinweis", null);
    torvaRel.CommonDataLineTool.RefreshNodeData();
    caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
    ixderen.baseModuleInterface._Instance.RefreshCompleteNodes();
    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
  }

  /// <summary>
  /// Point names are the station with three decimals, a dot and a counter that restarts at 1 for
  /// each station: with two left points, those get 1 and 2, the mid point 3 and the right points 4
  /// onward. Left and right points come in dictionary order, not sorted as in getLeftList; codes
  /// are track names, and MITTE for the mid point.
  /// </summary>
  private void createPointGroup(string groupeName) {
    var getGroup =
      caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(
        groupeName, "Achspunkte", groupeName);
    var pointCounter = 1;
    var tmpPointname = "";

    foreach (var stationLine in stationLines) {
      pointCounter = 1;
      foreach (var sPoint in stationLine.leftPointList.Values) {
        tmpPointname = fennoNor.garvotorFormat.format(stationLine.Stationvalue, 3) + "." +
                       pointCounter.ToString();
        addPointToGroup(getGroup, sPoint, tmpPointname, sPoint.trackName);
        pointCounter++;
      }

      tmpPointname = fennoNor.garvotorFormat.format(stationLine.Stationvalue, 3) + "." + pointCounter.ToString();
      addPointToGroup(getGroup, stationLine.midPoint, tmpPointname, "MITTE");
      pointCounter++;

      foreach (var sPoint in stationLine.rightPointList.Values) {
        tmpPointname = fennoNor.garvotorFormat.format(stationLine.Stationvalue, 3) + "." +
                       pointCounter.ToString();
        addPointToGroup(getGroup, sPoint, tmpPointname, sPoint.trackName);
        pointCounter++;
      }
    }

    var mb = garvotorMessageBox.ShowMessage("Punkte in Gruppe: " + groupeName + " übergeben", "Hinweis", null);
    caltaBex.projectManagermentUI._Instance.CallReloadPointgroup();
    torvaRel.PointImportTool._Instance.RefreshNodeData();
  }

  private void addPointToGroup(torvaRel.CommonDataNamedPointGroupInternal group, stationPoint sPoint,
    string name, string Code) {
    var newPoint = group.AddNewPointWithPointnumberCheck(name, sPoint.X, sPoint.Y, sPoint.Z, Code);
  }

  /// <summary>
  /// One method serves both write and read, so changing the order or the set of calls changes the
  /// stored layout. In write mode pavementName and LinkID carry the pavement name and axis ID; in
  /// read mode they are filled from the stored data and resolved below.
  /// </summary>
  public void DefineSerializationData(caldero.SerializationCallback cb) {
    cb.HandleVersion(1);
    cb.AddString(ref _Name);
    cb.AddDouble(ref planumThickness);
    cb.AddDouble(ref planumMinSlopePercent);
    cb.AddDouble(ref kinkSlopePercent);
    cb.AddBool(ref isKink);

    var pavementName = "";
    if (cb.IsWriteMode())
      if (pavementMain != null)
        pavementName = pavementMain.Name;

    cb.AddGenericObjectList(trackList);
    cb.AddString(ref pavementName);
    lineLINK = cb.AddObjectNullable(lineLINK);
    var LinkID = Guid.Empty;
    if (currentAxis != null)
      LinkID = currentAxis.ID;

    LinkID = cb.AddGUID(LinkID);
    gradientID = cb.AddGUID(gradientID);

    // Any exception while resolving is swallowed, and resolution stops at that point.
    if (cb.IsReadMode())
      try {
        if (pavementName != string.Empty)
          pavementMain = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_GetPavementByName(pavementName);

        if (Line3D != null)
          lineGroup = Line3D.ParentLinegroup;

        currentAxis = AchsManager.Data._Instance.getAxisObjectByGuid(LinkID);
        if (currentAxis != null)
          foreach (var track in trackList) {
            // Tracks keep only their width and slope IDs across serialization; the objects
            // themselves are looked up again on the axis.
            track.TrackWidth = currentAxis.getAxisTrackWidthByGUID(track.widthID);
            track.TrackSlope = currentAxis.getAxisTrackSlopeByGUID(track.slopeID);
          }
      }
      catch {
        // ignored
      }
  }
}
