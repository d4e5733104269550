/*
 * Renders the sewer network of this partial class into display lists. drawNetData rebuilds the
 * main list gc.GL with manholes, pipes and connectors, their 3D objects and excavation or fill
 * volumes, the crossings, the cuts and a trench-bottom polyline. The other draw methods put
 * transient highlights into GC.TGL and then call GC.RedrawTemp. drawConnctor is shared by the full
 * redraw and by the temporary highlights, and it hands label placement to drawConnText and
 * drawKostentraegerStat. Pen, colour, width and layer calls are issued before the Add… calls they
 * style, so their order matters. The interactive methods open a context, register a dragging
 * function on a static helper, read input and close the context.
 */
using System;
using System.Drawing;
using solsaBex;
using lorlaZa;
using torvaRel;
using fennoNor;
using dalbetia;
using System.Drawing.Drawing2D;
using GeometrieManager;

namespace WeldeLin
{
  public partial class WeldeLin : lorlaZa.graphicInteractivePropertyDataBase

  {
    /// <summary>
    /// Rebuilds gc.GL from the dictionaries of manholes, pipes and connectors. When isTempMode is
    /// true, selected objects are drawn with the temp flag set, which triples the connector width
    /// in drawConnctor.
    /// </summary>
    public void drawNetData(graphicDataSourceModule gc, bool isTempMode = false)
    {
      // If the visibility flag is false, the method returns before Clear, so the previous contents
      // of gc.GL stay in place.
      if (!kanalModuleInterface._Instance.IsVisibleByNode)
      {
        return;
      }

      gc.GL.Clear();
      gc.GL.AddAdaptiveModes(false, false);
      gc.GL.AddBorderFillModes(true, false);

      Pen standardPen = new Pen(Color.Black);
      Pen whitePen = new Pen(Color.White);


      
      // The rain-water and mixed-water pens are fields, so the dash style set here stays on them
      // after this call. Outside print mode they are dashed, and in print mode they are solid.
      if (_moduleOptions.IsPrintMode == WeldeLin.garvotor_Decision.nein)
      {
        penRainWater.DashStyle = DashStyle.Dash;
        penMixedWater.DashStyle = DashStyle.DashDotDot;
      }
      else
      {
        penRainWater.DashStyle = DashStyle.Solid;
        penMixedWater.DashStyle = DashStyle.Solid;
      }

      // Caps and dash offset are set on every call, whatever the print mode.
      penMixedWater.StartCap = LineCap.Round;
      penMixedWater.EndCap = LineCap.Round;
      penMixedWater.DashOffset = 20;

      penWasteWater.DashStyle = DashStyle.Solid;
      penWasteWater.StartCap = LineCap.Round;
      penWasteWater.EndCap = LineCap.Round;
      penWasteWater.DashOffset = 20;

      penRainWater.StartCap = LineCap.Round;
      penRainWater.EndCap = LineCap.Round;
      penRainWater.DashOffset = 20;
      
      gc.GL.AddPenBrush(standardPen, standardBrush);
      foreach (GarvotorSchacht mh in dictManholes.Values)
      {
        // In finalization space, a manhole is drawn only if it is finalized and its
        // TotalFinalizationReal is not later than _deadLine. For example, with a deadline of 5, an
        // item with a total of 7 is skipped.
        if (_isFinalizationSpace)
        {
          if (mh.IsFinalizedReal == false)
          {
            continue;
          }
          if (mh.IsFinalizedReal)
          {
            if (mh.TotalFinalizationReal > _deadLine)
            {
              continue;
            }
          }
        }

        if (isTempMode && mh.isSelected)
        {
          drawStandardManhole(gc.GL, mh, false, true);
        }
        else
        {
          drawStandardManhole(gc.GL, mh, false);
        }

        mh.draw3DObjects(gc.GL);

        // None and cutGlobal add the excavation volumes, fill adds the backfill volumes, and any
        // other 3D mode adds no volumes.
        if (Get().draw3DType == draw3DTypes.none || Get().draw3DType == draw3DTypes.cutGlobal)
        {
          addLocalVolumes(gc, mh.AushubObjekte);
        }
        else if (Get().draw3DType == draw3DTypes.fill)
        {
          addLocalVolumes(gc, mh.VerfuellObjekte);
        }
      }

      foreach (GarvotorHaltung myPipe in Get().dictPipes.Values)
      {
        // Pipes follow their own rule. An unfinalized pipe with an empty FinalList is skipped, as
        // is a finalized pipe with an empty FinalList that is past the deadline. Any pipe with
        // entries in FinalList is drawn only in part, through drawPartOfPipe, and skips the 3D
        // objects and volumes below.
        if (_isFinalizationSpace)
        {
          if (myPipe.IsFinalizedReal == false)
          {
            if (myPipe.FinalList.Count == 0)
            {
              continue; //--> ganze Haltung muss ggf weg
            }
          }
          if (myPipe.IsFinalizedReal == true)
          {
            if (myPipe.FinalList.Count == 0)
            {
              if (myPipe.TotalFinalizationReal > _deadLine)
              {
                continue; //--> aktueller Verlauf
              }
            }
          }
          if (myPipe.FinalList.Count > 0)
          {
            drawPartOfPipe(gc.GL, myPipe); // Teilstück gelöscht; restliche Haltung wird nun gezeichnet
            continue;
          }
        }


        if (isTempMode && myPipe.isSelected)
        {
          drawStandardPipe(gc.GL, myPipe, false, true);
        }
        else
        {
          drawStandardPipe(gc.GL, myPipe);
        }

        // The partsDetail mode switches to the detailed 3D representation of the pipe.
        if (draw3DType == draw3DTypes.partsDetail)
        {
          myPipe.draw3DObjectsDetail(gc.GL);
        }
        else
        {
          myPipe.draw3DObjects(gc.GL);
        }

        // A second pipe, if present, adds its own 3D objects but no 2D line and no volumes.
        if (myPipe.SecondPipe != null)
        {
          myPipe.SecondPipe.draw3DObjects(gc.GL);
        }
        if (Get().draw3DType == draw3DTypes.none || Get().draw3DType == draw3DTypes.cutGlobal)
        {
          addLocalVolumes(gc, myPipe.AushubObjekte);
        }
        else if (Get().draw3DType == draw3DTypes.fill)
        {
          addLocalVolumes(gc, myPipe.VerfuellObjekte);
        }
      }

      foreach (GarvotorHausanschluss myConnector in dictConnectors.Values)
      {
        // Connectors use the same finalization filter as manholes.
        if (_isFinalizationSpace)
        {
          if (myConnector.IsFinalizedReal == false)
          {
            continue;
          }
          if (myConnector.IsFinalizedReal)
          {
            if (myConnector.TotalFinalizationReal > _deadLine)
            {
              continue;
            }
          }
        }

        if (isTempMode && myConnector.isSelected)
        {
          drawConnctor(gc.GL, myConnector, false, true);
        }
        else
        {
          drawConnctor(gc.GL, myConnector, false, false);
        }

        myConnector.drawCalcCylinders(gc.GL);
        myConnector.drawmanhole3D(gc.GL);

        // For connectors only the mode none adds excavation volumes, not cutGlobal. The end
        // manhole's volumes are added along with the connector's own.
        if (Get().draw3DType == draw3DTypes.none)
        {
          addLocalVolumes(gc, myConnector.AushubObjekte);
          if (myConnector.endManhole != null)
          {
            addLocalVolumes(gc, myConnector.endManhole.AushubObjekte);
          }
        }
        else if (Get().draw3DType == draw3DTypes.fill)
        {
          addLocalVolumes(gc, myConnector.VerfuellObjekte);
          if (myConnector.endManhole != null)
          {
            addLocalVolumes(gc, myConnector.endManhole.VerfuellObjekte);
          }
        }
      }

      // Crossings are drawn in red in a second pass over all pipes, after the rest of the network.
      // This pass does not apply the finalization filter.
      Pen redPen = new Pen(Color.Red);
      gc.GL.AddPenBrush(redPen, standardBrush);
      // Querungen - Sonderweg

      foreach (GarvotorHaltung myPipe in Get().dictPipes.Values)
      {
        // The layer is set from each pipe before that pipe's crossings are drawn.
        SetCadObjectLayer(gc.GL, kanalModuleInterface._Instance._SewerQuerLayer, myPipe, false);
        foreach (GarvotorQuerung myQuer in myPipe.ListeQuerungen)
        {
          drawQuerung(gc.GL, myQuer);
        }
      }

      // From here on, added objects are assigned to the sewer selection layer, until the
      // SetNoObjectsToSelectionLayer call at the end.
      gc.GL.SetNoObjectsToSelectionLayer();
      DrawingLayer myL = gc.GL.AddSelectionLayerByObject(kanalModuleInterface._Instance._SewerLayer, kanalModuleInterface._Instance._SewerLayer, "", transparentSelLayerName);

      gc.GL.SetFollowingObjectsToSelectionLayer(kanalModuleInterface._Instance._SewerLayer);

      // ** Grabenaufbrüche
      if (listeAufbrueche.Count > 0)
      {
        // Cuts are drawn with a black border and blue fill, at the pipe line width.
        gc.GL.AddBorderFillModes(true, false);
        gc.GL.AddColorDef(Color.Black, Color.Blue);
        foreach (GARVOTOR_Aufbruch myAB in listeAufbrueche)
        {
          gc.GL.AddLineWidth(_moduleOptions.LineWidthPipe);
          gc.GL.AddPolyline2D(myAB._Line.Create2DPolyline());
        }
      }

      // The trench bottom is drawn only when it has more than two points. Its width is two thirds
      // of the pipe width, so 0.3 gives 0.2.
      if (grabensohle.PL.Count > 2)
      {
        gc.GL.AddColorDef(Color.Blue, Color.Blue);
        gc.GL.AddLineWidth(_moduleOptions.LineWidthPipe * 2.0 / 3.0);
        gc.GL.AddPolyline2D(grabensohle.Create2DPolyline());
        gc.GL.SetNoObjectsToSelectionLayer();
      }
    }

