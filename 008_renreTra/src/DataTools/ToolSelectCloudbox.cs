/*
 * Marks cloud boxes of every project point cloud as selected or not, based on a reduce area.
 * SetData turns a polygon area into a polyline, its extents and an inside tester; any other area
 * type clears the tester, and that null then means no spatial limit in PerformSelection and
 * CheckPointInside. PerformSelection writes IsSelected on each box and, when a polygon is set,
 * uses CheckBox, a coarse extents-overlap test.
 */
using System.Collections.Generic;

using GeometrieManager;

using renreTra.DataStructures;

namespace renreTra.DataTools
{
  public class ToolSelectCloudbox: Functions.ToolBaseClass
  {
    public ToolSelectCloudbox(CloudReduceArea area)
    {
      this.SetData(area);
    }

    public void SetData(CloudReduceArea area)
    {
      if (area.CloudReduceAreaType == CloudReduceArea.CloudReduceAreaTypeDef.WithPolygon)
      {
        this.polygon = area.AreaPolygon.CreatePolyline2D();
        this.PolygonExtents = area.AreaPolygon.GetExtents();
        // This reuses the field's inside tool; only the constructor calls SetData, so it is
        // never null here.
        bool changedLine = this.PolygonInside.SetLine(this.polygon);
      }
      else
      {
        this.polygon = null;
        this.PolygonInside = null;
      }
    }

    public GeoExtents PolygonExtents
    {
      get { return this.polygonExtents; }
      private set { this.polygonExtents = value; }
    }

    public GeoToolInside PolygonInside
    {
      get { return this.polygonInside; }
      private set { this.polygonInside = value; }
    }

    /// <summary>
    /// Compares only the 2D extents of the box and the polygon, so any overlap counts as FullInside
    /// and PartlyInside is never returned. A box that overlaps the polygon's bounding rectangle but
    /// not the polygon itself is still treated as inside.
    /// </summary>
    public InsideModeDef CheckBox(renreTra.MemoryFile.FileCloudBox box)
    {
      GeoExtents boxext = new GeoExtents();
      box.SetLocalGeoExtents2D(boxext);

      if (this.PolygonExtents.CheckOverlapping(boxext))
      {
        return InsideModeDef.FullInside;
      }

      return InsideModeDef.NotInside;
    }


    public void PerformSelection()
    {
      // Without a polygon every box holding at least one point is selected; empty boxes are
      // deselected in both branches.
      if (this.PolygonInside == null)
      {
        foreach (var pc in PointCloudApplication.Instance.Project.PointClouds)
        {
          foreach (var box in pc.InternalCloudHeader.GetInternalBoxList())
          {
            var fb = (renreTra.MemoryFile.FileCloudBox)box;
            if (fb.BoxPointCount > 0)
            {
              fb.IsSelected = true;
            }
            else
            {
              fb.IsSelected = false;
            }
          }
        }
      }
      else
      {
        foreach (var pc in PointCloudApplication.Instance.Project.PointClouds)
        {
          foreach (var box in pc.InternalCloudHeader.GetInternalBoxList())
          {
            var fb = (renreTra.MemoryFile.FileCloudBox)box;
            if (fb.BoxPointCount > 0 && this.CheckBox(fb) != InsideModeDef.NotInside)
            {
              fb.IsSelected = true;
            }
            else
            {
              fb.IsSelected = false;
            }
          }
        }
      }
    }

    public bool CheckPointInside(solsaBex.InterfacePointBase point)
    {
      // No polygon means no limit, so each point counts as inside.
      if (this.PolygonInside == null)
        return true;

      return this.PolygonInside.CheckPointInside(point);
    }

    /// <summary>
    /// Classifies a box by how many of its 2D corner points the tester reports inside: for example
    /// 4 gives FullInside, 2 gives PartlyInside and 0 gives NotInside.
    /// </summary>
    public static InsideModeDef CheckBoxInside(renreTra.MemoryFile.FileCloudBox box, GeoToolInside tool)
    {
      List<GeoPoint> points = box.BoxPointExtents.GetCornerPoints2D();

      int piCount = 0;

      foreach(GeoPoint p in points)
      { 
        if (tool.CheckPointInside(p))
        {
          piCount++;
        }
      }

      if (piCount > 0)
      {
        if (piCount == 4)
        {
          return InsideModeDef.FullInside;
        }
        else
        {
          return InsideModeDef.PartlyInside;
        }
      }
      else
      {
        return InsideModeDef.NotInside;
      }
    }


    public enum InsideModeDef
    {
      NotInside,
      FullInside,
      PartlyInside
    }

    GeoObjectPolyline polygon;
    GeoExtents polygonExtents = new GeoExtents();
    GeoToolInside polygonInside = new GeoToolInside();
  }
}
