/*
 * Models the plan geometry of an opening hosted in a wall: a leaf line of the opening's width with
 * a swing arc, a width label, and an optional linked lintel. createThicknessLine builds three
 * local vertices, and CalculateMe passes them through this object's and the wall's coordinate
 * systems into transformedLine. That cached polyline is what drawing, the hull-curve accessors and
 * the text position read, so CalculateMe must run after any geometry change. GripFunction moves
 * the opening's start and end points along the wall, recalculates the opening, the lintel and the
 * wall, and sets _ShowTempLabel so the next drawMe shows the width label once. Serialization
 * stores the wall side and the lintel link and upgrades older formats that kept only a GUID.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using GeometrieManager;
using torvaRel;
using lorlaZa;
using dalbetia;
using caldero;

namespace evneVio
{
  public class HB_GeoTuer : HB_GeoBase, garvotor_interface_drawable, SerializationInterface, HB_interface_editValues,HB_interface_editSize, garvotor_interface_grip
  {
    /// <summary>
    /// Link to the lintel opening; GetSturz, checkOnWallStation, drawing and the grip recalculation
    /// all reach the lintel through it, and null means no lintel.
    /// </summary>
    private HB_GuidAussparung sturzLink;

    public HB_GeoTuer()
    {
    }

    public enum Side
    {
      Aussen = 0,
      Innen = 1
    }

    /// <summary>
    /// Chooses which face of the wall the leaf and arc are built on; Aussen shifts them by
    /// -_Thickness and flips the swing direction in createThicknessLine.
    /// </summary>
    private Side wandseite = Side.Innen;

    public Side _Wandseite
    {
      get { return wandseite; }
      set { wandseite = value; }
    }

    /// <summary>
    /// Cached outline from CalculateMe or setActualHullcurve; read by drawMe, the hull-curve
    /// accessors and GetTextBlockPosition, and deep-copied by CreateCopy.
    /// </summary>
    private GeoObjectPolyline transformedLine = new GeoObjectPolyline();

    public HB_GuidAussparung _SturzLink
    {
      get { return sturzLink; }
      set { sturzLink = value; }
    }

    public override bool CalculateMe()
    {
      // Local outline: vertex 0 is the hinge, vertex 1 the tip of the leaf, vertex 2 the far end
      // of the opening.
      CommonDataNamedLine hull = createThicknessLine();

      CommonDataNamedLine glob_hull = new CommonDataNamedLine();
      foreach (CommonDataLineVertex p in hull.VertexList)
      {
        GeoPoint3D vert = new GeoPoint3D(p.X, p.Y, p.Z);
        _CoordSys.TransformOut(vert);
        CommonDataLineVertex rp = new CommonDataLineVertex();
        rp.X = vert.X;
        rp.Y = vert.Y;
        rp.Z = vert.Z;
        glob_hull.VertexList.Add(rp);
      }

      // Without a host wall the second transform cannot be applied, so the method returns false
      // and leaves transformedLine as it was.
      HB_GeoBase wall = ((HB_Aussparung)GetObjectBase()).GetParentGeoObject();
      if (wall != null)
      {
        // Cleared because the line is rebuilt from scratch on every call.
        transformedLine.Clear();
        CommonDataNamedLine newHullIn = new CommonDataNamedLine();
        foreach (CommonDataLineVertex p in glob_hull.VertexList)
        {
          GeoPoint3D vert = new GeoPoint3D(p.X, p.Y, p.Z);
          wall._CoordSys.TransformOut(vert);
          CommonDataLineVertex rp = new CommonDataLineVertex();
          rp.X = vert.X;
          rp.Y = vert.Y;
          rp.Z = vert.Z;
          newHullIn.VertexList.Add(rp);
        }
        transformedLine = GeoToolHB.ConvertNamedLineToPolyline(newHullIn);
      }
      else
      {
        return false;
      }

      // Round-tripping through the polyline gives a named line whose vertices can carry an arc
      // radius.
      hull = GeoToolHB.ConvertPolylineToNamedLine(transformedLine);
      CommonDataNamedLine checkLine = GeoToolHB.CreateNamedLineCopy(hull, true);
      double width = _Width;
      if (_Width < 0)
      {
        width = _Width * -1;
      }
      // The arc from the leaf tip to the far end has a radius equal to the opening width; its sign
      // follows the outline's orientation, e.g. width -0.9 on a counterclockwise outline gives
      // radius -0.9, on a clockwise one 0.9.
      double radius = width;
      if (!GeoToolHB.isNamedLineClockwise(checkLine))
      {
        radius = width * -1;
      }
      // The radius sits on vertex 1, so the segment from the leaf tip to vertex 2 becomes the
      // swing arc.
      hull.VertexList[1].Radius = radius;

      transformedLine = new GeoObjectPolyline();
      transformedLine = GeoToolHB.ConvertNamedLineToPolyline(hull);
      return true;
    }

    public override bool drawMe(localDisplayList GL, bool isTemp)
    {
      bool ret = false;

      displayObjectGroup gL = GL.StartGroup(this);
      GL.AddAdaptiveModesOff();
      GL.AddBorderFillModes(true, false);

      if (isTemp == true)
      {
        // Magenta marks temporary drawing during interaction; black is the normal state.
        GL.AddColorDef(Color.Magenta, Color.Gray);
      }
      else
      {
        GL.AddColorDef(Color.Black, Color.Gray);
      }

      if (transformedLine != null)
      {
        GL.AddPolyline2D(transformedLine, HB_Options._LineWidth);
        if (transformedLine.PL.Count > 0)
        {
          // The first segment (hinge to leaf tip) is drawn again slightly thicker so the leaf
          // stands out from the arc.
          GeoObjectPolyline poly = new GeoObjectPolyline();
          poly.PL.Add(new GeoPoint(transformedLine.PL[0].X, transformedLine.PL[0].Y));
          poly.PL.Add(new GeoPoint(transformedLine.PL[1].X, transformedLine.PL[1].Y));
          GL.AddPolyline2D(poly, HB_Options._LineWidth + 0.03);
        }

        ret = true;
      }

      // The text block is drawn only when the temporary width label is not due.
      if (_ShowTempLabel == false)
      {
        HB_Aussparung ssp = (HB_Aussparung)GetObjectBase();
        if (ssp != null)
        {
          if (ssp._TextBlock != null)
          {
            NotificationObjectManager.AddConnection(ssp._TextBlock, ssp);
            ssp._TextBlock.drawObject(GL);
          }
        }
      }

      // The lintel is drawn after the group is closed, so it is not part of this object's display
      // group.
      GL.StopGroup();

      HB_Aussparung sturz = GetSturz();
      if (sturz != null)
      {
        if (sturz._IsVisible == true)
        {
          // A visible lintel is marked active before it is drawn.
          sturz._IsActive = true;
          sturz.drawMe(GL, isTemp);
        }
      }

      // The flag is reset after drawing, so the label appears once per grip change set by
      // GripFunction.
      if (_ShowTempLabel == true)
      {
        DrawTempLabel(GL);
        _ShowTempLabel = false;
      }

      return ret;
    }

    public override bool DrawTempLabel(localDisplayList GL)
    {
      // Width in centimetres, rounded to two decimals, e.g. _Width 0.885 gives 88.5 and the text
      // "88.5 cm". Any _Width at or below 0.0001, negative values included, yields 0 and no label.
      double width = Math.Round(_Width * 100, 2);
      if (_Width <= 0.0001)
      {
        width = 0;
      }
      if (width < 0)
      {
        width *= -1;
      }
      if (width > 0)
      {
        CommonDataNamedLine hull = getActualHullcurve();
        GL.AddColorDef(Color.Magenta, Color.Magenta);
        // The text runs along the line from the last vertex to the first, i.e. across the opening.
        GL.AddTextOnLine2D(width.ToString() + " cm", hull.VertexList[hull.VertexList.Count - 1], hull.VertexList[0], 0.15, 8, true, false, true, true);
        return true;
      }
      else
      {
        return false;
      }
    }

    public override HB_GeoBase CreateCopy()
    {
      return CreateCopy(false);
    }

    public override HB_GeoBase CreateCopy(bool addData)
    {
      // CreateBaseCopy copies the base state; the wall side, outline and lintel link are then
      // copied separately so the copy owns its own polyline and link.
      HB_GeoTuer copy = (HB_GeoTuer)CreateBaseCopy(new HB_GeoTuer());
      copy.wandseite = _Wandseite;
      copy.transformedLine = transformedLine.CreateCopy();
      if (sturzLink != null)
      {
        copy.sturzLink = (HB_GuidAussparung)sturzLink.CreateCopy();
      }
      return copy;
    }

    public override List<CommonDataNamedLine> GetCleanHullcurveList()
    {
      List<CommonDataNamedLine> lines = new List<CommonDataNamedLine>();
      // The clean hull comes from the owning opening object, not from the cached outline; with no
      // opening the list is empty.
      HB_Aussparung ssp = GetObjectBase() as HB_Aussparung;
      if (ssp != null)
      {
        lines.Add(ssp.CreateHullcurve());
      }
      return lines;
    }

    public override CommonDataNamedLine getActualHullcurve()
    {
      return GeoToolHB.ConvertPolylineToNamedLine(transformedLine);
    }

    public override List<GeoObjectPolyline> GetView2DPolylines()
    {
      return new List<GeoObjectPolyline>() { transformedLine };
    }

    public override void setActualHullcurve(CommonDataNamedLine actualHullcurve)
    {
      transformedLine = GeoToolHB.ConvertNamedLineToPolyline(actualHullcurve);
    }

    public override HB_ObjectBase GetObjectBase()
    {
      // The cached objectBase is reused only if its geo ID still equals _MyID; otherwise it is
      // looked up again by geo GUID and the result, possibly null, is cached.
      bool useParentObject = false;
      if (objectBase != null)
      {
        if (objectBase.GetGeoID() == _MyID)
        {
          useParentObject = true;
        }
      }
      if (useParentObject == false)
      {
        objectBase = Fachkonzept._Instance.getAussparungByGeoGuid(_MyID);
      }
      return objectBase;
    }

    /// <summary>
    /// Number of the door in its name convention.
    /// </summary>
    public int NameIndex { get; set; }

    public override string GetNameConvention()
    {
      // For example, NameIndex 3 gives "TUER_3".
      return GetCPIType() + "_" + NameIndex;
    }

    public override String GetCPIType()
    {
      return "TUER";
    }

    public override double GetHeight()
    {
      // The height reported is the object's length.
      return _Length;
    }

    public override double GetWidth()
    {
      return _Width;
    }

    public override GeoPoint GetTextBlockPosition()
    {
      // The label position is the midpoint between the first and last outline points, found by
      // walking half their distance from the start in their direction; null if that calculation
      // fails.
      GeoPoint ret = new GeoPoint();
      GeoPoint st = new GeoPoint(transformedLine.PL[0]);
      GeoPoint ed = new GeoPoint(transformedLine.PL[transformedLine.PL.Count - 1]);
      double distance = GeoTool.Get().PointDistance(st, ed);
      double direction = GeoTool.Get().PointDirection(st, ed);
      if (GeoTool.Get().CalculatePointVector(st, distance / 2, direction, ref ret))
      {
        return ret;
      }
      return null;
    }

    /// <summary>
    /// Returns the Sturz which is connected.
    /// </summary>
    /// <returns></returns>
    public override HB_Aussparung GetSturz()
    {
      // Resolved through the link on each call; null when no lintel is linked.
      if (sturzLink != null)
      {
        return sturzLink.GetAussparung();
      }
      return null;
    }

    public override HB_Aussparung GetSturz(HB_GeoBase parentGeoObject)
    {
      if (sturzLink != null)
      {
        return sturzLink.GetAussparung(parentGeoObject);
      }
      return null;
    }

    public override void RemoveSturz(HB_GeoBase parentGeoObject, HB_Aussparung sturz = null)
    {
      // The link is cleared after the base removal, so GetSturz returns null from then on.
      base.RemoveSturz(parentGeoObject, sturz);
      sturzLink = null;
    }

    public override bool drawObject(localDisplayList GL)
    {
      // Always draws in the temporary (magenta) style.
      return drawMe(GL, true);
    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
      // Writes use version 3; on read, SerializationVersion reports the stored version and selects
      // one of the three layouts below.
      cb.HandleVersion(3);
      // Kept so the version can be restored after the base class serializes its own data.
      int temp = cb.SerializationVersion;
      Guid id_deprecated = new Guid();
      if (cb.SerializationVersion == 3)
      {
        wandseite = (HB_GeoTuer.Side)cb.AddEnum((int)wandseite);
        sturzLink = cb.AddObjectNullable<HB_GuidAussparung>(sturzLink);
      }
      else if (cb.SerializationVersion == 2)
      {
        wandseite = (HB_GeoTuer.Side)cb.AddEnum((int)wandseite);
        // Version 2 stored the lintel only as a GUID; it is read here and turned into a link after
        // the base data.
        id_deprecated = cb.AddGUID(id_deprecated);
      }
      else if (cb.SerializationVersion == 1)
      {
        wandseite = (HB_GeoTuer.Side)cb.AddEnum((int)wandseite);
      }

      base.DefineSerializationData(cb);
      SerializationVersion = temp;

      if (cb.IsReadMode() == true && SerializationVersion < 3)
      {
        // A non-empty GUID from an older file becomes a link object, so loaded objects end up in
        // the version 3 form.
        if (id_deprecated != Guid.Empty)
        {
          sturzLink = new HB_GuidAussparung(id_deprecated);
        }
      }
    }

    public override void PerformDeleteObject(bool doSecurityQuery = true)
    {
      base.PerformDeleteObject(doSecurityQuery);
    }

    public override string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject)
    {
      // Builds a confirmation prompt that names the wall passed in as baseObject.
      return "Achtung. Durch das Löschen der Geo_Tür wird auch die Wand \"" + baseObject._Name + "\" gelöscht. \nMöchten sie trotzdem fortfahren ?";
    }


    public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
    {
      HB_Aussparung oB = (HB_Aussparung)GetObjectBase();
      HB_GeoBase parGeo = oB.GetParentGeoObject();
      HB_Bauteil bauteil = (HB_Bauteil)parGeo.GetObjectBase();

      // Stations of the wall's own start and end along its axis, used as the limits for dragged
      // points.
      double standortLinkeWand = GeoToolHB.getStationOnAxis(bauteil._StartPoint.X, bauteil._StartPoint.Y, bauteil._EndPoint.X, bauteil._EndPoint.Y, bauteil._StartPoint.X, bauteil._StartPoint.Y, true);
      double standortRechteWand = GeoToolHB.getStationOnAxis(bauteil._StartPoint.X, bauteil._StartPoint.Y, bauteil._EndPoint.X, bauteil._EndPoint.Y, bauteil._EndPoint.X, bauteil._EndPoint.Y, true);

      GeoPoint3D left = new GeoPoint3D(oB._StartPoint.X, oB._StartPoint.Y, oB._StartPoint.Z);
      parGeo._CoordSys.TransformOut(left);
      GeoPoint3D right = null;

      // Without an end point, the right grip is placed _Width along the local X axis from the
      // start point.
      if (oB._EndPoint != null)
      {
        right = new GeoPoint3D(oB._EndPoint.X, oB._EndPoint.Y, oB._EndPoint.Z);
      }
      else
      {
        right = new GeoPoint3D(oB._StartPoint.X + _Width, oB._StartPoint.Y, oB._StartPoint.Z);
      }
      parGeo._CoordSys.TransformOut(right);

      if (grip.gripTool is HB_EditTool)
      {
        EditMode isEditMode = ((HB_EditTool)grip.gripTool)._EditMode;
      }

      // One mode only reports the two grip positions (index 0 left, index 1 right); the other
      // applies dragged grips.
      if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
      {
        grip.AddGripPoint(new GeoPoint(left.X, left.Y), 0);
        if (right != null)
        {
          grip.AddGripPoint(new GeoPoint(right.X, right.Y), 1);
        }
      }
      else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
      {
        foreach (graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
        {
          _ShowTempLabel = true;
          HB_Geschoss parGesch = oB.GetParentGeschoss();
          double direction = GeoTool.Get().PointDirection(bauteil._StartPoint, bauteil._EndPoint);
          GeoPoint calcPoint = new GeoPoint();
          GeoPoint meetPoint = new GeoPoint();
          double calcStation = 0;

          // Projects the dragged grip onto the wall axis; meetPoint is the foot of the projection.
          GeoTool.MeetPointDef onLine = GeoTool.Get().CheckPointOnLineDistance(bauteil._StartPoint, bauteil._EndPoint, gp, ref meetPoint, out calcStation);
          bool doCommit = true;

          if (gp.index == 0)
          {
            double newStation = GeoToolHB.getStationOnAxis(bauteil._StartPoint.X, bauteil._StartPoint.Y, bauteil._EndPoint.X, bauteil._EndPoint.Y, meetPoint.X, meetPoint.Y, true);
            // The left point is measured back from the wall end: with wall stations 0 and 5 and a
            // grip projected at station 2, calcStation is 3, and walking 3 from the end against
            // the wall direction lands at station 2 again.
            calcStation = standortRechteWand - newStation;
            bool erg = GeoTool.Get().CalculatePointVector(bauteil._EndPoint, calcStation, GeoTool.M_PI + direction, ref calcPoint);
            gp.X = calcPoint.X;
            gp.Y = calcPoint.Y;
            double h_dir = GeoTool.Get().PointDirection(left, right);
            // The right point keeps its current distance _Width from the left, so dragging grip 0
            // moves the whole opening without changing its width.
            GeoTool.Get().CalculatePointVector(gp, _Width, h_dir, ref calcPoint);

            // Both ends must stay inside the wall before anything is written back.
            doCommit = checkOnWallStation(gp.X, gp.Y);
            if (doCommit == true)
            {
              doCommit = checkOnWallStation(calcPoint.X, calcPoint.Y);
            }

            if (doCommit == true)
            {
              left = new GeoPoint3D(gp.X, gp.Y, left.Z);
              // Points are converted back into the wall's local system before being stored on the
              // opening.
              parGeo._CoordSys.TransformIn(left);
              oB._StartPoint = new GeoPoint3D(left.X, left.Y, left.Z);

              right = new GeoPoint3D(calcPoint.X, calcPoint.Y, right.Z);
              parGeo._CoordSys.TransformIn(right);
              oB._EndPoint = new GeoPoint3D(right.X, right.Y, right.Z);
            }
          }
          else if (gp.index == 1)
          {
            // Grip 1 moves only the end point, measured from the wall start, so this changes the
            // width.
            calcStation = GeoToolHB.getStationOnAxis(bauteil._StartPoint.X, bauteil._StartPoint.Y, bauteil._EndPoint.X, bauteil._EndPoint.Y, meetPoint.X, meetPoint.Y, true) - standortLinkeWand;
            bool erg = GeoTool.Get().CalculatePointVector(bauteil._StartPoint, calcStation, direction, ref calcPoint);
            gp.X = calcPoint.X;
            gp.Y = calcPoint.Y;
            doCommit = checkOnWallStation(gp.X, gp.Y);
            if (doCommit == true)
            {
              right = new GeoPoint3D(gp.X, gp.Y, right.Z);
              parGeo._CoordSys.TransformIn(right);
              oB._EndPoint = new GeoPoint3D(right.X, right.Y, right.Z);
            }
          }

          if (doCommit == true)
          {
            //fix bugs with the same coordinates at the start and the end of the wall
            if (oB._StartPoint.X == oB._EndPoint.X)
            {
              if (oB._StartPoint.Y == oB._EndPoint.Y)
              {
                // Nudges coinciding start and end points apart by 0.001 so the width below is not
                // zero.
                oB._EndPoint.X += 0.001;
              }
            }

            // The width is rederived from the stored points so it matches the moved grips.
            _Width = GeoTool.Get().PointDistance(oB._StartPoint, oB._EndPoint);

            HB_Aussparung sturz = GetSturz();
            HB_GeoBase sturzParent = null;
            if (sturz != null)
            {
              // The lintel's geo object is fetched before the opening is recalculated and then
              // passed to the lintel's own recalculation.
              sturzParent = sturz.GetGeoObject();
            }
            bool ret = oB.CalculateMe(this);

            if (sturz != null)
            {
              sturz.CalculateStartEndPoint();
              ret = sturz.CalculateMe(sturzParent);
            }

            // The wall is recalculated last, after the opening and lintel have their new
            // positions.
            bauteil.CalculateMe(true);
          }
        }
      }
    }

    public void PerformEditValues()
    {
      // Hands the opening and this geometry to the editing dialog.
      HB_Aussparung tuer = (HB_Aussparung)GetObjectBase();
      Fachkonzept._Instance.OpenEditTuerValues(tuer, this);
    }

    /// <summary>
    /// Creates the local outline of the door leaf with its swing, on the side of the wall given by the wall side setting.
    /// </summary>
    /// <returns></returns>
    private CommonDataNamedLine createThicknessLine()
    {
      CommonDataNamedLine re = new CommonDataNamedLine();

      // Innen keeps the line at 0; Aussen offsets it by -_Thickness to the other face of the wall.
      double y = 0;
      if (wandseite == Side.Aussen)
      {
        y = -1 * _Thickness;
      }

      //Start
      CommonDataLineVertex v = new CommonDataLineVertex();
      v.Z = y;
      re.VertexList.Add(v);

      // The leaf length is the absolute width, negated on the Aussen side so the leaf points away
      // from the wall. Example: Aussen, thickness 0.3, width 0.9 gives vertices at Z -0.3, Z -1.2,
      // and X 0.9 with Z -0.3.
      double w = _Width;
      if (_Width < 0)
      {
        w = -_Width;
      }
      if (wandseite == Side.Aussen)
      {
        w = -w;
      }

      v = new CommonDataLineVertex();
      v.Z = y + w;
      re.VertexList.Add(v);

      //End
      v = new CommonDataLineVertex();
      // The far end uses _Width with its sign, unlike the leaf length above.
      v.X = _Width;
      v.Z = y;
      re.VertexList.Add(v);

      return re;
    }

    private bool checkOnWallStation(double newX, double newY)
    {
      bool doCommit = true;
      HB_GeoBase parGeo = ((HB_Aussparung)GetObjectBase()).GetParentGeoObject();
      HB_Bauteil bauteil = (HB_Bauteil)parGeo.GetObjectBase();
      // With a lintel, its bearing width must also fit inside the wall on both sides of the point.
      HB_Aussparung Sturz = GetSturz();
      HB_GeoSturz s = null;
      if (Sturz != null)
      {
        s = (HB_GeoSturz)Sturz.GetGeoObject();
      }
      GeoPoint pos = new GeoPoint(newX, newY);

      double standortLinkeWand = GeoToolHB.getStationOnAxis(bauteil._StartPoint.X, bauteil._StartPoint.Y, bauteil._EndPoint.X, bauteil._EndPoint.Y, bauteil._StartPoint.X, bauteil._StartPoint.Y, true);
      double standortRechteWand = GeoToolHB.getStationOnAxis(bauteil._StartPoint.X, bauteil._StartPoint.Y, bauteil._EndPoint.X, bauteil._EndPoint.Y, bauteil._EndPoint.X, bauteil._EndPoint.Y, true);
      double standortWandNeu = GeoToolHB.getStationOnAxis(bauteil._StartPoint.X, bauteil._StartPoint.Y, bauteil._EndPoint.X, bauteil._EndPoint.Y, pos.X, pos.Y, true);

      // Two positions are checked with a lintel (station minus and plus _Auflagerbreite), one
      // without.
      int count = 2;
      if (s == null)
      {
        count = 1;
      }

      for (int i = 0; i < count; ++i)
      {
        double navPoint = 0;
        if (s != null)
        {
          if (i == 0)
          {
            navPoint = standortWandNeu - s._Auflagerbreite;
          }
          else
          {
            navPoint = standortWandNeu + s._Auflagerbreite;
          }
        }
        else
        {
          navPoint = standortWandNeu;
        }
        // Any checked position beyond either end station rejects the move; e.g. wall stations 0 to
        // 4, bearing width 0.2 and a point at 0.1 gives -0.1 < 0, so the result is false.
        if ((standortRechteWand < navPoint) || (standortLinkeWand > navPoint))
        {
          doCommit = false;
        }
      }

      return doCommit;
    }
  }
}
