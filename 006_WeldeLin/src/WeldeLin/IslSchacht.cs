/*
 * Turns the pavement layers around a manhole into excavation and backfill volumes with quantity
 * entries, builds the pit and cover outlines, draws the stacked shaft parts, and runs plain-view
 * checks on the manhole and its connected pipes. Both pavement methods take the layer set from a
 * connection, from a pipe, or from the manhole itself. They then walk the layers from the top
 * down, lowering a running height by each thickness. The fill method relies on TryGetNewFillLAyer,
 * which relies on pitShape and on createManholeShape or GetOuterSurface. The drawing and test
 * methods read shared fields such as polyShape, schachtmitte, standardShaft and connectedPipeList.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using solsaBex;
using solvino;
using static solvino.Einheiten;
using solvino.CalleVia;
using solvino.drareTra;
using lorlaZa;
using dalbetia;
using zalroRia;
using System;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
  public partial class GarvotorSchacht : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorSchacht>, IGlobalChangeable, IRegenerateLocalGraphic, ICalleViaImportUpdatable
  {
    /// <summary>
    /// Builds one excavation volume per pavement layer and adds it to AushubObjekte. When the
    /// manhole has a pit, it also gets a quantity entry. The layer set comes from the connection
    /// when isAtConn is set, otherwise from the pipe in quantityCalculatedAtPipe, otherwise from
    /// the manhole's own cut pavement.
    /// </summary>
    private void CreatePavmentCutObjekts(bool isAtConn, bool isPrivate)
    {
      garvotor_interface_oberbauten3D_sewerPavement interfaces = null;
      if (isAtConn)
        interfaces = (this.MassCalculatedAtConn.getPavmentAtManhole(false, true));
      else if (this.quantityCalculatedAtPipe == null)
        interfaces = this.getCutPavement();
      else
        interfaces = (this.quantityCalculatedAtPipe.getPavmentAtManhole(this, this.quantityCalculatedAtPipe.IsFirstManhole(this), true));
      // Without a layer set nothing is created, and AushubObjekte is left unchanged.
      if (interfaces == null)
        return;
      VolumenObjektSewer volumenObjektSewer1 = null;
      VolumeObject3D CurrVolume = null;
      TriangulationToolConnectObjects toolConnectObjects = null;
      QtoTypes type = QtoTypes.Oberbau_Asph_neu;
      // Running height of the current layer's top, starting at the old significant ground level
      // and lowered by each layer's thickness in turn.
      double holeHeight = this.SignificantGroundLevelOld;
      double cutBack = 0.0;
      double height = 0.0;
      foreach (garvotor_interface_oberbauten3D_schicht schicht in interfaces.IF_GetOberbau().IF_GetSchichten())
      {
        type = WeldeLin.Get().getPavemntMassType(schicht.IF_GetInternalTyp(), cutOrFill.Aushub);
        CurrVolume = new VolumeObject3D();
        CurrVolume._Name = "Volume: " + schicht.IF_GetName() + " - Ziffer: " + this.Nummer;
        toolConnectObjects = new TriangulationToolConnectObjects();
        // Separating layers get no cutback, so their volume and pit size follow the plain pit
        // outline; every other layer uses the set's cutback.
        if (schicht.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.TrennLage)
          cutBack = 0.0;
        else
          cutBack = interfaces.IF_GetCutback();
        TriangulationContainer cont1;
        // Fetches the soil surface at the layer top and then at its bottom. If either fetch fails,
        // the method stops, and layers already added to AushubObjekte stay there.
        if (!TryGetSoilLayer(GarvotorSchacht.layerType.layer, holeHeight, out height, out cont1, cutBack))
          return;
        TriangulationContainer cont2;
        if (!TryGetSoilLayer(GarvotorSchacht.layerType.layer, holeHeight - schicht.IF_GetDicke(), out height, out cont2, cutBack))
          return;
        // The height is lowered only after both surfaces are fetched, so the next layer starts
        // where this one ended.
        holeHeight -= schicht.IF_GetDicke();
        // Triangulates the space between the upper and lower surface into the volume's own
        // container.
        toolConnectObjects.Perform(cont1, cont2, CurrVolume._Container);
        Guid lWId = Guid.NewGuid();
        volumenObjektSewer1 = new VolumenObjektSewer(CurrVolume, lWId, type, this.nummer, this.entwaesserungsType.ToString(), this.TotalFinalizationReal);
        volumenObjektSewer1.GeoVolume._Color = schicht.IF_GetFarbe();
        if (this.HasManholePit(isAtConn))
        {
          garvotor_interface_DA11_lvPosition layerLVPos = this.getLayerLVPos(schicht, interfaces);
          // Without a matching position this layer is skipped entirely, including the later add to
          // AushubObjekte.
          if (layerLVPos == null)
            continue;
          QuantityContainer layerNew2 = new QuantityContainer(layerLVPos.IF_GetOZ(), Einheit.m3, CurrVolume._Name, type, this.cLink, isPrivate);
          layerNew2.BrzOrtID = this.getBrzOrtIDbrzFormat(0.0);
          double pitLength;
          double pitWidth;
          // For non-polygonal manholes the quantity uses the rectangular pit. A cutback widens
          // both sides on each end, so a 2.0 by 1.5 pit with cutback 0.1 becomes 2.2 by 1.7.
          if (this.manholeType != GarvotorSchacht.schachtTypeList.polygonal)
          {
            pitLength = this.SchachtGrubenLaenge;
            pitWidth = this.SchachtGrubenBreite;
            if (cutBack > 1.0 / 10000.0)
            {
              pitLength = pitLength + 2.0 * cutBack;
              pitWidth = pitWidth + 2.0 * cutBack;
            }
            // The height returned by TryGetSoilLayer widens only the pit width, twice over. With
            // height 0.2, a width of 1.7 becomes 2.1.
            if (height > 1.0 / 1000.0)
              pitWidth = pitWidth + 2.0 * height;
            // An area unit gives length times width; any other unit also multiplies by the layer
            // thickness.
            if (layerNew2.MengeEinheit == Einheit.m2)
              layerNew2.FromFormattableFunc<double, double>(FormulaCollection.Rectangle, new ValueTuple<string, double>("l1", pitLength), new ValueTuple<string, double>("l2", pitWidth));
            else
              layerNew2.FromFormattableFunc<double, double, double>(FormulaCollection.Quader, new ValueTuple<string, double>("l1", pitLength), new ValueTuple<string, double>("l2", pitWidth), new ValueTuple<string, double>("thickness", schicht.IF_GetDicke()));
          }
          else if (layerNew2.MengeEinheit == Einheit.m2)
            layerNew2.AddSingleQuantity("Area", this.pitShape.CalculateArea2D());
          else
            layerNew2.FromFormattableFunc<double, double>(FormulaCollection.Multiplicate, new ValueTuple<string, double>("Area", this.pitShape.CalculateArea2D()), new ValueTuple<string, double>("thickness", schicht.IF_GetDicke()));
          if (layerNew2.IsWeight())
            layerNew2.AddWeightFactor();
          // Existing manholes get the half factor on their quantity.
          if (this.isExisting)
            layerNew2.AddHalfFactor();
          VolumeCalcObjects volumeCalcObjects1 = volumenObjektSewer1.AddCalcVolume(CurrVolume, layerNew2, "");
        }
        this.AushubObjekte.Add(volumenObjektSewer1);
      }
    }

    /// <summary>
    /// Builds one backfill volume per pavement layer by extruding the layer's plan shape between
    /// its bottom and top height, and adds it to VerfuellObjekte. When the manhole has a pit, it
    /// also records a quantity with the cover area deducted. It returns the layer set's total
    /// thickness, or 0.0 when there is no layer set or a layer shape cannot be built.
    /// </summary>
    private double CreatePavmentFillObjekts(bool isAtConn)
    {
      garvotor_interface_oberbauten3D_sewerPavement interfaces = null;
      if (isAtConn)
        interfaces = (this.MassCalculatedAtConn.getPavmentAtManhole(true, false));
      else if (this.quantityCalculatedAtPipe == null)
        interfaces = this.getFillPavement();
      else
        interfaces = (this.quantityCalculatedAtPipe.getPavmentAtManhole(this, this.quantityCalculatedAtPipe.IsFirstManhole(this), false));
      if (interfaces == null)
        return 0.0;
      VolumenObjektSewer volumenObjektSewer1 = null;
      VolumeObject3D CurrVolume = null;
      fillLayer layerNew1 = null;
      QtoTypes type = QtoTypes.Oberbau_Asph_neu;
      // Backfill starts at the cover centre height and is lowered by each layer thickness after
      // that layer's volume is built.
      double topHeight = this.Deckelmitte.Z;
      double cutBack = 0.0;
      double width = 0.0;
      foreach (garvotor_interface_oberbauten3D_schicht schicht in interfaces.IF_GetOberbau().IF_GetSchichten())
      {
        type = WeldeLin.Get().getPavemntMassType(schicht.IF_GetInternalTyp(), cutOrFill.Einbau);
        CurrVolume = new VolumeObject3D();
        CurrVolume._Name = "Volume: " + schicht.IF_GetName() + " - Ziffer: " + this.Nummer;
        if (schicht.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.TrennLage)
          cutBack = 0.0;
        else
          cutBack = interfaces.IF_GetCutback();
        // Builds the plan outline for this layer, namely the pit outline, widened by the cutback,
        // plus the manhole shape. A failure returns 0.0, and volumes already added stay in
        // VerfuellObjekte.
        if (!this.TryGetNewFillLAyer(holeType.Deckel, schicht.IF_GetDicke(), cutBack, out width, out layerNew1))
          return 0.0;
        VolumeWiederlagerTool wiederlagerTool = new VolumeWiederlagerTool();
        wiederlagerTool.CurrentVolumeObject = CurrVolume;
        // The extrusion axis is vertical through schachtmitte, from the layer bottom (topHeight
        // minus thickness) up to topHeight.
        wiederlagerTool.CreateAxisDataByPoints((InterfacePointBase) new GeometrieManager.GeoPoint3D(this.schachtmitte.X, this.schachtmitte.Y, topHeight - schicht.IF_GetDicke()), (InterfacePointBase) new GeometrieManager.GeoPoint3D(this.schachtmitte.X, this.schachtmitte.Y, topHeight));
        wiederlagerTool.CreateCrossSectionCreationByPolylineAndHoles(layerNew1.ShapeList, (GeometrieManager.GeoPoint) this.schachtmitte, schicht.IF_GetName(), 1.0);
        wiederlagerTool.CreateVolumeExtrusion(this.ToString());
        Guid lWId = Guid.NewGuid();
        volumenObjektSewer1 = new VolumenObjektSewer(CurrVolume, lWId, type, this.nummer, this.entwaesserungsType.ToString(), this.TotalFinalizationReal);
        volumenObjektSewer1.GeoVolume._Color = schicht.IF_GetFarbe();
        // The volume is added before any quantity is attached, so it is kept even when no position
        // is found below.
        this.VerfuellObjekte.Add(volumenObjektSewer1);
        topHeight -= schicht.IF_GetDicke();
        if (this.HasManholePit(isAtConn))
        {
          string opID = null;
          garvotor_interface_DA11_lvPosition layerLvPos = this.getLayerLVPos(schicht, interfaces);
          if (layerLvPos != null)
          {
            opID = layerLvPos.IF_GetOZ();
            QuantityContainer layerNew2 = new QuantityContainer(opID, Einheit.m3, "Volume: " + schicht.IF_GetName(), type, this.cLink, isPrivate);
            layerNew2.BrzOrtID = this.getBrzOrtIDbrzFormat(0.0);
            string constr;
            // The unit is read from the position by its number, falling back to cubic metres; the
            // branches below choose their formula by this unit.
            layerNew2.MengeEinheit = WeldeLin.Get().getUnitFromLV(opID, "Volume: " + schicht.IF_GetName(), out constr, Einheit.m3);
            layerNew2.IsPrivate = isPrivate;
            // A helper copy holds the cover circle area as the deduction. A cover diameter of 0.6
            // gives r = 0.3 and an area of about 0.283.
            QuantityContainer layerNew3 = layerNew2.CreateBaseCopy(QtoTypes.Schachtabzug);
            layerNew3.FromFormattableFunc<double>(FormulaCollection.CircleArea, new ValueTuple<string, double>("r", this.DeckelDurchmesser / 2.0));
            layerNew2.AddHelpValue(layerNew3, Einheit.m2);
            if (this.manholeType != GarvotorSchacht.schachtTypeList.polygonal)
            {
              double pitLength = this.SchachtGrubenLaenge;
              double pitWidth = this.SchachtGrubenBreite;
              // As in the excavation method, a cutback widens the rectangular pit by twice its
              // value in each direction before the cover area is subtracted.
              if (cutBack > 1.0 / 10000.0)
              {
                pitLength = pitLength + 2.0 * cutBack;
                pitWidth = pitWidth + 2.0 * cutBack;
              }
              if (layerNew2.MengeEinheit == Einheit.m2)
                layerNew2.FromFormattableFunc<double, double, double>(FormulaCollection.RectangleWithDeduction, new ValueTuple<string, double>("l1", pitLength), new ValueTuple<string, double>("l2", pitWidth), new ValueTuple<string, double>("deduction", layerNew3.FirstResult));
              else
                layerNew2.FromFormattableFunc<double, double, double, double>(FormulaCollection.QuaderWithDeduction, new ValueTuple<string, double>("l1", pitLength), new ValueTuple<string, double>("l2", pitWidth), new ValueTuple<string, double>("thickness", schicht.IF_GetDicke()), new ValueTuple<string, double>("deduction", layerNew3.FirstResult));
            }
            else if (layerNew2.MengeEinheit == Einheit.m2)
              layerNew2.FromFormattableFunc<double, double>(FormulaCollection.Minus, new ValueTuple<string, double>("value", this.pitShape.CalculateArea2D()), new ValueTuple<string, double>("deduction", layerNew3.FirstResult));
            else
              layerNew2.FromFormattableFunc<double, double>(FormulaCollection.Multiplicate, new ValueTuple<string, double>("Area", this.pitShape.CalculateArea2D() - layerNew3.FirstResult), new ValueTuple<string, double>("thickness", schicht.IF_GetDicke()));
            if (this.isExisting)
              layerNew2.AddHalfFactor();
            if (layerNew2.IsWeight())
              layerNew2.AddWeightFactor();
            layerNew2.IsPrivate = isPrivate;
            CurrVolume._Color = schicht.IF_GetFarbe();
            VolumeCalcObjects volumeCalcObjects1 = volumenObjektSewer1.AddCalcVolume(CurrVolume, layerNew2, "");
          }
        }
      }
      return interfaces.IF_GetDickeGesamt();
    }

    /// <summary>
    /// Fills newLayer with the pit outline, widened by cutBack when that exceeds 0.0001, and then
    /// with the manhole shape for round or polygonal manholes. Width starts at the pit width and
    /// grows only in the sloped-pit case. It returns false and records an error when no pit shape
    /// exists.
    /// </summary>
    private bool TryGetNewFillLAyer(holeType type, double height, double cutBack, out double width, out fillLayer newLayer)
    {
      width = this.SchachtGrubenBreite;
      if (this.pitShape == null)
      {
        GARVOTOR_errorList._Instance.addError(string.Format("Missing pit shape for manhole: {0}", (object) this));
        newLayer = (fillLayer) null;
        return false;
      }
      newLayer = new fillLayer();
      GeometrieManager.GeoObjectPolyline3D outSide = null;
      if (cutBack > 1.0 / 10000.0)
        outSide = this.pitShape.CreateParallelOutSide(cutBack);
      else if (this.pitShape != null)
        outSide = this.pitShape.CreateCopy();
      newLayer.addShape(outSide.Create2DPolyline());
      // Sloped pits apply only when the pipe marks the pit as sloped and height differs from the
      // pit bottom by more than 1 mm.
      if (this.quantityCalculatedAtPipe != null && this.quantityCalculatedAtPipe.IsPitSlope && Math.Abs(height - this.SchachtGrubenSohle) > 0.001)
      {
        // The horizontal offset is height divided by the tangent of the slope angle in degrees.
        // With height 1.5 and 60°, that is 1.5 / 1.732 ≈ 0.866, so width grows by about 1.732.
        double slopeOffset = height / Math.Tan(this.quantityCalculatedAtPipe.Neigung * Math.PI / 180.0);
        GeometrieManager.GeoPoint p1 = outSide.PL[1];
        GeometrieManager.GeoPoint p2 = outSide.PL[2];
        // Both outline edges, points 1–2 and 3–4, are lengthened by the offset at each end. Point
        // 0 is then moved onto point 4 so the outline stays closed.
        GeometrieManager.GeoTool.Get().LineChangeLength(ref p1, ref p2, slopeOffset, slopeOffset);
        GeometrieManager.GeoPoint p1_1 = outSide.PL[3];
        GeometrieManager.GeoPoint p2_1 = outSide.PL[4];
        GeometrieManager.GeoTool.Get().LineChangeLength(ref p1_1, ref p2_1, slopeOffset, slopeOffset);
        outSide.PL[0].set3D((InterfacePointBase) outSide.PL[4]);
        width = width + 2.0 * slopeOffset;
      }
      // Round manholes add a 20-step circle of the cover, while polygonal ones add the outer wall
      // surface at the current wall thickness. Other types add only the pit outline.
      if (this.manholeType == GarvotorSchacht.schachtTypeList.rund)
        newLayer.addShape(this.createManholeShape(20.0, type));
      else if (this.manholeType == GarvotorSchacht.schachtTypeList.polygonal)
        newLayer.addShape(this.GetOuterSurface(this.wandstaerke));
      return true;
    }

    /// <summary>
    /// Sets polyShape from a drawn polyline and draws a temporary preview of the inner and outer
    /// wall faces. When isInner is set, the polyline is the inner face and the outer face is
    /// derived from the wall thickness. Otherwise it is the outer face, and the inner face is its
    /// parallel offset by the negative thickness.
    /// </summary>
    public void CreatePreViewPolygon(GeometrieManager.GeoObjectPolyline3D tempPL, bool isInner, double wallThickness)
    {
      GeometrieManager.GeoObjectPolyline PolyOut;
      if (isInner)
      {
        this.polyShape = tempPL.CreateCopy();
        PolyOut = this.GetOuterSurface(wallThickness);
      }
      else
      {
        this.polyShape = tempPL.CreateParallel(wallThickness * -1.0, true);
        PolyOut = tempPL.Create2DPolyline();
      }
      WeldeLin.Get().DrawTempDrainSurface(WeldeLin.Get().GC.MGL, this.polyShape, PolyOut);
    }

    /// <summary>
    /// Builds a closed circle polyline by stepping the angle in 2π/segments increments around the
    /// centre. The base uses schachtmitte and the base diameter, while any other hole type uses the
    /// shaft's cover centre and the cover diameter.
    /// </summary>
    private GeometrieManager.GeoObjectPolyline createManholeShape(double segments, holeType type)
    {
      GeometrieManager.GeoObjectPolyline geoObjectPolyline = new GeometrieManager.GeoObjectPolyline();
      GeometrieManager.GeoPoint pnt = new GeometrieManager.GeoPoint();
      double angleStep = Math.PI * 2.0 / segments;
      // The loop stops before the last angle step, and Close then joins the final point back to
      // the first.
      for (double Angle = 0.0; Angle < Math.PI * 2.0 - angleStep; Angle += angleStep)
      {
        if (type == holeType.Boden)
          GeometrieManager.GeoTool.Get().CalculatePointVector((InterfacePointBase) this.schachtmitte, this.basisDurchmesser / 2.0, Angle, ref pnt);
        else
          GeometrieManager.GeoTool.Get().CalculatePointVector((InterfacePointBase) this.standardShaft.CenterCover, this.DeckelDurchmesser / 2.0, Angle, ref pnt);
        geoObjectPolyline.AddPoint(pnt.createCopy());
      }
      geoObjectPolyline.Close();
      return geoObjectPolyline;
    }

    /// <summary>
    /// Draws the manhole's own 3D parts first, then the parts of every entry shaft; the result of
    /// drawObject is not used.
    /// </summary>
    public void draw3DObjects(localDisplayList GL)
    {
      foreach (SewerParts3D sewerParts3D in this.objects3D)
        sewerParts3D.drawObject(GL);
      foreach (EntryShaft entryShaft in this.EntryShafts)
      {
        foreach (SewerParts3D part3D in entryShaft.Parts3D)
        {
          bool flag = part3D.drawObject(GL);
        }
      }
    }

    /// <summary>
    /// Returns the shaft's single base part, or null when there is none. SingleOrDefault throws if
    /// more than one part has the base type.
    /// </summary>
    private GARVOTOR_Schachtbauteil GetBasePart() { return this.standardShaft.Parts.Where<GARVOTOR_Schachtbauteil>((Func<GARVOTOR_Schachtbauteil, bool>) (p => p.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)).SingleOrDefault<GARVOTOR_Schachtbauteil>(); }

    /// <summary>
    /// Clears the display list and stacks the given shaft's parts upward from Y = 0, each offset by
    /// the summed build heights below it. It then draws pipe circles at the base part's bottom
    /// radius. Finally it marks in red each connected pipe that does not fit in the base part,
    /// optionally with a message box.
    /// </summary>
    public void DrawParts(localDisplayList GL, EntryShaft currentShaft, bool showMessage)
    {
      GL.AddBorderFillModes(true, false);
      GL.Clear();
      double Ypos = 0.0;
      // Polygonal manholes get an edge marker with text at the top of the drawing before the
      // parts.
      if (this.manholeType == GarvotorSchacht.schachtTypeList.polygonal)
      {
        GL.AddLine2D(0.025, Ypos, 0.025, Ypos - 0.3, 0.05);
        GL.AddLine2D(0.05, Ypos - 0.025, 1.5, Ypos - 0.025, 0.05);
        GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
        GL.AddText2D("Abbruchkante Schacht", 0.1, Ypos - 0.1, 0.2);
      }
      foreach (GARVOTOR_Schachtbauteil part in currentShaft.Parts)
      {
        if (part != null)
        {
          part.OffsetY = Ypos;
          part.drawMe(GL, false);
          Ypos += part.Bauhoehe;
        }
      }
      // Pipe markers need a round or other non-polygonal shaft with at least one part and a base
      // part; otherwise drawing ends after the stacked parts.
      if (this.manholeType == GarvotorSchacht.schachtTypeList.polygonal || this.standardShaft.Parts.Count == 0 || this.GetBasePart() == null)
        return;
      GarvotorHaltung maxHeightPipe;
      int StationCount1;
      int LowPointCount;
      // With exactly one pipe that pipe is used; with any other count the deepest pipe is looked
      // up, and drawing stops if none is found.
      if (this.ConnectedPipeList.Count != 1)
      {
        if (!this.TryGetDeepestPipe(out maxHeightPipe, out StationCount1, out LowPointCount))
          return;
      }
      else
        maxHeightPipe = this.ConnectedPipeList.First<GarvotorHaltung>();
      double halfPipeHeight = maxHeightPipe.HoeheM / 2.0;
      // Two circles sit at x = base bottom radius and y = half the pipe height, with radii of half
      // the height and 1.15 times that.
      GL.AddCircle2D(this.GetBasePart().Durchmesser_unten / 2.0, halfPipeHeight, halfPipeHeight, 0.01);
      GL.AddCircle2D(this.GetBasePart().Durchmesser_unten / 2.0, halfPipeHeight, halfPipeHeight * 1.15, 0.01);
      if (this.ConnectedPipeList.Count == 1)
        return;
      foreach (GarvotorHaltung connectedPipe in this.ConnectedPipeList)
      {
        if (!connectedPipe.IsSewerInBasePart(this))
        {
          if (showMessage)
          {
            DialogResult m = garvotorMessageBox.ShowMessage("Die Haltung ist an diesem Schacht konstruktionsbedingt nicht realisierbar." + Environment.NewLine + "Die Lage ist zu tief /zu hoch oder liegt außerhalb des Schachtes." + Environment.NewLine + "Die Lage der Wasserkote ist aber im dargestellten Fall möglich." + Environment.NewLine + "Der Höhenunterschied zwischen beiden Wasserkoten ist kleiner als die Höhe des Schachtes.", "Montagehinweis");
          }
          GL.AddColorDef(System.Drawing.Color.Red);
          // The red mark is placed at the pipe start's height relative to the manhole centre. Two
          // short lines and an arc spanning the pipe height outline it.
          GeometrieManager.GeoPoint pt = new GeometrieManager.GeoPoint(0.0, connectedPipe.Haltungsanfang.Z - this.schachtmitte.Z);
          GL.AddLine2D(pt.X, pt.Y, pt.X - 0.2, pt.Y + 0.02, 0.05);
          GL.AddLine2D(pt.X, pt.Y + connectedPipe.HoeheM, pt.X - 0.2, pt.Y + connectedPipe.HoeheM + 0.02, 0.05);
          GeometrieManager.GeoArc geoArc = new GeometrieManager.GeoArc();
          geoArc.CreateWithBulge(pt.X, pt.Y, pt.X,   pt.Y + connectedPipe.HoeheM, connectedPipe.HoeheM);
          GL.AddLineWidth(0.01);
          displayObjectArc2D displayObjectArc2D = GL.AddArc2D(geoArc);
        }
      }
    }

    /// <summary>
    /// Only round manholes update their thicknesses. The wall thickness becomes the largest wall
    /// thickness over all parts, and the floor thickness comes from the base part (the last one if
    /// several). If no part has a positive wall thickness, wandstaerke keeps its old value.
    /// </summary>
    public void SetWallThickness()
    {
      if (this.manholeType != GarvotorSchacht.schachtTypeList.rund)
        return;
      double maxWallThickness = 0.0;
      foreach (GARVOTOR_Schachtbauteil part in this.standardShaft.Parts)
      {
        if (part.Wandstaerke_Wand > maxWallThickness)
          maxWallThickness = part.Wandstaerke_Wand;
        if (part.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)
          this.bodenstaerke = part.Wandstaerke_Boden;
      }
      if (maxWallThickness == 0.0)
        return;
      this.wandstaerke = maxWallThickness;
    }

    /// <summary>
    /// Sums the plan distances from h1's end to the manhole centre and from the centre to h2's
    /// start. Either pipe being null gives 0.0.
    /// </summary>
    public double getBuildinglength(GarvotorHaltung h1, GarvotorHaltung h2)
    {
      return h1 == null ? 0.0 : (h2 == null ? 0.0 : this.geo.CoordDistance2D(h1.Haltungsende.X, h1.Haltungsende.Y, this.schachtmitte.X, this.schachtmitte.Y) + this.geo.CoordDistance2D(this.schachtmitte.X, this.schachtmitte.Y, h2.Haltungsanfang.X, h2.Haltungsanfang.Y));
    }

    /// <summary>
    /// Plan distance from the manholecentre to h1's start when this is the first manhole, otherwise
    /// to h1's end; 0.0 for a null pipe.
    /// </summary>
    public double getBuildingLengthToMiddel(GarvotorHaltung h1, bool isFirstManhole)
    {
      if (h1 == null)
        return 0.0;
      return isFirstManhole ? this.geo.CoordDistance2D(h1.Haltungsanfang.X, h1.Haltungsanfang.Y, this.schachtmitte.X, this.schachtmitte.Y) : this.geo.CoordDistance2D(h1.Haltungsende.X, h1.Haltungsende.Y, this.schachtmitte.X, this.schachtmitte.Y);
    }

    /// <summary>
    /// Reverses the polyline when its 2D signed area is positive, so afterwards the area is zero or
    /// negative.
    /// </summary>
    public void testPolylineDirection(ref GeometrieManager.GeoObjectPolyline3D tmpPl) { if (tmpPl.CalculateArea2D() <= 0.0) return; tmpPl.Reverse(); }

    /// <summary>
    /// Moves the manhole centre's X and Y to the centroid of polyShape's 2D outline, leaving Z
    /// unchanged, and returns that point. Throws when polyShape is null.
    /// </summary>
    public GeometrieManager.GeoPoint SetMidPointInPoly()
    {
      if (this.polyShape == null)
        throw new Exception("polyShape needed for GarvotorSchacht.SetMidPointInPoly()");
      GeometrieManager.GeoPoint gravityPoint = new GeometrieManager.GeoPoint();
      this.polyShape.Create2DPolyline().CalculateGravityPoint(ref gravityPoint);
      this.Schachtmitte.X = gravityPoint.X;
      this.Schachtmitte.Y = gravityPoint.Y;
      return gravityPoint;
    }

    /// <summary>
    /// True when the manhole centre lies inside polyShape's 2D outline; throws when polyShape is
    /// null.
    /// </summary>
    public bool IsMidPointInPoly()
    {
      if (this.polyShape == null)
        throw new Exception("polyShape needed for GarvotorSchacht.SetMidPointInPoly()");
      GeometrieManager.GeoObjectPolyline Pl = this.polyShape.Create2DPolyline();
      GeometrieManager.GeoToolInside geoToolInside = new GeometrieManager.GeoToolInside();
      geoToolInside.AddLine(Pl);
      return geoToolInside.CheckPointInside((InterfacePointBase) this.schachtmitte) && true;
    }

    /// <summary>
    /// True when the centre matches the cover centre within 0.01 on both axes. Otherwise the plan
    /// distance between them may be at most DistCoverCenter plus 0.05.
    /// </summary>
    public bool IsManholeInCircle()
    {
      if (Math.Abs(this.schachtmitte.X - this.standardShaft.CenterCover.X) < 0.01 && Math.Abs(this.schachtmitte.Y - this.standardShaft.CenterCover.Y) < 0.01)
        return true;
      return !(geo.CoordDistance2D(this.schachtmitte.X, this.schachtmitte.Y, this.standardShaft.CenterCover.X, this.standardShaft.CenterCover.Y) > DistCoverCenter + 0.05);
    }

    /// <summary>
    /// Fictitious manholes always pass. Round ones need both the cover centre and the shaft centre
    /// within one base diameter of Deckelmitte. All other types check the cover centre against the
    /// outline grown by half the upper diameter.
    /// </summary>
    public bool IsManholePicked()
    {
      if (this.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
        return true;
      if (this.ManholeType == GarvotorSchacht.schachtTypeList.rund)
      { 
        return this.StandardShaft.CenterCover.Distance2DTo(this.Deckelmitte) < this.BasisDurchmesser && this.StandardShaft.CenterShaft.Distance2DTo(this.Deckelmitte) < this.BasisDurchmesser;
      }
      else
      {
        return this.IsManholePointInPoly(this.StandardShaft.UpperDiameter / 2.0, this.StandardShaft.CenterCover);
      }
    }

    /// <summary>
    /// The outline is first turned to non-negative signed area so the parallel offset by the radius
    /// grows it. The point is then tested against that grown outline.
    /// </summary>
    public bool IsManholePointInPoly(double raduis, InterfacePointBase checkPoint)
    {
      GeometrieManager.GeoObjectPolyline line1 = this.polyShape.Create2DPolyline();
      if (Math.Sign(line1.CalculateArea()) == -1)
        ((GeometrieManager.GeoCurve) line1).Reverse();
      GeometrieManager.GeoObjectPolyline Pl = line1.CreateParallel(raduis);
      GeometrieManager.GeoToolInside geoToolInside = new GeometrieManager.GeoToolInside();
      geoToolInside.AddLine(Pl);
      return geoToolInside.CheckPointInside(checkPoint) && true;
    }

    /// <summary>
    /// Fictitious manholes always pass; otherwise the centre may be at most 100 units in plan from
    /// the cover centre.
    /// </summary>
    public bool isManholeNearMiddel()
    {
      double maxDistance = 100.0;
      if (this.manholeType == GarvotorSchacht.schachtTypeList.fiktiv)
        return true;
      return !(GeometrieManager.GeoTool.Get().CoordDistance2D(this.schachtmitte.X, this.schachtmitte.Y, this.standardShaft.CenterCover.X, this.standardShaft.CenterCover.Y) > maxDistance);
    }

    /// <summary>
    /// With no connected pipes this returns false and leaves the ID as Guid.Empty. Otherwise the ID
    /// is the first pipe's cost bearer, and the result is true only if every pipe shares it.
    /// </summary>
    public bool HavePipesSameCostUnit(out Guid firstCostUnitID)
    {
      firstCostUnitID = Guid.Empty;
      if (this.connectedPipeList.Count == 0)
        return false;
      firstCostUnitID = this.connectedPipeList[0].GetSignificantCostBearerID(false);
      for (int index = 0; index < this.connectedPipeList.Count; ++index)
      {
        if (!this.connectedPipeList[index].GetSignificantCostBearerID(false).Equals(firstCostUnitID))
          return false;
      }
      return true;
    }

    public override string ToString() { return "Schacht_" + this.nummer; }

    /// <summary>
    /// Checks every ordered pair of distinct connected pipes for a 2D crossing. It returns true at
    /// the first hit, with a message naming both pipes; with no hit the message stays empty and the
    /// result is false.
    /// </summary>
    public bool testCut2D(out string Messg)
    {
      Messg = "";
      foreach (GarvotorHaltung pipe in this.connectedPipeList)
      {
        foreach (GarvotorHaltung otherPipe in this.connectedPipeList)
        {
          if (!((object) otherPipe).Equals((object) pipe) && pipe.hasCut2D(otherPipe))
          {
            Messg = "Haltung " + pipe.Nummer + " schneidet Haltung " + otherPipe.Nummer + ".";
            return true;
          }
        }
      }
      return false;
    }

    public System.Drawing.Color GetManholeColorByType() { return this.GetColorByType(this.entwaesserungsType); }

    /// <summary>
    /// Rebuilds the 3D view, using a symbolic body when there are no standard parts and the real
    /// parts otherwise. Entry shafts with parts rebuild them at buildingTop, while those without
    /// parts get a simple shaft from buildingTop at their centre to their cover centre.
    /// </summary>
    public void Refresh3DPresentation()
    {
      if (this.StandardParts.Count == 0)
        this.CreateSymbolic3D();
      else
        this.CreateParts3D();
      foreach (EntryShaft entryShaft in this.entryShafts)
      {
        if (entryShaft.Parts.Count > 0)
          entryShaft.Create3Dparts(this, this.buildingTop);
        else
          entryShaft.Refrehs3DParts(this.CreateSimpleShaftPoly(new GeometrieManager.GeoPoint3D(entryShaft.CenterShaft.X, entryShaft.CenterShaft.Y, this.buildingTop), entryShaft.CenterCover, this.GetManholeColorByType()));
      }
    }
  }
}