    /// <summary>
    /// Highlights in GC.TGL only the objects whose AzID equals azID. Passing isAZ true makes
    /// drawConnctor use azPen. The method does not redraw the temp list itself.
    /// </summary>
    public void DrawNetAZ(string azID)
    {
      GC.TGL.Clear();
      GC.TGL.StopHighlightMode();
      GC.TGL.AddAdaptiveModesOff();
      GC.TGL.AddBorderFillModes(true, true);

      // Aktuelle AZ darstellen
      foreach (GarvotorSchacht myMH in dictManholes.Values)
      {
        if (myMH.AzID == azID)
        {
          drawStandardManhole(GC.TGL, myMH, true, true);
        }
      }

      foreach (GarvotorHaltung myHalt in Get().dictPipes.Values)
      {
        if (myHalt.AzID == azID)
        {
          drawStandardPipe(GC.TGL, myHalt, true, true);
        }
      }

      foreach (GarvotorHausanschluss myConn in dictConnectors.Values)
      {
        if (myConn.AzID == azID)
        {
          drawConnctor(GC.TGL, myConn, true, true);
        }
      }
    }

    /// <summary>
    /// Replaces the temp list with the pipes of the section profile, drawn in temp style, and then
    /// redraws it.
    /// </summary>
    public void drawSection(ISL_SectionProfile sP)
    {
      GC.TGL.Clear();
      GC.TGL.AddAdaptiveModes(false, false);
      GC.TGL.AddBorderFillModes(true, true);
      foreach (GarvotorHaltungProfile myProfile in sP._PipeSection)
      {
        drawStandardPipe(GC.TGL, myProfile.Sewer, true, true);
      }

      GC.RedrawTemp();
    }

