/*
 * Handles the interactive workflow for drawing roof lines and turning them into a roof storey,
 * plus helpers for copying storeys and openings, relinking walls and plaster, and picking points.
 * PerformDachlineCreation repeatedly calls CreateDachLine, stores each finished line in the
 * temporary roof data (_HBData._TempDachData), and on exit hands over to
 * finishDachgeschossCreation for a new roof or finishDachEditing for an edited one. Both finishers
 * apply the UI heights through setRoofLineHeigt, compute the roof shape and clear the temporary
 * data. The picking methods keep preview state in static HB_DraggingMethods fields, which must be
 * set before the interactive context starts so the dragging callback can draw against them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using fenreNo;
using zendaZa;
using DachLineType = solsaBex.isl_interface_HB_Definition.DachLineType;


namespace evneVio
{
  public partial class Fachkonzept
  {
    #region Verwaltung Dachkonstruktion


    /// <summary>
    /// Runs the roof line drawing loop until the user stops. A null line from CreateDachLine means
    /// the user ended drawing; then the loop either exits straight away when an eaves line exists,
    /// or asks whether to quit. finished records a "Yes, quit" answer, so the roof is only
    /// finalised when the loop is left without that answer.
    /// </summary>
    public void PerformDachlineCreation()
    {
      // Puts the shared line editor into plain line mode before any line is drawn.
      baseModuleLineEdit._Instance.SetLineCreationMode(baseModuleLineEdit.CreationMode.Line);
      bool finished = false;

      do
      {
        // Closes an interactive grip context that may still be open, so the line editor gets
        // input.
        if (graphicInteractiveGripTool._Instance.GC != null)
        {
          graphicInteractiveGripTool._Instance.GC.CloseContext();
        }
        HB_DachLine resultLine = CreateDachLine();

        if (resultLine != null)
        {
          // Lines with fewer than two vertices are dropped without being stored.
          if (resultLine._InternalLine.GetVertexCount() > 1)
          {
            // The line type comes from the current UI selection, and each typed line gets its
            // fixed height from the matching UI field; other types keep whatever height
            // HB_DachLine gave them.
            resultLine._LineType = GetCurrentLineType();

            if (resultLine._LineType == DachLineType.Traufe)
            {
              resultLine._FixHeight = GetUITraufehoehe();
            }
            else if (resultLine._LineType == DachLineType.Drempel)
            {
              resultLine._FixHeight = GetUIDrempelhoehe();
            }
            else if (resultLine._LineType == DachLineType.First)
            {
              resultLine._FixHeight = GetUIFirsthoehe();
            }

            // The name is the container's highest line number for this type, taken before the line
            // is added.
            resultLine._Name = _HBData._TempDachData.GeoDach._DachLineContainer.GetHighestLineNumber(resultLine._LineType);

            // Eaves and knee wall lines are closed into polygons, while ridge lines stay open.
            if (resultLine._LineType == DachLineType.Traufe || resultLine._LineType == DachLineType.Drempel) resultLine.Close();

            _HBData._TempDachData.GeoDach._DachLineContainer.AddDachline(resultLine);
            RefreshDachlines();
          }
        }
        else
        {
          // Without any eaves line the roof cannot be finalised, so the user is asked whether to
          // quit editing.
          if (_HBData._TempDachData.GeoDach._DachLineContainer.FindDachline(dachline => dachline._LineType == DachLineType.Traufe) == null)
          {
            DialogResult res = garvotorMessageBox.ShowMessage("Ein Gebäude muss mindestens eine Traufenlinie enthalten!\n\nMöchten Sie das Editieren der Dachlinien beenden?\n", "Dachgeschoss erstellen", new[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage, null);

            if (res == DialogResult.Yes)
            {
              // Quitting here skips both finishers, so the temporary roof data is left unchanged.
              finished = true;
              break;
            }
          }
          else if (_HBData._TempDachData.GeoDach._DachLineContainer.FindDachlineList(dachline => dachline._LineType == DachLineType.Traufe).Count > 0)
          {
            // At least one eaves line exists, so leaving the loop with finished still false
            // finalises the roof.
            break;
          }
          else
          {
            string msg = "";

            if (_HBData._TempDachData.GeoDach._DachLineContainer.FindDachline(dachline => dachline._LineType == DachLineType.Traufe) == null)
            {
              msg = "Ein Gebäude muss mindestens eine Traufenlinie enthalten!\n";
            }
            else if (_HBData._TempDachData.GeoDach._DachLineContainer.FindDachline(dachline => dachline._LineType == DachLineType.Drempel) == null)
            {
              msg = "Ein Gebäude muss mindestens eine Drempellinie enthalten!\n";
            }

            // The shown text is the specific missing-line message, if any, followed by the quit
            // question.
            DialogResult res = garvotorMessageBox.ShowMessage(msg + "\nMöchten Sie das Editieren der Dachlinien beenden?\n", "Dachgeschoss erstellen", new[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage, null);

            if (res == DialogResult.Yes)
            {
              finished = true;
              break;
            }
          }
        }
      } while (true);

      // The right dock panel is closed whether or not the roof is finalised.
      CloseRightDockpanel();

      if (!finished)
      {
        // EditMode picks the finisher: a new roof storey is built, or an existing roof is
        // refreshed.
        if (!_HBData._TempDachData.EditMode) finishDachgeschossCreation(); else finishDachEditing();
      }
    }

    /// <summary>
    /// Lets the user draw one line with the shared line editor and wraps it as a roof line. The
    /// temporary roof lines are drawn first and stay visible while drawing, because the editor gets
    /// DrawTempDachlines as its redraw callback and GetNearbyCutPointOnDachline as its snapping
    /// callback. An empty result gives null, which the caller reads as the end of drawing; a
    /// single-vertex line is still returned.
    /// </summary>
    public HB_DachLine CreateDachLine()
    {
      CommonDataNamedLine resultLine = null;

      resultLine = new CommonDataNamedLine();

      DrawTempDachlines();
      baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(true);
      baseModuleLineEdit._Instance.SetDelegate_DrawRBDachlines(DrawTempDachlines);
      baseModuleLineEdit._Instance.SetDelegate_GetNearbyCutPointOnRBDachline(GetNearbyCutPointOnDachline);
      bool finished = baseModuleLineEdit._Instance.CreateNewLineLocal(false,
      false,
      false,
      false,
      false,
      false,
      false,
      true,
      false,
      false,
      true,
      true,
      resultLine);

      if (resultLine.GetVertexCount() < 1)
      {
        resultLine = null;
      }

      if (resultLine != null)
      {
        return new HB_DachLine(resultLine);
      }
      else
      {
        return null;
      }
    }


    /// <summary>
    /// Turns the temporary roof data into a stored roof and roof storey. After the UI heights are
    /// applied, the shape is computed and the storey is placed on top of the highest floor. The
    /// storey gets the floor's hull, a pass point system picked by the user, an outer wall, and the
    /// roof as a component. Roof lines are shifted so that the first vertex of an eaves line, or
    /// failing that a knee wall line, becomes the origin.
    /// </summary>
    private void finishDachgeschossCreation()
    {
      if (_HBData._TempDachData != null)
      {
        HB_Bauteil dach = _HBData._TempDachData.Dach;
        HB_GeoDach geoDach = _HBData._TempDachData.GeoDach;
        HB_Geschoss dachgeschoss = null;
        // The basic triangulation is removed before the shape is calculated.
        geoDach._DachLineContainer.RemoveBasicTriangulation();

        if (geoDach._DachLineContainer.Count() > 0)
        {
          setRoofLineHeigt(GetUITraufehoehe(), DachLineType.Traufe);
          setRoofLineHeigt(GetUIDrempelhoehe(), DachLineType.Drempel);
          setRoofLineHeigt(GetUIFirsthoehe(), DachLineType.First);

          geoDach._DachLineContainer.CalculateRoofShape();
          // The highest floor supplies the hull curve and the base height for the roof storey.
          HB_Geschoss floor = GetHeighestGeschoss();

          //find the attic floor
          dachgeschoss = _HBData._ActGebaeude.GetDachgeschoss();

          //if there is no attic, create one
          if (dachgeschoss == null)
          {
            dachgeschoss = new HB_Geschoss();
            _HBData._ActGebaeude._GeschossList.Add(dachgeschoss);
          }

          //link the "Dach" object to the attic floor-object
          dach._ParentLink = new HB_GuidParent(dachgeschoss._MyID);

          //get a traufe or a drempel to "natural" override the Passpoint
          HB_DachLine actDachline = geoDach._DachLineContainer.FindDachline(dachLine => dachLine._LineType == DachLineType.Traufe);
          if (actDachline == null)
          {
            actDachline = geoDach._DachLineContainer.FindDachline(dachLine => dachLine._LineType == DachLineType.Drempel);

            if (actDachline != null)
            {
              actDachline._LineType = DachLineType.Traufe;  //for the GC to realize that we use a Drempel for the position
            }
            else
            {
              // Without any eaves or knee wall line there is no reference point, so the method
              // returns here; _TempDachData is not cleared, and the roof is not added to the
              // lists.
              return;
            }
          }

          // Worked example: an eaves line starting at (3, 4) with a roof height of 2.5 gives a
          // pass point of (3, 4, 2.5) and an end point of (13, 4, 2.5), so the roof's local X axis
          // runs along global X.
          GeoPoint3D natPasspoint = new GeoPoint3D(actDachline._InternalLine.VertexList[0].X, actDachline._InternalLine.VertexList[0].Y, _HBData._TempDachData.Dachhoehe);
          dach._StartPoint = natPasspoint;
          dach._EndPoint = new GeoPoint3D(natPasspoint.X + 10, natPasspoint.Y, natPasspoint.Z);
          dach._GeoLink = new HB_GuidGeoObject(geoDach._MyID);
          // The geo object records one more link, because the roof now refers to it.
          geoDach._Verlinkungen += 1;

          //attic floor
          CommonDataNamedLine hullcurve = floor.getActualHullcurve();
          dachgeschoss._Ebenennummer = 0; //set after sorting
          // Worked example: a top floor at 0.0 with a height of 2.75 puts the roof storey base at
          // 2.75; with a highest roof line at 8.0, the storey height becomes 8.0 - 2.75 = 5.25.
          dachgeschoss._OKBodenplatte = floor._OKBodenplatte + floor._Geschosshoehe; //because of recalculate reset
          dachgeschoss._Geschosshoehe = geoDach._DachLineContainer.GetMaxHeight() - dachgeschoss._OKBodenplatte; //because of recalculate reset
          dachgeschoss._MyEbene = HB_Geschoss.Ebene.Dachgeschoss;
          dachgeschoss._Hullcurve = GeoToolHB.TransformToStartPointZero(hullcurve);
          // The wall thickness from the layer definition is the offset for the pass point preview.
          // Its sign is flipped for a counter-clockwise hull, so 0.365 becomes -0.365, and the
          // offset then falls on the same side of the hull for either orientation.
          double verschneidung = 0;
          solsaBex.garvotor_interface_oberbauten3D_oberbau bma = _HBData._TempDachData.LayerWandLink.GetLayerDef();
          if (bma != null)
          {
            verschneidung = bma.IF_GetDicke();
          }
          if (!GeoToolHB.isNamedLineClockwise(hullcurve))
          {
            verschneidung = -verschneidung;
          }
          dachgeschoss._StartPoint = new GeoPoint3D(hullcurve.VertexList[0].X, hullcurve.VertexList[0].Y, _HBData._TempDachData.Dachhoehe);
          GeoPoint3D passpoint = null;
          GeoPoint3D direction = null;

          // The user picks the storey's origin and X direction here; the roof line container is
          // passed so the roof lines can be previewed while dragging.
          pickPassPoints(hullcurve, verschneidung, geoDach._DachLineContainer, ref passpoint, ref direction);
          dachgeschoss._PassPoint = passpoint;
          dachgeschoss._DirectionPoint = direction;
          GeoToolHB.calculateGeschoss(dachgeschoss);

          //calculate the dachlines relative to the startpoint of the attic floor (which is now start of the new "passpoint-start-hullline")
          geoDach._DachLineContainer.TransformToStartPointZero(natPasspoint);

          createAussenwand(hullcurve, _HBData._TempDachData.LayerWandLink._InternalGuid, dachgeschoss);

          //link passpoint for element in passpointsystem
          if (dachgeschoss._PassPoint != null)
          {
            // The roof's 3D points exist only when a pass point was picked; a cancelled pick
            // leaves them unset.
            dach._StartPoint3D = GeoToolHB.transformPointToPasspoint(dach._StartPoint, dachgeschoss._PassPoint, dachgeschoss._DirectionPoint);
            dach._EndPoint3D = GeoToolHB.transformPointToPasspoint(dach._EndPoint, dachgeschoss._PassPoint, dachgeschoss._DirectionPoint);
          }

          // add all Bauteile to the Dachgeschoss
          dachgeschoss._BauteilList.AddGuid(dach._MyID);
          // The roof data is cleared here, but local references keep dach, geoDach and
          // dachgeschoss for the steps below.
          _HBData._TempDachData = null;
        }
        else
        {
          _HBData._TempDachData = null;

          return;
        }

        // The component and its geometry are registered only after the storey setup has finished.
        _HBData._BauteilList.Add(dach._MyID, dach);
        _HBData._GeoBaseList.Add(geoDach._MyID, geoDach);

        //do a full recalculation
        // calculate all objects with new aktiv geschoß
        dach.CalculateMe(geoDach, true);

        // Selects the new roof in the new roof storey, so the UI shows the result.
        setActObject(true, _HBData._ActGebaeude, dachgeschoss, null, HB_Geschoss.ListType.Bauteil, null, dach, null, null, null, null);
      }
    }

    /// <summary>
    /// Ends the editing of an existing roof. Refresh needs the temporary data, so the triangulation
    /// is removed and the roof is redrawn before that data is cleared.
    /// </summary>
    private void finishDachEditing()
    {
      if (_HBData._TempDachData != null)
      {
        _HBData._TempDachData.GeoDach._DachLineContainer.RemoveBasicTriangulation();
        RefreshEditedDach(); // Geändertes Dach neu anzeigen
        _HBData._TempDachData = null;
      }
    }

    /// <summary>
    /// Applies the edited temporary roof lines to the original roof. Heights are applied and the
    /// shape is calculated on a copy of the temporary container, so the temporary lines stay in
    /// their drawing coordinates. The copy is moved relative to the original roof's start point and
    /// replaces the original geo roof's container before the roof is recalculated. Outside edit
    /// mode, or when no usable line exists, nothing changes.
    /// </summary>
    public void RefreshEditedDach()
    {
      if (_HBData._TempDachData != null)
      {
        if (_HBData._TempDachData.EditMode)
        {
          HB_Bauteil originalDach = _HBData._TempDachData.Dach;
          HB_GeoDach originalGeoDach = (HB_GeoDach)originalDach.GetGeoObject();
          HB_GeoDach destinationGeoDach = _HBData._TempDachData.GeoDach;
          HB_Geschoss dachgeschoss = originalDach.GetParentGeschoss();
          setRoofLineHeigt(GetUITraufehoehe(), DachLineType.Traufe);
          setRoofLineHeigt(GetUIDrempelhoehe(), DachLineType.Drempel);
          setRoofLineHeigt(GetUIFirsthoehe(), DachLineType.First);
          HB_DachLineContainer clonedContainer = destinationGeoDach._DachLineContainer.CreateCopy();
          if (clonedContainer.Count() > 0)
          {
            clonedContainer.CalculateRoofShape();

            //get a traufe or a drempel to "natural" override the Passpoint
            HB_DachLine actDachline = clonedContainer.FindDachline(dachLine => dachLine._LineType == DachLineType.Traufe);


            if (actDachline == null)
            {
              actDachline = clonedContainer.FindDachline(dachLine => dachLine._LineType == DachLineType.Drempel);

              if (actDachline != null)
              {
                // The copy's line type is changed, not the line in the temporary container.
                actDachline._LineType = DachLineType.Traufe;  //for the GC to realize that we use a Drempel for the position
              }
              else
              {
                return;
              }
            }
            // The shift uses the original roof's existing start point, so the edited lines keep
            // the roof's placement instead of picking a new pass point.
            clonedContainer.TransformToStartPointZero(originalDach._StartPoint);
            originalGeoDach._DachLineContainer = clonedContainer;
          }
          else
          {
            return;
          }

          bool recalcOk = originalDach.CalculateMe(originalGeoDach, true);

          //do a full recalculation
          // calculate all objects with new active geschoß
          // select the new amount of actual objects in DockingWindow

          setActObject(true, _HBData._ActGebaeude, dachgeschoss, null, HB_Geschoss.ListType.Bauteil, null, originalDach, null, null, null, null);
        }
      }
    }

    /// <summary>
    /// Redraws all temporary roof lines with no highlight; the line editor calls this as its redraw
    /// callback.
    /// </summary>
    public void DrawTempDachlines()
    {
      HightlightTempDachline(null);
    }

    /// <summary>
    /// Rebuilds the temporary graphics layer from scratch: all temporary roof lines and their
    /// points in cyan, then the given line in a highlight overlay on top. The given line must be an
    /// HB_DachLine, because it is cast before drawing. The temporary layer is redrawn even when
    /// there is no roof data.
    /// </summary>
    public void HightlightTempDachline(isl_interface_HB_DachLine dachline)
    {
      BuildingModuleInterface.GI.TGL.Clear();

      if (_HBData._TempDachData != null)
      {
        BuildingModuleInterface.GI.TGL.AddBorderFillModes(true, false);
        BuildingModuleInterface.GI.TGL.AddColorDef(Color.Cyan);
        _HBData._TempDachData.GeoDach._DachLineContainer.drawObject(BuildingModuleInterface.GI.TGL);
        _HBData._TempDachData.GeoDach._DachLineContainer.DrawAllPoints(BuildingModuleInterface.GI.TGL);
      }

      if (dachline != null)
      {
        BuildingModuleInterface.GI.TGL.StartHighlightModeWithBlur(false);
        BuildingModuleInterface.GI.TGL.StartOverlayMode();
        bool ready = ((HB_DachLine)dachline).drawObject(BuildingModuleInterface.GI.TGL);
        BuildingModuleInterface.GI.TGL.StopOverlayMode();
        BuildingModuleInterface.GI.TGL.StopHighlightMode();
      }

      BuildingModuleInterface.GI.RedrawTemp();
    }

    /// <summary>
    /// Snapping callback for the line editor. It copies the line being drawn, appends the pick
    /// point at the height of the current line type, and asks the container for a cut point near
    /// that last vertex. Without temporary roof data, the pick point itself is returned as a 3D
    /// point.
    /// </summary>
    private GeoPoint3D GetNearbyCutPointOnDachline(CommonDataNamedLine currentLine, GeoPoint pickPoint)
    {
      if (_HBData._TempDachData != null)
      {
        DachLineType lt = GetCurrentLineType();
        double ht = GetUIHeightByType(lt);

        // Linien erzeugen
        CommonDataNamedLine dachlineHull = currentLine.CreateCopy();
        CommonDataLineVertex startVertexAlt = dachlineHull.AddPoint(pickPoint.X, pickPoint.Y, ht, 0);
        HB_DachLine actDachline = new HB_DachLine(dachlineHull, lt, ht);

        return _HBData._TempDachData.GeoDach._DachLineContainer.GetNearbyCutPointOnDachline(actDachline,
            actDachline._InternalLine.VertexList.Count - 1);
      }

      return new GeoPoint3D(pickPoint);
    }

    #endregion


    #region Hilfsmethoden Dach
    /// <summary>
    /// Gives every temporary roof line of the given type the given height, both on its geometry and
    /// in _FixHeight, so later calculations find the same value in both places.
    /// </summary>
    private void setRoofLineHeigt(double height, DachLineType roofLineType)
    {
      if (_HBData._TempDachData != null)
      {
        foreach (HB_DachLine dachline in _HBData._TempDachData.GeoDach._DachLineContainer.FindDachlineList(line => line._LineType == roofLineType))
        {
          dachline.SetHeight(height);
          dachline._FixHeight = height;
        }
      }
    }

    #endregion


    #region setze Kopie in's Gebäude
    /// <summary>
    /// Adds amount copies of originalGeschoss to the current building, one per pass; each pass
    /// copies the original, not the previous clone. The copy link list is cleared before each copy,
    /// so GetCopyObjectID only sees links from the copy that is being made. After all copies, the
    /// roof storey and outer plaster are recalculated, and the last clone is selected; with amount
    /// zero or less no copy is made, and null is passed as the floor.
    /// </summary>
    public void CopyGeschoss(HB_Geschoss originalGeschoss, int amount, bool copyUp)
    {
      HB_Geschoss cloneGeschoss = null;

      while (amount > 0)
      {
        _HBData._TempCopyLinkList.Clear();

        // Floors are sorted before copying and again after adding the clone, so the clone's level
        // fits its new position.
        SortAllFloors();

        HB_Geschoss cloneGeschosse = originalGeschoss.CreateCopy(true, copyUp, 0.0, 0.0);
        _HBData._ActGebaeude._GeschossList.Add(cloneGeschosse);

        SortAllFloors();

        bool ready = cloneGeschosse.CalculateMe();

        _HBData._LatestEbene = cloneGeschosse._MyEbene;
        cloneGeschoss = cloneGeschosse;
        amount--;
      }

      SortAllFloors();

      CalcDach(_HBData._ActGebaeude);   // recalculate Dachgeschoss
      CalcAussenputz(_HBData._ActGebaeude); //recalculate Aussenputz, because of removal of Objects the CopyLink is clear

      setActObject(true, _HBData._ActGebaeude, cloneGeschoss, null, HB_Geschoss.ListType.keine, null);

      _HBData._TempCopyLinkList.Clear();
    }
    #endregion


    #region setze Kopie von Bauteilen in's Geschoß

    /// <summary>
    /// Lets the user pick windows, doors or openings one after another and creates a new wall
    /// opening for each one. The new opening has the same height position, width and length, and
    /// the same lintel height, bearing width and Zulage flag. The loop ends when a pick returns
    /// nothing or the picked opening has no geometry.
    /// </summary>
    public void CopyFensterOrTuer()
    {
      // Ausgangsbasis für die einzuspiegelnden Objekten

      double orgSturzHoehe = 0;
      double orgSturzAuflagerbreite = 0;
      bool orgSturzIsZulage = false;

      HB_Aussparung orgAussparungFenster = null;
      HB_GeoBase orgFenster = null;
      HB_GeoBase newFenster = null;
      HB_Aussparung orgAussparungSturz = null;


      while (true)
      {
        // pick first element
        orgAussparungFenster = pickFensterOrTuer();

        if (orgAussparungFenster == null) break;

        orgFenster = orgAussparungFenster.GetGeoObject();
        newFenster = null;
        orgAussparungSturz = null;

        if (orgFenster == null) break;

        if (orgFenster is HB_GeoFenster) newFenster = new HB_GeoFenster();
        else if (orgFenster is HB_GeoTuer) newFenster = new HB_GeoTuer();
        else if (orgFenster is HB_GeoDurchbruch) newFenster = new HB_GeoDurchbruch();

        // The lintel values are reset for each pick, so an opening without a lintel does not
        // inherit the previous one's values.
        orgSturzHoehe = 0;
        orgSturzAuflagerbreite = 0;
        orgSturzIsZulage = false;
        orgAussparungSturz = orgFenster.GetSturz();
        if (orgAussparungSturz != null)
        {
          HB_GeoSturz _orgGeoSturz = ((HB_GeoSturz)orgAussparungSturz.GetGeoObject());
          orgSturzHoehe = _orgGeoSturz._Length;
          orgSturzAuflagerbreite = _orgGeoSturz._Auflagerbreite;
          orgSturzIsZulage = orgAussparungSturz._IsZulage;
        }

        createWandAussparung(getNextAussparungsName(),
          orgAussparungFenster._StartPoint.Y, orgFenster._Width, orgFenster._Length,
          orgSturzHoehe, orgSturzAuflagerbreite, orgSturzIsZulage, new HB_Aussparung(), newFenster, false, true);
      } // while TRUE

    }

    #endregion


    #region get Copy of a Object
    /// <summary>
    /// Looks up the copy of an object in the current copy link list, as filled during CopyGeschoss.
    /// The first matching link wins, and Guid.Empty means no copy was recorded.
    /// </summary>
    public Guid GetCopyObjectID(Guid originalObjectID)
    {
      foreach (HB_CopyLink cl in _HBData._TempCopyLinkList)
      {
        if (cl._OriginalObjektID == originalObjectID) return cl._CopyObjektID;
      }

      return Guid.Empty;
    }
    #endregion


    #region Verlinkung von Wänden
    /// <summary>
    /// Relinks both sides of a wall. For each side with a link object, the wall offset is reset,
    /// the link object is registered if it is new, the link is recalculated, and the linked walls
    /// are collected. The list passed in is always replaced by a new one, so the caller gets only
    /// the walls found in this call.
    /// </summary>
    public void LinkingWalls(HB_Bauteil wand, HB_ObjectBase wallParent, ref List<HB_Bauteil> linkedBauteilList, ref HB_WandLinkObject linkObjectRight, ref HB_WandLinkObject linkObjectLeft)
    {
      linkedBauteilList = new List<HB_Bauteil>();

      linkObjectRight = GeoToolHB.getWallLinkObject(wand, HB_WandLinkSegment.Side.rechts, wallParent);
      linkObjectLeft = GeoToolHB.getWallLinkObject(wand, HB_WandLinkSegment.Side.links, wallParent);

      // first we "unintersect" and calculate...
      if (linkObjectRight != null)
      {
        GeoToolHB.resetWallOffset(linkObjectRight);
        if (!ExistWallLinkObject(linkObjectRight)) _HBData._WandLinkObjectList.Add(linkObjectRight);
        GeoToolHB.calcWallLinkObject(linkObjectRight);
        cachingLinkedWalls(ref linkedBauteilList, linkObjectRight);

      }

      if (linkObjectLeft != null)
      {
        GeoToolHB.resetWallOffset(linkObjectLeft);
        if (!ExistWallLinkObject(linkObjectLeft)) _HBData._WandLinkObjectList.Add(linkObjectLeft);
        GeoToolHB.calcWallLinkObject(linkObjectLeft);
        cachingLinkedWalls(ref linkedBauteilList, linkObjectLeft);
      }
    }

    /// <summary>
    /// Relinks one wall side. Without a link object, that side's offset is still reset and the wall
    /// alone is recalculated, and the returned list stays empty.
    /// </summary>
    public void LinkingWalls(HB_Bauteil wand, HB_WandLinkSegment.Side wandseite, HB_ObjectBase wallParent, ref List<HB_Bauteil> linkedBauteilList, ref HB_WandLinkObject linkObject)
    {
      linkedBauteilList = new List<HB_Bauteil>();

      linkObject = GeoToolHB.getWallLinkObject(wand, wandseite, wallParent);

      // first we "unintersect" and calculate...
      if (linkObject != null)
      {
        GeoToolHB.resetWallOffset(linkObject);
        if (!ExistWallLinkObject(linkObject)) _HBData._WandLinkObjectList.Add(linkObject);
        GeoToolHB.calcWallLinkObject(linkObject);
        cachingLinkedWalls(ref linkedBauteilList, linkObject);
      }
      else
      {
        GeoToolHB.resetWallOffset(wand, wandseite);  // unintersect the spezific side of the wall
        wand.CalculateMe(true);

      }

    }
    #endregion


    #region Verlinkung von Putzen
    /// <summary>
    /// Finds the plaster links on the right and left of a plaster layer, resets their offsets, adds
    /// them to the plaster link list and recalculates them. The adjacent layers come back through
    /// the ref parameters, set by the out arguments of getPutzLink.
    /// </summary>
    public void LinkingPlaster(HB_Schicht putz, ref HB_Schicht linkSchicht1, ref HB_Schicht linkSchicht2)
    {
      linkSchicht1 = null;
      linkSchicht2 = null;

      HB_PutzLink putzLink1 = GeoToolHB.getPutzLink(putz, HB_PutzLink.Side.rechts, out linkSchicht1);
      HB_PutzLink putzLink2 = GeoToolHB.getPutzLink(putz, HB_PutzLink.Side.links, out linkSchicht2);

      if (putzLink1 != null)
      {
        GeoToolHB.resetPutzOffset(putzLink1);
        _HBData._PutzLinkList.Add(putzLink1);
        GeoToolHB.calcPutzLink(putzLink1);
      }

      if (putzLink2 != null)
      {
        GeoToolHB.resetPutzOffset(putzLink2);
        _HBData._PutzLinkList.Add(putzLink2);
        GeoToolHB.calcPutzLink(putzLink2);
      }
    }
    #endregion


    #region Neuberechnen von evt. Bodenflächen
    /// <summary>
    /// Recalculates every floor build-up component of the storey whose hull contains the pillar's
    /// start point or has it on its edge (tolerance 0); other components are left alone.
    /// </summary>
    public void CalculateFloorStructureAnewByPillar(HB_Geschoss geschoss, HB_Bauteil stuetze)
    {
      foreach (HB_GuidBauteil at in geschoss._BauteilList._InternalList)
      {
        HB_Bauteil ba = at.GetBauteil();
        HB_GeoBase geo = ba.GetGeoObject();
        if (geo is HB_GeoBodenaufbau)
        {
          if (GeoToolHB.isPointInsideOrOnPolyline(geo.getActualHullcurve(), stuetze._StartPoint, 0))
          {
            bool ready = ba.CalculateMe(true);
          }
        }
      }
    }
    #endregion

    #region pick Points
    /// <summary>
    /// Shows the storey region contours and lets the user draw a polygon into the shared
    /// HB_DraggingMethods._CurrentLine. A copy of that line is returned when CreateNewLineLocal
    /// returns true, otherwise null.
    /// </summary>
    public CommonDataNamedLine pickGeschossPolygon()
    {
      // first draw some contours of all geschoss-polygons
      DrawRegionTemp();
      // The shared line is cleared between the two redraws, so no earlier polygon is shown in the
      // preview.
      HB_DraggingMethods._CurrentLine.Clear();
      DrawRegionTemp();

      // now let the user pick a polygon
      baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(true);
      bool userAborted = baseModuleLineEdit._Instance.CreateNewLineLocal(true,
        false,
        false, false, false, false,
        HB_DraggingMethods._CurrentLine);

      if (userAborted) return GeoToolHB.CreateNamedLineCopy(HB_DraggingMethods._CurrentLine, true);

      return null;
    }

    /// <summary>
    /// Same as pickGeschossPolygon, but the line is cleared before the single redraw.
    /// </summary>
    public CommonDataNamedLine pickDurchbruchPolygon()
    {
      HB_DraggingMethods._CurrentLine.Clear();
      DrawRegionTemp();

      // now let the user pick a polygon
      baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(true);
      bool userAborted = baseModuleLineEdit._Instance.CreateNewLineLocal(true,
        false,
        false, false, false, false,
        HB_DraggingMethods._CurrentLine);

      if (userAborted) return GeoToolHB.CreateNamedLineCopy(HB_DraggingMethods._CurrentLine, true);

      return null;
    }

    /// <summary>
    /// Asks for a start point and a target point of a shift, either as a snapped point object or as
    /// a typed coordinate; both points get Z = 0. The caller's originPoint only seeds the preview
    /// and is then reset. The method returns true only after both points are set. Any other input
    /// before the start point re-prompts; after it, it ends with false, leaving originPoint set and
    /// newPoint unchanged.
    /// </summary>
    public bool pickShiftingPoints(CommonDataNamedLine geschossHullcurve, ref GeoPoint3D originPoint, ref GeoPoint3D newPoint)
    {
      HB_DraggingMethods._CurrentLine = geschossHullcurve;
      HB_DraggingMethods._StartPointOnAxis = originPoint; // so the user instantly can see the point he is setting instead of thinking the old point is the new one
      originPoint = null;
      bool result = false;

      // GC is a member field, so this context replaces any context stored there before.
      GC = GeoToolHB.CreateInteractiveContext();

      GC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(HB_DraggingMethods.CallDraggingMovePassPoint));

      while (true)
      {
        if (originPoint == null)
        {
          GC.DisplayText("Startpunkt für die Verschiebung !");
        }
        else
        {
          GC.DisplayText("Zielpunkt für die Verschiebung !");
        }

        GC.AddSelectionByType(typeof(InterfacePointBase));
        InputKind inputType = GC.InputCoordAndSelect();

        if (inputType == InputKind.InputSelect)
        {
          InterfacePointBase _point = (InterfacePointBase)GC.SelectedObject;

          if (originPoint == null)
          {
            originPoint = new GeoPoint3D(_point.X, _point.Y, 0.0);
            HB_DraggingMethods._StartPointOnAxis = originPoint;
            continue;
          }
          else
          {
            newPoint = new GeoPoint3D(_point.X, _point.Y, 0.0);
            HB_DraggingMethods._StartPointOnAxis = newPoint;
            result = true;
            break;
          }
        }
        else if (inputType == InputKind.InputCoord)
        {
          double valX = GC.SelectedCoordX;
          double valY = GC.SelectedCoordY;

          if (originPoint == null)
          {
            originPoint = new GeoPoint3D(valX, valY, 0.0);
            HB_DraggingMethods._StartPointOnAxis = originPoint;
            continue;
          }
          else
          {
            newPoint = new GeoPoint3D(valX, valY, 0.0);
            HB_DraggingMethods._StartPointOnAxis = newPoint;
            result = true;
            break;
          }
        }
        else
        {
          if (originPoint != null) break;
        }
      } // while TRUE

      GC.CloseContextOnly();

      return result;
    }

    /// <summary>
    /// Pass point pick with a roof line preview: the container is stored for the dragging callback
    /// before the shared picking loop runs.
    /// </summary>
    public void pickPassPoints(CommonDataNamedLine geschossHullcurve, double wandstaerke, HB_DachLineContainer dachlineContainer, ref GeoPoint3D originPoint, ref GeoPoint3D directionPoint)
    {
      HB_DraggingMethods._CurrentLine = geschossHullcurve;
      HB_DraggingMethods._Wandstaerke = wandstaerke;
      HB_DraggingMethods._CurrentDachlineContainer = dachlineContainer;

      pickPassPoints(ref originPoint, ref directionPoint);
    }

    /// <summary>
    /// Pass point pick without roof lines: the container is cleared, so a preview from an earlier
    /// roof pick does not show up.
    /// </summary>
    public void pickPassPoints(CommonDataNamedLine geschossHullcurve, double wandstaerke, ref GeoPoint3D originPoint, ref GeoPoint3D directionPoint)
    {
      HB_DraggingMethods._CurrentLine = geschossHullcurve;
      HB_DraggingMethods._Wandstaerke = wandstaerke;
      HB_DraggingMethods._CurrentDachlineContainer = null;

      pickPassPoints(ref originPoint, ref directionPoint);
    }

    /// <summary>
    /// Asks for the origin and then a point on the X axis of a local coordinate system; points are
    /// snapped or typed, and Z is always 0. The incoming values only seed the preview and are then
    /// reset to null. Once both points are set the loop ends. Any other input before the origin
    /// re-prompts; after it, the loop ends with directionPoint still null, which callers such as
    /// finishDachgeschossCreation must handle.
    /// </summary>
    public void pickPassPoints(ref GeoPoint3D originPoint, ref GeoPoint3D directionPoint)
    {
      HB_DraggingMethods._StartPointOnAxis = originPoint;
      HB_DraggingMethods._EndPointOnAxis = directionPoint;

      originPoint = null;
      directionPoint = null;

      GC = GeoToolHB.CreateInteractiveContext();

      GC.DisplayText("Wählen Sie den Startpunkt für das Koordinatensystem!");
      GC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(HB_DraggingMethods.CallDraggingMovePassPoint));

      while (true)
      {
        if (originPoint == null)
        {
          GC.DisplayText("Eckpunkt für das Koordinatensystem z.B.: linke Ecke eingeben!");
        }
        else
        {
          GC.DisplayText("Richtung für die X-Achse des Koordinatensystems eingeben!");
        }

        GC.AddSelectionByType(typeof(InterfacePointBase));
        InputKind inputType = GC.InputCoordAndSelect();

        if (inputType == InputKind.InputSelect)
        {
          InterfacePointBase _point = (InterfacePointBase)GC.SelectedObject;

          // first any point is used as originPoint
          if (originPoint == null)
          {
            originPoint = new GeoPoint3D(_point.X, _point.Y, 0.0);
            HB_DraggingMethods._StartPointOnAxis = originPoint;
            continue;
          }
          else
          {
            if (directionPoint == null)
            {
              directionPoint = new GeoPoint3D(_point.X, _point.Y, 0.0);
              break;
            }
            else
            {
              if (directionPoint.X == originPoint.X && directionPoint.Y == originPoint.Y) break;
              else
              {
                directionPoint = new GeoPoint3D(_point.X, _point.Y, 0.0);
                break;
              }
            }
          }
        }
        else if (inputType == InputKind.InputCoord)
        {
          double valX = GC.SelectedCoordX;
          double valY = GC.SelectedCoordY;

          // first any point is used as originPoint
          if (originPoint == null)
          {
            originPoint = new GeoPoint3D(valX, valY, 0.0);
            HB_DraggingMethods._StartPointOnAxis = originPoint;
            continue;
          }
          else
          {
            if (directionPoint == null)
            {
              directionPoint = new GeoPoint3D(valX, valY, 0.0);
              break;
            }
            else
            {
              if (directionPoint.X == originPoint.X && directionPoint.Y == originPoint.Y) break;
              else
              {
                directionPoint = new GeoPoint3D(valX, valY, 0.0);
                break;
              }
            }
          }
        }
        else
        {
          if (originPoint != null) break;
        }
      } // while TRUE

      // Only the context is closed; the HB_DraggingMethods preview fields keep their last values.
      GC.CloseContextOnly();
    }
    #endregion
  }
}
