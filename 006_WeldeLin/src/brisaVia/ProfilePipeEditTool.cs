using valtenia.VectorGeometry;
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace brisaVia
{
  /// <summary>
  /// Klasse zum Bearbeiten eines Längsschnitts für Versorgungsleitungen
  /// </summary>
  public class ProfilePipeEditTool : baseModuleProfileEdit
  {
    /// <summary>
    /// Aktuell dargestellter Pipeculvert, der editiertbare werden soll
    /// </summary>
    protected ProfileSupplyPipeCulvert editablePipeCulvert = null;

    /// <summary>
    /// Aktuelle eingegebene PipeCulvert
    /// </summary>
    protected ProfileSupplyPipeCulvert currentPipeCulvert = null;

    /// <summary>
    /// Neue Instanz von ProfilePipeEditTool erstellen.
    /// </summary>
    public ProfilePipeEditTool()
    {
    }

    /// <summary>
    /// gets or sets the editable pipe culvert
    /// </summary>
    public ProfileSupplyPipeCulvert EditablePipeCulvert { get => editablePipeCulvert; set => editablePipeCulvert = value; }

    /// <summary>
    /// gets or sets the current pipe culvert
    /// </summary>
    public ProfileSupplyPipeCulvert CurrentPipeCulvert { get => currentPipeCulvert; set => currentPipeCulvert = value; }

    #region abstract Methods from baseModuleProfileEdit

    /// <summary>
    /// Anzeigen des Dockpanels zum Einfügen einer neuen Düker
    /// <para>Die abgeleitete Klasse muss diese Funktion überschreiben</para>
    /// </summary>
    protected virtual void ShowCreatePipeCulvert()
    { }

    /// <summary>
    /// Anzeigen des Dockpanels zum Editieren einer vorhandenen Düker
    /// <para>Die abgeleitete Klasse muss diese Funktion überschreiben</para>
    /// </summary>
    protected virtual void ShowEditPipeCulvert()
    { }

    /// <summary>
    /// sets values in currentPipeCulvert
    /// </summary>
    /// <param name="startStation"></param>
    /// <param name="endStation"></param>
    /// <param name="deltaH"></param>
    /// <param name="drawTemp"></param>
    public void SetCurrentPipeCulvertValues(double startStation, double endStation, double deltaH, bool drawTemp = true)
    {
      // A fresh culvert object is created on every call, so stations previously assigned to
      // currentPipeCulvert are dropped and must be rebuilt by DrawTempEditPipeCulvert.
      currentPipeCulvert = new ProfileSupplyPipeCulvert();
      // Stations are stored ascending, so a culvert picked end-first still gets start <= end;
      // equal values keep the given order.
      if (startStation <= endStation) // passt immer beim ersten Anlegen, aber wenn editieren, dann kann die Reihenfolge der Stationen wichtig sein
      {
        currentPipeCulvert.CurrentStartStation = startStation;
        currentPipeCulvert.CurrentEndStation = endStation;
      }
      else
      {
        currentPipeCulvert.CurrentStartStation = endStation;
        currentPipeCulvert.CurrentEndStation = startStation;
      }
      // Only one delta H is passed; it is applied through IF_SetCurrentDeltaH for the culvert as a
      // whole.
      currentPipeCulvert.IF_SetCurrentDeltaH(deltaH);

      // Dragging passes false because it redraws the temporary data itself through
      // DrawTempFunctionData.
      if (drawTemp) DrawTempData();
    }

    #endregion

    #region overriding methods from baseModuleProfileEdit

    /// <summary>
    /// Position einer oder zwei Hochpunkte anhand der Mausposition bestimmen. Dient zur Punktbestätigungsfunktion im MessageDisplay bei Benutzerinteraktion mit der Maus
    /// </summary>
    /// <param name="dragging"></param>
    public override void CallDraggingSelectFreeStationLocal(DraggingData dragging)
    {
      base.CallDraggingSelectFreeStationLocal(dragging);

      // Only the culvert functions need the opposite station; other functions just use the base
      // dragging behaviour.
      if (currentFunction == ProfileFunction.EditPipeCulvert || currentFunction == ProfileFunction.CreatePipeCulvert)
      {
        double otherStation = 0;
        bool found = false;
        // The station being dragged is paired with whichever end is already fixed, so the culvert
        // follows the mouse from that anchor.
        if (isStartStationSelection)
          found = TryGetEndStation(out otherStation);
        else
          found = TryGetStartStation(out otherStation);

        if (found)
        {
          // Reads CurrentStartDeltaH before SetCurrentPipeCulvertValues replaces the object,
          // keeping the entered depth while dragging; currentPipeCulvert must not be null here.
          SetCurrentPipeCulvertValues(currentActiveStation.StationValue, otherStation, currentPipeCulvert.CurrentStartDeltaH, false);
        }

        DrawTempFunctionData(dragging.DGL);
      }
    }

    /// <summary>
    /// sets current state to entire line edition
    /// </summary>
    protected override void SetLineMode()
    {
      currentLineMode = LineMode.Line;
    }

    /// <summary>
    /// creates an instance of <see cref="ProfileSupplyPipe"/> with the given <paramref name="line"/>
    /// </summary>
    /// <param name="line"></param>
    /// <returns></returns>
    protected override CommonDataProfileLine CreateProfileLine(CommonDataNamedLine line)
    {
      if (line is SupplyPipe supplyPipe)
        return new ProfileSupplyPipe(supplyPipe);

      return base.CreateProfileLine(line);
    }

    /// <summary>
    /// Callback function to start the calculation of a Function
    /// </summary>
    public void CreatePipeCulvert()
    {
      editablePipeCulvert = null;
      ShowCreatePipeCulvert();
    }

    /// <summary>
    /// Function to start the editing of a profile pipe culvert
    /// </summary>
    public void EditPipeCulvert()
    {
      // Global point selection is stopped so the culvert pick does not compete with it, and
      // restarted afterwards even if nothing was picked.
      StopGlobalPointSelection();
      if (SelectCulvertLocal())
      {
        // The selected culvert is kept as the original so ApplyEditPipeCulvert can remove its
        // stations before inserting the edited one.
        editablePipeCulvert = currentPipeCulvert;
        ShowEditPipeCulvert();
      }

      HighlightAll();
      StartGlobalPointSelection();
    }

    /// <summary>
    /// method to remove a profil pipe culvert from a profile pipe
    /// </summary>
    public void RemovePipeCulvert()
    {
      CommonDataProfileLineStation startStation = null;
      CommonDataProfileLineStation endStation = null;

      CommonDataProfileLineStation prevStation = null;
      CommonDataProfileLineStation nextStation = null;

      StopGlobalPointSelection();

      // Loops until the user stops picking, so several culverts can be removed in one call.
      while (SelectCulvertLocal())
      {
        startStation = CurrentPipeCulvert.StartStation;
        endStation = CurrentPipeCulvert.EndStation;

        // Liste holen, die zwischen start- und endstationen eingenommen wurden
        List<CommonDataProfileLineStation> culvertStationList = CurrentProfileLine.GetStationListBetween(startStation, endStation);

        // culvert stations aus der Liste löschen
        if (!IsStationOnKink(startStation))
          CurrentProfileLine.StationList.Remove(startStation);
        // The inner culvert stations are always removed; the outer ones only when they are not on
        // a kink, because kink stations belong to the pipe geometry.
        CurrentProfileLine.StationList.Remove(CurrentPipeCulvert.CulvertStartStation);
        CurrentProfileLine.StationList.Remove(CurrentPipeCulvert.CulvertEndStation);
        if (!IsStationOnKink(endStation))
          CurrentProfileLine.StationList.Remove(endStation);

        //interpolieren
        foreach (CommonDataProfileLineStation station in culvertStationList)
        {
          prevStation = null;
          nextStation = null;

          // Heights of stations that lay inside the culvert are linearly interpolated between
          // their new neighbours. Example: neighbours at 0 m and 10 m with heights 2 and 4 give 3
          // at station 5.
          CurrentProfileLine.GetStationNeighbors(station, out prevStation, out nextStation);
          if (prevStation != null && nextStation != null)
          {
            double x1 = prevStation.GetRelativeHeight();
            double x2 = nextStation.GetRelativeHeight();

            double stationDiff = GeoTool.Get().Diff(prevStation.StationValue, nextStation.StationValue);
            double stationDiffCurrent = GeoTool.Get().Diff(prevStation.StationValue, station.StationValue);

            double heightdiff = x2 - x1;
            // Equal neighbour heights would divide by zero in tanPhi; the station then just takes
            // the previous height.
            if (heightdiff != 0)
            {
              double tanPhi = stationDiff / heightdiff;
              x1 += stationDiffCurrent / tanPhi;
            }

            station.SetRelativeHeight(x1);
          }
        }
      
        UpdateUITable();
        // alles neu zeichnen
        DrawCurrentData();
      }

      StartGlobalPointSelection();
    }

    /// <summary>
    /// gets the simplified vertices of <paramref name="originalVertices"/>
    /// </summary>
    /// <param name="originalVertices"></param>
    /// <returns></returns>
    protected override IEnumerable<CommonDataLineVertex> GetSimplifiedVertices(IEnumerable<CommonDataLineVertex> originalVertices)
    {
      // zusätzlich zu den vereinfachten Vertices auch die anhand der Geländehöhe vereinfachten Knicke übernehmen
      IEnumerable<CommonDataLineVertex> soilVertices = GetSimplifiedSoilVertices(originalVertices);

      // Union keeps kinks significant for the soil profile even if the pipe height simplification
      // would drop them; duplicates appear once.
      return base.GetSimplifiedVertices(originalVertices).Union(soilVertices);
    }


    /// <summary>
    /// gets the simplified sources of Soil of <paramref name="originalVertices"/>
    /// </summary>
    /// <param name="originalVertices"></param>
    /// <returns></returns>
    protected IEnumerable<CommonDataLineVertex> GetSimplifiedSoilVertices(IEnumerable<CommonDataLineVertex> originalVertices)
    {
      // Vertices mit der Geländehöhe als Z erzeugen, die Zuordnung zum Knick bleibt erhalten
      IEnumerable<(pipeKink Kink, CommonDataLineVertex Vertex)> soilPairs = originalVertices.OfType<pipeKink>()
        .Select(v => (Kink: v, Vertex: new CommonDataLineVertex { X = v.X, Y = v.Y, Z = v._SoilElevation, ConstructionType = v.ConstructionType })).ToList();

      // The soil vertices are new objects, so the pairing with their kinks is kept to map the
      // simplified result back to the original kinks.
      IEnumerable<CommonDataLineVertex> simplifiedVertices = base.GetSimplifiedVertices(soilPairs.Select(l => l.Vertex));

      // Contains relies on the simplification returning the same vertex instances it was given.
      return soilPairs.Where(l => simplifiedVertices.Contains(l.Vertex)).Select(l => l.Kink);
    }

    /// <summary>
    /// method to apply the edit station height form
    /// </summary>
    /// <returns></returns>
    protected override bool ApplyEditStationHeights()
    {
      bool okay = base.ApplyEditStationHeights();

      if (okay)
      {
        UpdateUITable();
      }

      return okay;
    }

    /// <summary>
    /// adds or replaces culvert stations to current profileLine
    /// </summary>
    /// <returns></returns>
    protected override bool ApplyCreatePipeCulvert()
    {
      if (currentPipeCulvert == null)
        return false;

      CommonDataProfileLineStation prevStation = null;
      CommonDataProfileLineStation nextStation = null;

      int index = 0;

      // Stations closer than 1 cm to an existing one are treated as the same point, so no
      // zero-length segment is inserted.
      double tolerance = 0.01;

      // Vordere Kante einfügen
      if (GetPrevAndNextStation(currentPipeCulvert.CurrentStartStation, out prevStation, out nextStation))
      {
        // Inserting at the index of nextStation places the new stations between prevStation and
        // nextStation, keeping the list ordered by station.
        index = CurrentProfileLine.StationList.IndexOf(nextStation);

        if (GeoTool.Get().Diff(prevStation.StationValue, currentPipeCulvert.StartStation.StationValue) > tolerance)
        {// nur wenn der punkt nicht übereinander fällt...
          currentPipeCulvert.StartStation.Radius = prevStation.Radius; // alles andere hat keinen Sinn
          CurrentProfileLine.StationList.Insert(index, currentPipeCulvert.StartStation);
          // The culvert start station goes after the outer start station, so the index moves on by
          // one.
          index++;
        }
        else // würde Punkt übereinander liegen, dann die vorhandene Station nehmen
        {
          // When the start falls on an existing station, that station is reused as the outer edge
          // and only the culvert start station is added at its value.
          currentPipeCulvert.CulvertStartStation.StationValue = prevStation.StationValue;
        }

        currentPipeCulvert.CulvertStartStation.Radius = prevStation.Radius; // alles andere hat keinen Sinn
        CurrentProfileLine.StationList.Insert(index, currentPipeCulvert.CulvertStartStation);
      }

      // Hintere Kante einfügen
      if (GetPrevAndNextStation(currentPipeCulvert.CurrentEndStation, out prevStation, out nextStation))
      {
        index = CurrentProfileLine.StationList.IndexOf(nextStation);
        // At the last station prev and next are the same, so the index moves past it to append at
        // the end.
        if (index == CurrentProfileLine.StationList.Count - 1 && prevStation == nextStation) // im Endpunkt
        {
          index++;
        }

        // The end edge is inserted in the order culvert end station, then outer end station,
        // mirroring the front edge.
        if (GeoTool.Get().Diff(prevStation.StationValue, currentPipeCulvert.IF_GetEndStation().IF_GetStation()) > tolerance)
        {// nur wenn der punkt nicht übereinander fällt...
          currentPipeCulvert.CulvertEndStation.Radius = prevStation.Radius; // alles andere hat keinen Sinn
          CurrentProfileLine.StationList.Insert(index, currentPipeCulvert.CulvertEndStation);
          index++;
          currentPipeCulvert.EndStation.Radius = prevStation.Radius; // alles andere hat keinen Sinn
          CurrentProfileLine.StationList.Insert(index, currentPipeCulvert.EndStation);
        }
        else // würde Punkt übereinander liegen, dann die vorhandene Station nehmen
        {
          // On a coinciding end the culvert end station goes before the existing station, which
          // then serves as the outer end.
          index--;
          if (index >= 0)
          {
            currentPipeCulvert.CulvertEndStation.StationValue = prevStation.StationValue;
            currentPipeCulvert.CulvertEndStation.Radius = prevStation.Radius; // alles andere hat keinen Sinn
            CurrentProfileLine.StationList.Insert(index, currentPipeCulvert.CulvertEndStation);
          }
        }
      }

      // Heights between the culvert edges are recalculated only for supply pipe profiles.
      if (CurrentProfileLine is ProfileSupplyPipe profile)
        profile.CalculateHeightBetweenCulvert();

      ClearControlsDockPanelRight();

      DrawCurrentData();

      UpdateUITable();

      return true;
    }

    /// <summary>
    /// mehtod that replaces old culvert with the new one in current profileline
    /// </summary>
    /// <returns></returns>
    protected override bool ApplyEditPipeCulvert()
    {
      // Editing needs both the original and a new culvert object; if they are the same instance
      // nothing was changed.
      if (editablePipeCulvert == null || currentPipeCulvert == null || editablePipeCulvert == currentPipeCulvert)
        return false;

      var startStation = editablePipeCulvert.StartStation;
      var endStation = editablePipeCulvert.EndStation;

      // The old culvert stations are removed first, otherwise ApplyCreatePipeCulvert would insert
      // the new edges next to the old ones.
      if (!IsStationOnKink(startStation))
        CurrentProfileLine.StationList.Remove(startStation);
      CurrentProfileLine.StationList.Remove(editablePipeCulvert.CulvertStartStation);
      CurrentProfileLine.StationList.Remove(editablePipeCulvert.CulvertEndStation);
      if (!IsStationOnKink(endStation))
        CurrentProfileLine.StationList.Remove(endStation);

      // The result of the insert is not passed on; the edit always reports true once the old
      // stations are removed.
      bool ret = ApplyCreatePipeCulvert();

      return true;
    }

    /// <summary>
    /// method to draw a new culvert created by dragging the mouse cursor
    /// </summary>
    /// <param name="TGL"></param>
    protected override void DrawTempCreatePipeCulvert(localDisplayList TGL)
    {
      DrawTempEditPipeCulvert(TGL);
    }

    /// <summary>
    /// method to draw a culvert that should be edited by dragging the mouse cursor
    /// </summary>
    /// <param name="TGL"></param>
    protected override void DrawTempEditPipeCulvert(localDisplayList TGL)
    {
      double hp = 0;

      ProfileSupplyPipe soureProf = null;
      if (CurrentProfileLine is ProfileSupplyPipe)
      {
        soureProf = (ProfileSupplyPipe)CurrentProfileLine;
        // hp is the pipe diameter; it offsets the parallel line that shows the pipe bottom and
        // stays 0 for other profile types.
        hp = soureProf.IF_GetPipeDiameter();
      }

      // für die aktuell zu editierende Düker
      if (currentFunction == ProfileFunction.EditPipeCulvert && editablePipeCulvert != null)
      {
        // While editing, the line is drawn in green without the culvert being edited, and the
        // culvert itself in red.
        var currentProfileLine = CurrentProfileLine.CreateIncompleteLine(new List<solsaBex.isl_interface_ProfileSupplyPipeCulvert> { editablePipeCulvert });

        GeometrieManager.GeoObjectPolyline pline = currentProfileLine.CreatePolyline2D();
        GeometrieManager.GeoObjectPolyline parallelLine = pline.CreateParallel(-hp);

        TGL.AddColorDef(Color.Green);
        TGL.AddPolyline2D(pline);
        TGL.AddPolyline2D(parallelLine);
        TGL.AddColorDef(Color.Red);

        editablePipeCulvert.drawObject(TGL);
      }


      if (CurrentPipeCulvert == null)
      { // gar keine Basishöhen da um, bei Mouse Move darstellen zu können
        return;
      }

      // noch nicht bestätigt

      if (CurrentPipeCulvert.CurrentStartDeltaH == 0)
        if (CurrentPipeCulvert.CurrentEndDeltaH == 0)
        {
          GeoPoint start, end; var geoStart = new GeoPoint(); var geoEnd = new GeoPoint();

          geoStart = GetPointOnProfileLine(CurrentPipeCulvert.CurrentStartStation);
          geoEnd = GetPointOnProfileLine(CurrentPipeCulvert.CurrentEndStation);

          start = new GeoPoint(geoStart.X, geoStart.Y + 0.5);
          end = new GeoPoint(geoStart.X, geoStart.Y - hp - 0.5);
          GeoLine cuvStart = new GeoLine(start, end); // dummy Zeichnen, da es noch zu viele FehlerQuellen gibt

          start = new GeoPoint(geoEnd.X, geoEnd.Y + 0.5);
          end = new GeoPoint(geoEnd.X, geoEnd.Y - hp - 0.5);
          GeoLine cuvEnd = new GeoLine(start, end); // dummy Zeichnen, da es noch zu viele FehlerQuellen gibt
          TGL.StartHighlightMode(false);
          TGL.AddLine2D(cuvStart);
          TGL.AddLine2D(cuvEnd);
          TGL.StopHighlightMode();

          return;
        }

      // CreateStationObject with a station value is assumed to return a ProfileSupplyPipeStation;
      // the null check below skips drawing otherwise.
      ProfileSupplyPipeStation cuvStartStation = (ProfileSupplyPipeStation)CreateStationObject(CurrentPipeCulvert.CurrentStartStation);
      ProfileSupplyPipeStation cuvEndStation = (ProfileSupplyPipeStation)CreateStationObject(CurrentPipeCulvert.CurrentEndStation);
      ProfileSupplyPipeStation cuvStartStationEnd = new ProfileSupplyPipeStation();
      ProfileSupplyPipeStation cuvEndStationEnd = new ProfileSupplyPipeStation();

      if (cuvStartStation != null && cuvEndStation != null)
      {
        cuvStartStationEnd.StationValue = cuvStartStation.StationValue;
        cuvEndStationEnd.StationValue = cuvEndStation.StationValue;

        // Höhen von Kanal übernehmen und nach möglichkeit bearbeiten, nur die vordere und hintere Position darstellen
        cuvStartStationEnd.Height = cuvStartStation.Height + CurrentPipeCulvert.CurrentStartDeltaH;
        // The culvert stations lie at the same station values as the outer ones, shifted in height
        // by the delta H of each end, with the soil elevation copied unchanged.
        cuvEndStationEnd.Height = cuvEndStation.Height + CurrentPipeCulvert.CurrentEndDeltaH;

        cuvStartStationEnd.SoilElevation = cuvStartStation.SoilElevation;
        cuvEndStationEnd.SoilElevation = cuvEndStation.SoilElevation;

        cuvStartStationEnd.IsCulvert = true;
        cuvEndStationEnd.IsCulvert = true;

        // Profilstation in Düker setzen
        CurrentPipeCulvert.StartStation = cuvStartStation;
        CurrentPipeCulvert.EndStation = cuvEndStation;
        CurrentPipeCulvert.CulvertStartStation = cuvStartStationEnd;
        CurrentPipeCulvert.CulvertEndStation = cuvEndStationEnd;
        if (CurrentProfileLine is ProfileSupplyPipe)
        {
          CurrentPipeCulvert.SetParentProfilePipe(soureProf);
        }


        TGL.StartHighlightMode(false);
        CurrentPipeCulvert.drawObject(TGL);
        TGL.StopHighlightMode();
      }
    }

    /// <summary>
    /// gets station height
    /// </summary>
    /// <param name="station"></param>
    /// <returns></returns>
    protected override double GetStationHeight(CommonDataProfileLineStation station)
    {
      // In soil measure mode the soil elevation is read instead of the pipe height; stations of
      // other types fall back to the base height.
      if (CurrentMeasureType == isl_interface_VL_Definition.MeasureType.soil) // Soil
      {
        if (station is ProfileSupplyPipeStation)
        {
          ProfileSupplyPipeStation canStation = station as ProfileSupplyPipeStation;
          return canStation.SoilElevation;
        }
      }
      return base.GetStationHeight(station);
    }
    /// <summary>
    /// sets station Height
    /// </summary>
    /// <param name="station"></param>
    /// <param name="newHeight"></param>
    protected override void SetStationHeight(CommonDataProfileLineStation station, double newHeight)
    {
      // Mirrors GetStationHeight: in soil mode only the soil elevation is written.
      if (CurrentMeasureType == isl_interface_VL_Definition.MeasureType.soil)// Soil
      {
        ProfileSupplyPipeStation profStation = station as ProfileSupplyPipeStation;
        if (profStation != null)
        {
          profStation.SoilElevation = newHeight;
          return;
        }
      }
      base.SetStationHeight(station, newHeight);
    }

    /// <summary>
    /// creates a profilepolyline of the current profileline, reduced to the current pipeculvert 
    /// <para>(if currentFunction is editPipeCulvert and a currentPipeCulvert was selected)</para>
    /// <para>In the other functions, it returns the same as in the base class</para>
    /// </summary>
    protected override GeoObjectPolyline CreateIncompletePolyline(CommonDataProfileLine profileLine)
    {
      // While editing, the profile is shown without the culvert being edited so it can be redrawn
      // in its new position.
      if (currentFunction == ProfileFunction.EditPipeCulvert)
      {
        CommonDataNamedLine soureProfLine = profileLine.CreateIncompleteLine(new List<solsaBex.isl_interface_ProfileSupplyPipeCulvert> { editablePipeCulvert });
        return soureProfLine.CreatePolyline2D();
      }
      return base.CreateIncompletePolyline(profileLine);
    }

    /// <summary>
    /// Gets a reduced station list, only containing the stations between current pipeculvert
    /// <para>(if currentFunction is editPipeCulvert and a currentPipeCulvert was selected)</para>
    /// <para>In the other functions, it returns the same as in the base class</para>
    /// </summary>
    /// <param name="profileLine"></param>
    /// <returns></returns>
    protected override List<CommonDataProfileLineStation> GetIncompleteStationList(CommonDataProfileLine profileLine)
    {
      if (currentFunction == ProfileFunction.EditPipeCulvert)
      {
        List<CommonDataProfileLineStation> selection = profileLine.GetIncompleteStationList(new List<solsaBex.isl_interface_ProfileSupplyPipeCulvert> { editablePipeCulvert });
        return selection;
      }
      return base.GetIncompleteStationList(profileLine);
    }

    /// <summary>
    /// Overwrite base class
    /// </summary>
    /// <returns></returns>
    protected override CommonDataProfileLineStation CreateStationObject()
    {
      return new ProfileSupplyPipeStation();
    }

    /// <summary>
    /// interpolates the corresponding values of <paramref name="station"/>
    /// </summary>
    /// <param name="station"></param>
    /// <param name="prevStation"></param>
    /// <param name="nextStation"></param>
    protected override void InterpolateAdditionalStationValues(CommonDataProfileLineStation station, CommonDataProfileLineStation prevStation, CommonDataProfileLineStation nextStation)
    {
      double value = 0;

      ProfileSupplyPipeStation prevWaterStation = prevStation as ProfileSupplyPipeStation;

      if (prevWaterStation != null)
      {

        ProfileSupplyPipeStation nextWaterStation = nextStation as ProfileSupplyPipeStation;
        if (nextWaterStation != null)
        {
          // Same linear interpolation as in RemovePipeCulvert, applied to soil elevation; equal
          // neighbour heights avoid division by zero.
          double stationDiff = GeoTool.Get().Diff(prevStation.StationValue, nextStation.StationValue);
          double stationDiffCurrent = GeoTool.Get().Diff(prevStation.StationValue, station.StationValue);

          value = prevWaterStation.SoilElevation;
          double heightdiff = nextWaterStation.SoilElevation - prevWaterStation.SoilElevation;
          if (heightdiff != 0)
          {
            double tanPhi = stationDiff / heightdiff;
            value = prevWaterStation.SoilElevation + stationDiffCurrent / tanPhi;
          }
        }
      }

      // If either neighbour is not a supply pipe station, the soil elevation is set to 0.
      ProfileSupplyPipeStation profStation = station as ProfileSupplyPipeStation;
      if (profStation != null)
      {
        profStation.SoilElevation = value;
      }
    }

    /// <summary>
    /// method that checks a <paramref name="station"/> if it overlaps any culverts
    /// </summary>
    /// <param name="station"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    public override bool CheckFreeStation(CommonDataProfileLineStation station, out string message)
    {
      List<ProfileSupplyPipeCulvert> _listOfAllCulverts = new List<ProfileSupplyPipeCulvert>();

      ProfileSupplyPipe currentPipe = CurrentProfileLine as ProfileSupplyPipe;
      if (currentPipe != null)
      {
        _listOfAllCulverts = currentPipe.GetCulvertList();
      }

      return CheckFreeStation(_listOfAllCulverts, station, out message);
    }

    /// <summary>
    /// method that checks a <paramref name="station"/> if it overlaps any culverts in <paramref name="listOfAllCulverts"/>
    /// </summary>
    /// <param name="listOfAllCulverts"></param>
    /// <param name="station"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    public bool CheckFreeStation(List<ProfileSupplyPipeCulvert> listOfAllCulverts, CommonDataProfileLineStation station, out string message)
    {
      // The pipe diameter is added to the tolerance, so a station closer than diameter plus 1 cm
      // to a culvert end counts as inside it. Example: diameter 0.3 blocks 0.31 beyond each end.
      double tolerance = 0.01; // da es sich sowohl bei der Station, als auch für die Culverts um Berechnete Werte handelt, ist eine gewisse Toleranz notwendig

      var profilePipe = CurrentProfileLine as isl_interface_ProfileSupplyPipe;
      if (profilePipe != null)
      {
        tolerance += profilePipe.IF_GetPipeDiameter();

        // Without a supply pipe profile no culvert check is done and every station is accepted.
        ProfileSupplyPipeCulvert overlappingCuv = listOfAllCulverts.FirstOrDefault(cul => station.StationValue >= (cul.CurrentStartStation - tolerance) && station.StationValue <= (cul.CurrentEndStation + tolerance));

        if (overlappingCuv != null)
        {
          message = "Die eingegebene Station liegt innerhalb eines Düker!";
          return false; // Punkt ist in einem bestehenden Düker, nicht zulässig
        }
      }
      message = "";
      return true; // Punkt ist außerhalb der Düker, alles okay
    }

    /// <summary>
    /// Methode zum Selektieren der Profillinie/Leitung
    /// </summary>
    public override bool SelectLine(string displayText = "Bitte die Leitung auswählen!")
    {
      // reset current pipe
      CurrentProfileLine = null;

      // search all sourcePipes, to select a new sourcePipe
      SupplyPipe selectedSupplyPipe = SupplyPipes._Instance.SelectPipe();
      // Returns false with CurrentProfileLine left null when the user picks no pipe.
      if (selectedSupplyPipe == null)
        return false;

      CurrentProfileLine = new ProfileSupplyPipe(selectedSupplyPipe);
      return true;
    }

    /// <summary>
    /// Methode zum selektieren der {<see cref="ProfileSupplyPipeStation"/>en aus <see cref="CurrentProfileLine">CurrentProfileLine</see>
    /// </summary>
    /// <param name="allowMultiSelect"></param>
    /// <param name="markMode"></param>
    protected override void SelectStationsLocal(bool allowMultiSelect, MarkMode markMode)
    {
      // entweder ganzer Kanal oder Teilstrecken
      if (localGI == null)
      {
        return;
      }

      localGC = localGI.CreateInteractiveContext();
      // TGL wird gebraucht um "dynamisch" Punkte mit der Maus zu selektieren

      localGC.SetDraggingFunction(CallDraggingCheckChangeControlLocal);

      localGC.AddSelectionByType(typeof(ProfileSupplyPipeStation));
      localGC.DisplayText("Bitte Punkt auswählen!");

      InputKind result = localGC.InputCoordAndSelect();

      // A click toggles the station, so clicking a selected station deselects it.
      if (result == InputKind.InputCoord)
      {
        if (localGC.SelectedObject is ProfileSupplyPipeStation station)
        {
          ToggleStationSelection(station);
        }
      }
      localGC.CloseContextOnly();
    }

    /// <summary>
    /// Methode zur Standardanweisung am Startpunkt der Punktselektion
    /// </summary>
    /// <returns></returns>
    protected override string GetSelectStationDisplayText()
    {
      if (currentFunction == ProfileFunction.CreatePipeCulvert || currentFunction == ProfileFunction.EditPipeCulvert)
      {
        if (isStartStationSelection)
        {
          return "Bitte Anfang der Düker wählen!\nWenn ein Teil einer Bestehenden Düker selektiert werden soll, bitte den davor oder dahinterliegenden Punkt nehmen.\nAuf die Schachtpunkte achten, wenn er Düker woanders liegt, sonst wird die Leitung durch den Düker quasi gesperrt.";
        }
        else
        {
          return "Bitte Ende der Düker wählen!";
        }
      }
      return base.GetSelectStationDisplayText();
    }

    /// <summary>
    /// selects the current culvert
    /// </summary>
    /// <returns>true if the user selected a culvert, otherwise false</returns>
    protected bool SelectCulvertLocal()
    {
      // Reset first so a cancelled or wrong pick leaves no previous culvert selected.
      currentPipeCulvert = null;
      if (localGI == null)
      {
        return false;
      }

      localGC = localGI.CreateInteractiveContext();

      localGC.SetDraggingFunction(CallDraggingCheckChangeControlLocal);

      localGC.AddSelectionByType(typeof(isl_interface_ProfileSupplyPipeCulvert));

      localGC.DisplayText("Bitte eine Kanalhaltung wählen!");

      InputKind result = localGC.InputCoordAndSelect();

      if (result == InputKind.InputCoord)
      {
        // Selection is filtered by the interface, but only ProfileSupplyPipeCulvert objects are
        // accepted.
        if (localGC.SelectedObject is ProfileSupplyPipeCulvert cul)
        {
          currentPipeCulvert = cul;
        }
      }
      localGC.CloseContextOnly();

      return currentPipeCulvert != null;
    }
    #endregion

  }
}