    /// <summary>
    /// Defaults to clearing the temp list first. The overload below with false lets several
    /// connectors accumulate.
    /// </summary>
    public void drawTempConnector(GarvotorHausanschluss conn)
    {
      drawTempConnector(conn, true);
    }
    public void drawTempConnector(GarvotorHausanschluss conn, bool clearTempGrafic)
    {
      GC.TGL.AddAdaptiveModesOff();
      if (clearTempGrafic)
      {
        GC.TGL.Clear();
      }
      drawConnctor(GC.TGL, conn, false, true);
      GC.RedrawTemp();
    }

    /// <summary>
    /// Gets the point and direction at the connector's KostentraegerStation and turns the direction
    /// by -90°, which gives a perpendicular tick. It computes a point 0.4 along that tick and draws
    /// the tick with the station, formatted to two decimals, as text along it.
    /// </summary>
    private void drawKostentraegerStat(localDisplayList GL, GarvotorHausanschluss conn)
    {
      GeoPoint gp = new GeoPoint();
      GeoPoint gp2 = new GeoPoint();
      double alpha;
      conn.getCoordAtStation(conn.KostentraegerStation, ref gp, out alpha);
      alpha = alpha - (Math.PI / 2);
      bool foundPoint = geo.CalculatePointVector(gp, 0.4, alpha, ref gp2);
      GL.AddLine2D(gp, gp2, 0.01);
      alpha = alpha * 180 / Math.PI;
      GL.AddTextOnLine2D("Kostenträger:" + garvotorFormat.format(conn.KostentraegerStation,2), gp, gp2, 0.3, 7, false, false, true, true);
    }

    /// <summary>
    /// Resolves a station on the connector to a coordinate, marks it with a circle of radius 0.25
    /// and returns the point. The temp list is not cleared.
    /// </summary>
    public GeoPoint drawtempFittings(GarvotorHausanschluss h, double stat)
    {
      GeoPoint gp = new GeoPoint();
      h.getCoordAtStation(stat, ref gp);
      drawtempFittings(h, gp);
      return gp;
    }

    public void drawtempFittings(GarvotorHausanschluss h, GeoPoint gp)
    {
      GC.TGL.AddCircle2D(gp.X, gp.Y, 0.25);
      GC.RedrawTemp();
    }


    /// <summary>
    /// Draws one connector as a group. The early returns for null or fewer than two axis points
    /// happen before StartGroup, so no group is left open.
    /// </summary>
    public void drawConnctor(localDisplayList GL, GarvotorHausanschluss conn, bool isAZ, bool isTemp)
    {
      if (conn == null)
      {
        return;
      }
      if (conn.PipeAxis3D.PipePolygon.Count < 2)
      {
        return;
      }

      // Temp drawing triples the width, so 0.05 becomes 0.15.
      double lineWidth = _moduleOptions.LineWidthConnector;
      if (isTemp)
      {
        lineWidth *= 3;
      }

      Pen sewerPen = penStandard;
      Brush sewerBrush = standardBrush;
      GL.SetNoObjectsToSelectionLayer();

      // The pen and brush come from setSewerPenBrushAndLayer. In AZ mode, azPen replaces only the
      // pen and keeps the brush.
      setSewerPenBrushAndLayer(GL, isTemp, conn, ref sewerPen, ref sewerBrush);

      if (isAZ)
      {
        sewerPen = azPen;
      }
      GL.AddPenBrush(sewerPen, sewerBrush);

      GeoPoint pt1 = new GeoPoint();
      GeoPoint pt2 = new GeoPoint();

      // Every object added until StopGroup at the end belongs to this connector's group.
      displayObjectGroup group = GL.StartGroup(conn);
      for (int i = 0; i < conn.PipeAxis3D.PipePolygon.Count - 1; i++)
      {
        pt1.set(conn.PipeAxis3D.PipePolygon[i]);
        pt2.set(conn.PipeAxis3D.PipePolygon[i + 1]);
        // Only the last segment is shortened at its end, by half the manhole diameter, so that the
        // line stops at the manhole rim. A diameter of 1.0 removes 0.5.
        if (i + 1 == conn.PipeAxis3D.PipePolygon.Count - 1)
        {
          if (conn.ManholeDiam > 0)
          {
            bool tempPtMoved = geo.LineChangeLength(ref pt1, ref pt2, 0.0, (-conn.ManholeDiam / 2));
          }
        }
        GL.AddLine2D(pt1, pt2, lineWidth);
      }

      // With no inner points, the label uses pt1 and pt2 as they are after the loop, which is the
      // already shortened last segment. Otherwise it uses the longest segment. In both cases the
      // label appears only outside temp mode and when IsConnectorOnlyOneText is nein.
      if (conn.PipeAxis3D.innerPointCounter == 0)
      {
        if (!isTemp)
        {
          if (_moduleOptions.IsConnectorOnlyOneText == WeldeLin.garvotor_Decision.nein)
          {
            drawConnText(GL, conn, pt1, pt2, penStandard, sewerBrush);
          }
        }
      }
      else
      { // Kanal hat mehr als 2 Punkte, Beschriftung an der längsten Strecke
        if (!isTemp)
        {
          if (_moduleOptions.IsConnectorOnlyOneText == WeldeLin.garvotor_Decision.nein)
          {
            GeoLine myLine = conn.PipeAxis3D.getMostLenSegment();
            drawConnText(GL, conn, myLine.SP, myLine.EP, penStandard, sewerBrush);
          }
        }
      }

      if (conn.endManhole != null)
      { // eigener SW am Ende
        // The end manhole takes the connector's drainage type before it is drawn.
        conn.endManhole.entwaesserungsType = conn.entwaesserungsType;
        drawManholeAtConn(GL, conn.endManhole, isAZ, isTemp, conn.ComponentType, conn.endDrainAngle);
      }

      if (_moduleOptions.IsConnectorEndText == WeldeLin.garvotor_Decision.ja)
      {
        SetCadObjectLayer(GL, kanalModuleInterface._Instance._LayerPreText, conn, conn.IsExisting);
        if (_moduleOptions.IsTextColorLikeObject == WeldeLin.garvotor_Decision.nein)
        {
          GL.AddColorDef(Color.Black);
        }
        else
        {
          GL.AddPenBrush(sewerPen, sewerBrush);
        }
        GL.StartOverlayMode();
        conn.textBlockEnde.UseGlobalSelectionLayer = true;
        conn.textBlockEnde.drawObject(GL);
        GL.StopOverlayMode();

        NotificationObjectManager.AddConnection(conn.textBlockEnde, conn);
      }

      //Fangpunkt getrennt system? --> keine Beschriftung!
      if (conn.ParentConnector == null)
      {
        // The station label is drawn only for connectors without a parent, and only when the pipe
        // can resolve a coordinate and an angle at conn.Station.
        if (_moduleOptions.IsConnectorStationText == WeldeLin.garvotor_Decision.ja && conn.Haltung != null)
        { // Stationierung an der Straße

          double lastx;
          double lasty;
          double lastdiv;
          if (conn.Haltung.GetCoordAndAngleAtStation(conn.Station, out lastx, out lasty, out lastdiv) == true)
          {
            // At the default position, the text is offset sideways by Breite/2000, so a Breite of
            // 400 gives 0.2. The offset is positive on the right side and negative otherwise.
            if (isDefaultStationPosition(conn))
            {
              GeoPoint textP = conn.BeschriftungStation.createCopy();
              if (conn.side == GeoTool.SideDef.SideRight)
              {
                GL.AddTextWithOffset2D(string.Format("{0:0.00}", conn.Station), lastx, lasty, lastdiv, conn.Haltung.Breite / 2000, _moduleOptions.TextHeightConnector, ref textP);
              }
              else
              {
                GL.AddTextWithOffset2D(string.Format("{0:0.00}", conn.Station), lastx, lasty, lastdiv, conn.Haltung.Breite / 2000 * -1, _moduleOptions.TextHeightConnector, ref textP);
              }
            }
            else
            {
              // A user-placed station label sits at BeschriftungStation, rotated to the pipe
              // direction converted to degrees.
              GL.AddText2D(string.Format("{0:0.00}", conn.Station), conn.BeschriftungStation.X, conn.BeschriftungStation.Y, _moduleOptions.TextHeightConnector, (lastdiv * 180 / Math.PI));
            }
          }
        }
      }
      GL.AddLineWidth(0.01);
      GL.AddBorderFillModes(true, false);
      // Only fittings with Station > -1 get a circle of radius 0.15, and each circle is linked to
      // its fitting object.
      foreach (formstuecke myFormstueck in conn.FormstuckList)
      {
        if (myFormstueck.Station > -1)
        {
          GL.AddCircle2D(myFormstueck.gp.X, myFormstueck.gp.Y, 0.15);
          GL.SetConnectedObject(myFormstueck);
        }
      }

      // A KostentraegerStation of 0.001 or less counts as unset.
      if (conn.KostentraegerStation > 0.001)
      {
        drawKostentraegerStat(GL, conn);
      }

      GL.SetNoObjectsToSelectionLayer();

      GL.StopGroup();
    }

    private static bool isDefaultStationPosition(GarvotorHausanschluss conn)
    {
      return conn.IsDefaultStationPostion();
    }

    /// <summary>
    /// Labels the connector along the segment from gpC1 to gpC2. The method returns at once when
    /// the IsManholeText option is nein. A label with stored 2D coordinates is drawn at that manual
    /// position instead.
    /// </summary>
    private void drawConnText(localDisplayList GL, GarvotorHausanschluss conn, GeoPoint gpC1, GeoPoint gpC2,
        Pen linePen, Brush TextBrush)
    {
      if (_moduleOptions.IsManholeText == WeldeLin.garvotor_Decision.nein)
      {
        return;
      }
      SetCadObjectLayer(GL, kanalModuleInterface._Instance._LayerPreText, conn, conn.IsExisting);
      if (HasCoordinates2D(conn.Beschriftung))
      {
        drawManualConnectorText(GL, conn, conn.Beschriftung.X, conn.Beschriftung.Y, linePen, TextBrush);
        return;
      }
      double cD = geo.CoordDistance2D(gpC1.X, gpC1.Y, gpC2.X, gpC2.Y);
      double textdirection;

      // Estimates the label length as characters × 0.65 × text height. For example, 10 characters
      // at a height of 0.5 give 3.25.
      double letterFactor = 0.65; // entspricht einem kleinen "a"
      double textminLen = conn._ConnText.Length * letterFactor * _moduleOptions.TextHeightConnector;

      GeoPoint gpS1 = new GeoPoint(gpC1);
      GeoPoint gpS2 = new GeoPoint(gpC2);
      // Both end points are shifted sideways by TextOffset, to the lines where the label runs.
      bool pOnLine = geo.GetPointOnLineBySideOffset(gpC1, gpC2,gpC1,
            conn.TextOffset, ref gpS1);
      pOnLine = geo.GetPointOnLineBySideOffset(gpC1, gpC2, gpC2,
      conn.TextOffset, ref gpS2);

      // TextOffsetQuer is applied only when its magnitude exceeds 0.0001, which skips values that
      // are practically zero.
      if (Math.Abs(conn.TextOffsetQuer) > 0.0001)
      {
        geo.LineChangeLength(ref gpS1, ref gpS2, conn.TextOffsetQuer, conn.TextOffsetQuer * -1);
      }

      gpC1 = gpS1;
      gpC2 = gpS2;

      // The length compared here, cD, was measured between the unshifted points. Only if the label
      // fits is it laid along the line.
      if (cD > textminLen) // Abstand der Connector - Endpunkte ist groß gennug
      {
        GL.AddTextOnLine2D(conn._ConnText, 
            gpC1.X, gpC1.Y, gpC2.X, gpC2.Y, _moduleOptions.TextHeightConnector, 2, true);
      }
      else
      {
        // Zentrum identifizieren
        GeoPoint outPoint = new GeoPoint();
        // A two-point connector is centred on the midpoint of ConnectingPoint and EndPoint.
        // Otherwise the midpoint of the shifted segment is used.
        if (conn.PipeAxis3D.PipePolygon.Count == 2)
        {
          outPoint.X = (conn.ConnectingPoint.X + conn.EndPoint.X) / 2;
          outPoint.Y = (conn.ConnectingPoint.Y + conn.EndPoint.Y) / 2;
          textdirection = geo.CoordDirection(conn.ConnectingPoint.X, conn.ConnectingPoint.Y, conn.EndPoint.X, conn.EndPoint.Y);
        }
        else
        {
          outPoint.X = (gpC1.X + gpC2.X) / 2;
          outPoint.Y = (gpC1.Y + gpC2.Y) / 2;
          textdirection = geo.CoordDirection(gpC1.X, gpC1.Y, gpC2.X, gpC2.Y);
        }

        GeoPoint textPoint = new GeoPoint();

        // Ausrichtung
        double angle = textdirection * 180 / Math.PI - 90;
        // The angle is the direction in degrees minus 90. Above 90 it is turned by 180 so that the
        // text is not upside down, and the text point moves to -0.3 instead of 0.3. For example, a
        // direction of 240° gives 150, which becomes -30.
        if (angle > 90)
        {
          angle = angle - 180;
          geo.CalculatePointVector(outPoint, -0.3, textdirection, ref textPoint);
        }
        else
        {
          bool foundpoint = geo.CalculatePointVector(outPoint, 0.3, textdirection,
              ref textPoint);
        }
        GL.AddText2D(conn._ConnText, textPoint.X, textPoint.Y,
            _moduleOptions.TextHeightConnector, angle);
      }
    }

    /// <summary>
    /// Shows a cut in the temp list with a magenta border. asArea decides whether it is filled. The
    /// line width is 2.5 times the pipe width.
    /// </summary>
    public void drawTempCut(GARVOTOR_Aufbruch a, bool asArea)
    {
      GC.TGL.Clear();
      GC.TGL.AddBorderFillModes(true, asArea);
      GC.TGL.AddAdaptiveModesOff();
      Pen myPen = new Pen(Color.Magenta);
      Brush myBrush = Brushes.LightGray;
      GC.TGL.AddPenBrush(myPen, myBrush);
      GC.TGL.AddPolyline2D(a._Line.Create2DPolyline(), _moduleOptions.LineWidthPipe * 2.5);
      GC.RedrawTemp();
    }

    /// <summary>
    /// Marks each inner vertex with a point of size 5. The outlines are drawn only when there is
    /// more than one vertex. The method finishes with RedrawAll rather than RedrawTemp, whichever
    /// list was passed in.
    /// </summary>
    public void DrawTempDrainSurface(localDisplayList mGl, GeoObjectPolyline3D innerSurface, GeoObjectPolyline outerSurface)
    {
      mGl.AddAdaptiveModes(true, true);
      mGl.AddBorderFillModes(true, false);
      Pen myPen = new Pen(Color.Green);
      Pen blackPen = new Pen(Color.Black);

      Brush myBrush = Brushes.Azure;
      mGl.AddPenBrush(blackPen, myBrush);

      foreach (GeoPoint3D myP in innerSurface.PL)
      {
        GeoPoint inPoint = myP;
        mGl.AddPoint3D(inPoint, 5);
      }

      if (innerSurface.PL.Count > 1)
      {
        mGl.AddPenBrush(myPen, myBrush);
        mGl.AddPolyline2D(innerSurface.Create2DPolyline(), 1);
        mGl.AddPolyline2D(outerSurface);
      }
      GC.RedrawAll();
    }

    public void drawConnctorUnderConstruction(GarvotorHausanschluss conn)
    {
      // The connector counts as a line once its axis has more than one point.
      bool isLine = false;
      if (conn.PipeAxis3D.pointCounter > 1)
      {
        isLine = true;
      }

      DrawConnctorUnderConstruction(conn, isLine);
    }

    public void DrawConnctorUnderConstruction(GarvotorHausanschluss conn, bool isLine, bool isSingleMode = true)
    {
      DrawConnctorUnderConstruction(GC.TGL, conn, isLine, isSingleMode);
    }

    /// <summary>
    /// Single mode clears the list, uses 2× the connector width and redraws at the end. Batch mode
    /// keeps the existing contents, uses 5× the width and does not redraw.
    /// </summary>
    public void DrawConnctorUnderConstruction(localDisplayList localGL, GarvotorHausanschluss conn, bool isLine, bool isSingleMode = true)
    {
      if (conn.PipeAxis3D.ConnectingPoint == null)
      {
        return;
      }

      double lineWidth = 0.0;
      if (isSingleMode)
      {
        localGL.Clear();
        lineWidth = _moduleOptions.LineWidthConnector * 2;
      }
      else
      {
        lineWidth = _moduleOptions.LineWidthConnector * 5;
      }
      localGL.AddAdaptiveModesOff();
      // An empty polygon returns at this point, after the list may already have been cleared.
      if (conn.PipeAxis3D.PipePolygon.Count < 1)
      {
        return;
      }
      localGL.AddBorderFillModes(true, true);

      Pen myPen = new Pen(azPen.Color);
      myPen.DashStyle = DashStyle.DashDot;
      myPen.StartCap = LineCap.SquareAnchor; 
      myPen.EndCap = LineCap.SquareAnchor; 
      myPen.DashOffset = 20;
      myPen.Width = (float)_moduleOptions.LineWidthConnector * 2;

      Brush myBrush = Brushes.Azure;
      Pen mySecPen = new Pen(azPen.Color);
      localGL.AddPenBrush(myPen, myBrush);
      GeoPoint tempPoint = conn.PipeAxis3D.ConnectingPoint.Punkt;
      GeoPoint tempEndPoint = new GeoPoint();
      if (isLine)
      {
        localGL.AddCircle2D(tempPoint.X, tempPoint.Y, 0.1, 0.05);
      }

      // The end point is moved by half the manhole diameter with ChangeLength(0, d/2), and a
      // circle of that radius marks the manhole.
      if (conn.PipeAxis3D.hasEndPoint())
      {
        tempEndPoint.X = conn.PipeAxis3D.EndPoint.X;
        tempEndPoint.Y = conn.PipeAxis3D.EndPoint.Y;
        if (conn.ManholeDiam > 0)
        {
          GeoLine myLine = new GeoLine
          {
            SP = tempPoint,
            EP = tempEndPoint
          };

          myLine.ChangeLength(0, conn.ManholeDiam / 2);
          tempEndPoint = myLine.EP.createCopy();
          localGL.AddCircle2D(conn.PipeAxis3D.EndPoint.X, conn.PipeAxis3D.EndPoint.Y,
              conn.ManholeDiam / 2, 0.01);
        }
      }
      if (isLine)
      {
        if (conn.PipeAxis3D.PipePolygon.Count == 0)
        {
          localGL.AddLine2D(tempPoint, tempEndPoint, lineWidth);
        }
        else
        {
          // The link from the connecting point to the first vertex always has the fixed width 0.1.
          localGL.AddLine2D(tempPoint,
              conn.PipeAxis3D.PipePolygon[0], 0.1);
          if (conn.PipeAxis3D.PipePolygon.Count > 1)
          {
            for (int i = 0; i < conn.PipeAxis3D.PipePolygon.Count - 1; i++)
            {
              localGL.AddLine2D(conn.PipeAxis3D.PipePolygon[i],
                  conn.PipeAxis3D.PipePolygon[i + 1], lineWidth);
            }
          }
          // The closing segment to the end point is drawn only when both of its coordinates are
          // nonzero.
          if (System.Math.Abs(tempEndPoint.X) > 0)
          {
            if (System.Math.Abs(tempEndPoint.Y) > 0)
            {
              localGL.AddLine2D(
                  conn.PipeAxis3D.PipePolygon[conn.PipeAxis3D.PipePolygon.Count - 1],
                  tempEndPoint,
                  lineWidth);
            }
          }
        }
      }
      else
      {
        // When the connector is not yet a line, only a circle at the connecting point is shown, in
        // the secondary pen.
        localGL.AddPenBrush(mySecPen, myBrush);
        localGL.AddCircle2D(tempPoint.X, tempPoint.Y, 0.1, 0.05);
      }

      if (isSingleMode)
      {
        GC.RedrawTemp();
      }
    }

    /// <summary>
    /// The static DrawDragConnText receives the connector, with isEnd false, before its MouseMove
    /// is registered for dragging. A coordinate input is stored in Beschriftung and drawn on the
    /// main list. The context is closed in every case.
    /// </summary>
    public void dragConnectorText(GarvotorHausanschluss myConnector)
    {
      double xCoord;
      double yCoord;
      lorlaZa.graphicInteractiveContext myicontext
          = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext(false);
      myicontext.AddSelectionByType(typeof(GarvotorHausanschluss));

      DrawDragConnText.myConnector = myConnector;
      DrawDragConnText.isEnd = false;

      myicontext.SetDraggingFunction(DrawDragConnText.MouseMove);
      myicontext.DisplayText("Pfeiftaste wählt Beschriftungspunkt für den Hausanschluss (* = Ende)");
      lorlaZa.InputKind myKind;
      myKind = myicontext.InputCoord(false);
      if (myKind == lorlaZa.InputKind.InputCoord)
      {
        xCoord = myicontext.SelectedCoordX;
        yCoord = myicontext.SelectedCoordY;
        myConnector.Beschriftung.X = xCoord;
        myConnector.Beschriftung.Y = yCoord;

        Get().drawManualConnectorText(GC.GL, myConnector, xCoord, yCoord, penStandard, standardBrush);
        myicontext.RedrawAll();
      }
      myicontext.CloseContext();
    }

    /// <summary>
    /// myConnector on DrawDraggingConnector is reset to null before dragging starts. The loop keeps
    /// picking points until PickPoint returns false.
    /// </summary>
    public void dragConnector()
    {
      double xCoord = 0.0;
      double yCoord = 0.0;
      lorlaZa.graphicInteractiveContext myicontext
          = kanalModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
      myicontext.AddSelectionByType(typeof(GarvotorHausanschluss));

      DrawDraggingConnector.myConnector = null;

      myicontext.SetDraggingFunction(DrawDraggingConnector.MouseMove);
      myicontext.DisplayText("Pfeiftaste wählt Anschlusspunkt des Hausanschlusses (Esc = fertig)");
      bool foundPoint = false;
      do
      {
        foundPoint = myicontext.PickPoint(out xCoord, out yCoord, true);
      } while (foundPoint == true);

      myicontext.CloseContext();
    }

    /// <summary>
    /// Returns the selected object when the selection ends with InputSelect, and null otherwise.
    /// The context is closed on both paths.
    /// </summary>
    public solsaBex.garvotor_interface_gmObjectBase pickGM_objects()
    {
      lorlaZa.graphicInteractiveContext myicontext
          = kanalModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

      myicontext.AddSelectionByType(typeof(garvotor_interface_gmObjectBase));
      garvotor_interface_gmObjectBase outObject = null;

      lorlaZa.InputKind myKind;
      myicontext.DisplayText("(im 3D-Modus) Pfeiftaste für die Streckenauswahl [Esc=Ende]:");
      myKind = myicontext.SelectObject();
      if (myKind == lorlaZa.InputKind.InputSelect)
      {
        outObject = (garvotor_interface_gmObjectBase)myicontext.SelectedObject;
        myicontext.CloseContext();
        return outObject;
      }
      myicontext.CloseContext();
      return outObject;
    }
  }
}
