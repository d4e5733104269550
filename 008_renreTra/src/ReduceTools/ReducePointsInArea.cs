/*
 * Builds reduced point sets for the reduce areas of the current project. Areas are created
 * interactively, either bounded by a drawn polygon or covering everything, then added to the
 * project and made current. PerformReduction and PerformCreateRaster both select cloud boxes with
 * a ToolSelectCloudbox for the area and gather the points inside it. They run
 * TriangulationToolPointReduction, replace the area's points with the result and record before and
 * after counts. UsedTask must be set first, since both report progress through it, and both clear
 * the box selection at the end.
 */
using solvino.garvotor_taskManager;
using solvino.evmeTro;
using renreTra.DataStructures;
using renreTra.DataTools;
using renreTra.Functions;
using renreTra.MemoryFile;
using renreTra.UserInterface;
using zalroRia;
using fenreNo;
using solsaBex;
using valtenia.VectorGeometry;
using GeometrieManager;
using System;
using System.Collections.Generic;

namespace renreTra.ReduceTools
{
  public class ReducePointsInArea : ToolBaseClass
  {
		long _pointCountBefore;
    long _pointCountAfter ;
    taskDescriptionBase _usedTask;
    /// <summary>
    /// These are kept across calls: PerformCreateRaster builds the reduction tool and the box
    /// selection only while PointReductionTool is null, and reuses both afterwards.
    /// </summary>
    TriangulationToolPointReduction PointReductionTool;
    ToolSelectCloudbox BoxSelectTool;

    public ReducePointsInArea()
    {
    }

		public Int64 PointCountBefore
		{
			get { return _pointCountBefore; }    
      set { _pointCountBefore = value; }
		}

    public Int64 PointCountAfter
    {
      get { return _pointCountAfter; }
      set { _pointCountAfter = value; }
    }

    public taskDescriptionBase UsedTask
    {
      get { return _usedTask; }
      set { _usedTask = value; }
    }

    public void CreateNewAreaWithPolygon()
    {
      ToolInputLine newpoly = new ToolInputLine();
      CloudLine pol = (CloudLine)newpoly.CreateNewPolyline();
      // If no polyline comes back, no area is made and nothing is redrawn.
      if (pol != null)
      {
        string name = string.Empty;

        // A cancelled name prompt skips creating the area, but the view is still redrawn below.
        if (InputInterface.Instance.InputName("New Filter", out name))
        {
          CloudReduceArea newarea = new CloudReduceArea();
          newarea.Name = name;
          newarea.AreaPolygon = pol;
          newarea.CloudReduceAreaType = CloudReduceArea.CloudReduceAreaTypeDef.WithPolygon;
          // The new area becomes the current reduce data, and the area combobox is refilled so
          // that it lists the new area.
          PointCloudApplication.Instance.Project.AddReduceData(newarea);
          PointCloudApplication.Instance.Project.CurrentReduceData = newarea;

          InputHandlerInteractive.ConnectionUI.ReduceAreaFillCombobox();
        }
        RedrawAll();
      }
    }

    /// <summary>
    /// Works like the polygon variant but sets no polygon and needs no drawing step; the redraw
    /// happens even if the name prompt is cancelled.
    /// </summary>
    public void CreateNewAreaOverAll()
    {
      string name = string.Empty;
      if (InputInterface.Instance.InputName("New Filter", out name))
      { 
        CloudReduceArea newarea = new CloudReduceArea();
        newarea.Name = name;
        newarea.CloudReduceAreaType = CloudReduceArea.CloudReduceAreaTypeDef.OverAll;
        PointCloudApplication.Instance.Project.AddReduceData(newarea);
        PointCloudApplication.Instance.Project.CurrentReduceData = newarea;

        InputHandlerInteractive.ConnectionUI.ReduceAreaFillCombobox();
      }
      RedrawAll();
    }

    /// <summary>
    /// Reduces box by box. The points of each selected box, plus those of its neighbour boxes that
    /// lie inside the area, go to a fresh TriangulationToolPointReduction with tolerance tol. Only
    /// the significant points near that box are kept. The overlap between boxes is removed at the
    /// end by a 2D duplicate removal.
    /// </summary>
    public void PerformReduction(CloudReduceArea area, double tol)
    {
      UsedTask.SetProgressBarText("Create CloudBoxSelection...", 0);
      // The old selection is cleared before ToolSelectCloudbox marks the boxes the area touches,
      // since the later loops rely on each box's IsSelected flag.
      PointCloudApplication.Instance.Project.ClearBoxSelection();

      ToolSelectCloudbox boxSelectTool = new ToolSelectCloudbox(area);
      boxSelectTool.PerformSelection();

      PointCountBefore = 0;
			PointCountAfter = 0;

      // The area's previous points are dropped now; it is refilled only after all boxes have been
      // processed.
      area.ClearPoints();

      PointSet resultpointset = new PointSet();

      //calculation of progress data
      int selectedboxes = 0;
      {
        // This first pass only counts the selected boxes across all clouds, to size the progress
        // steps.
        IEnumerator<ISinglePointCloud> e2 = PointCloudApplication.Instance.Project.PointClouds.GetEnumerator();
        while (e2.MoveNext())
        {

          foreach (FileCloudBox box in e2.Current.InternalCloudHeader.GetInternalBoxList())
          {
            if (box.IsSelected == true)
            {
              selectedboxes++;
            }
          }
        }
      }
      // Integer division: 250 selected boxes give 2, and because the counter must exceed this
      // value, the percentage rises once every third box; below 100 boxes the value is 0 and the
      // percentage rises with every box.
      int topercentchange = selectedboxes / 100;
      int currenticount = 0;
      int currentpercent = 0;

      //read data of all clouds
      GeoExtents boxextend = new GeoExtents();
      {
        IEnumerator<ISinglePointCloud> e3 = PointCloudApplication.Instance.Project.PointClouds.GetEnumerator();
        while (e3.MoveNext())
        {
          IteratorCloudBoxBase boxiterator = e3.Current.InternalCloudHeader.CreateCloudBoxIterator();
          while (boxiterator.IsEndOfIteration() == false)
          {
            // Unselected boxes must still be stepped past before continue, or the loop would never
            // advance.
            if (boxiterator.IsSelected == false)
            {
              int state = boxiterator.StepNext();//continue
              continue;
            }

            PointSet boxpointset = new PointSet();
            IteratorCloudPointBase pointiterator = boxiterator.CreateCloudPointIterator();
            while (pointiterator.IsEndOfIteration() == false)
            {
              TriangulationPoint newpoint = new TriangulationPoint(pointiterator.X, pointiterator.Y, pointiterator.Z);
              // Points of a selected box can lie outside the area, so each point is tested again.
              if (boxSelectTool.CheckPointInside(newpoint) == true)
              {
                boxpointset.Add(newpoint);
              }
              int state = pointiterator.StepNext();
            }

            //add also points from neighbours
            {
              // Neighbour points inside the area are added too, so points near the box edge are
              // reduced together with their surroundings.
              List<FileCloudBox> neighbourlist = boxiterator.GetNeighbourBoxList();
              foreach (FileCloudBox box in neighbourlist)
              {
                pointiterator = box.CreateCloudPointIterator();
                while (pointiterator.IsEndOfIteration() == false)
                {
                  TriangulationPoint newpoint = new TriangulationPoint(pointiterator.X, pointiterator.Y, pointiterator.Z);
                  {
                    if (boxSelectTool.CheckPointInside(newpoint) == true)
                    {
                      {
                        boxpointset.Add(newpoint);
                      }
                    }
                  }
                  int state = pointiterator.StepNext();
                }
              }
            }

            // Boxes with no point inside the area skip the reduction but still count for progress.
            if (boxpointset.Count > 0)
            {
              PointCountBefore += boxpointset.Count;
                TriangulationToolPointReduction tool2 = new TriangulationToolPointReduction();
                  {
                    tool2.setTolerance(tol);
                    tool2.reducePoints(boxpointset);
                  }

                  boxextend.Init();
                  boxiterator.BoxPointExtents.SetGeoExtents2D(boxextend);
                  // The box's 2D extents are grown by half of its larger side, so a 10 by 6 box
                  // gets an offset of 5; only significant points within this margin go into the
                  // result.
                  boxextend.ExtendByOffset(Math.Max(boxextend.GetWidth() / 2, boxextend.GetHeight() / 2));

                  foreach (Point  filterpoint in tool2.significantPoints)
                  {
                    if (true == boxextend.CheckInside(filterpoint))
                    {
                      {
                        {
                          resultpointset.Add(filterpoint);
                        }
                      }
                    }
                  }
                
            }

            //progress show
            currenticount++;
            if (currenticount > topercentchange)
            {
              currenticount = 0;
              currentpercent++;
              UsedTask.SetProgressBarText("Reduce points of "+currentpercent.ToString()+" %", 0 );
            }
            int state2 = boxiterator.StepNext();
          }
        }
      }
      {
        UsedTask.SetProgressBarText("Build up final Cloud (remove multiple points)", 0);
        // The enlarged extents of neighbouring boxes overlap, so the same point can be kept from
        // several boxes; duplicates are removed in 2D before the points are shuffled and written
        // to the area.
        resultpointset.RemoveMultiplePoints2d();
        resultpointset.RandomPermute();
        foreach (Point p in resultpointset)
        {
          area.AddPoint(p.X, p.Y, p.Z);
        }
        PointCountAfter = resultpointset.Count;
        PointCloudApplication.Instance.Project.ClearBoxSelection();
        UsedTask.SetProgressBarText("Draw results",0);
      }
    }

    /// <summary>
    /// Fills the area with a raster of points spaced xraster by yraster, built from the
    /// selected-box points inside the area; maxraster, the larger of the two spacings, is also
    /// passed to createRaster.
    /// </summary>
    public void PerformCreateRaster(CloudReduceArea area, double xraster, double yraster)
    {
      PointSet pointset = new PointSet();
      
      double maxraster = Math.Max( xraster, yraster );

      // Selection and point import run only on the first call; later calls skip them and reuse the
      // stored tool and selection.
      if ( PointReductionTool == null )
      {
        UsedTask.SetProgressBarText("Create CloudBoxSelection...",0);
        PointReductionTool = new TriangulationToolPointReduction();

        BoxSelectTool = new ToolSelectCloudbox(area);
        BoxSelectTool.PerformSelection();

        //calculation of progress data
        int selectedboxes = 0;
        {
          IEnumerator<ISinglePointCloud> e2 = PointCloudApplication.Instance.Project.PointClouds.GetEnumerator();
          while (e2.MoveNext())
          {

            foreach (FileCloudBox box in e2.Current.InternalCloudHeader.GetInternalBoxList())
            {
              if (box.IsSelected == true)
              {
                selectedboxes++;
              }
            }
          }
        }
        int topercentchange = selectedboxes / 100;
        int currenticount = 0;
        int currentpercent = 0;

        //read data of all clouds
        IEnumerator<ISinglePointCloud> e3 = PointCloudApplication.Instance.Project.PointClouds.GetEnumerator();
        while (e3.MoveNext())
        {
          foreach (ICloudBox box in e3.Current.InternalCloudHeader.GetInternalBoxList())
          {
            // Neighbour boxes are not read here, because all selected points go into one set for a
            // single raster.
            FileCloudBox filebox = (FileCloudBox)box;
            if (filebox.IsSelected == true)
            {
              //add point of the own box 
              IteratorCloudPointBase pointiterator = filebox.CreateCloudPointIterator();
              while (pointiterator.IsEndOfIteration() == false)
              {
                TriangulationPoint newpoint = new TriangulationPoint(pointiterator.X, pointiterator.Y, pointiterator.Z);
                {
                  if (BoxSelectTool.CheckPointInside(newpoint) == true)
                  {
                    {
                      pointset.Add(newpoint);
                    }
                  }
                }
                int state = pointiterator.StepNext();
              }

              //progress show
              currenticount++;
              if (currenticount > topercentchange)
              {
                currenticount = 0;
                currentpercent++;
                UsedTask.SetProgressBarText("Importing point data "+currentpercent.ToString()+" %", 0 );
              }
            }
          }
        }
      }

      PointCountBefore = pointset.Count;
      PointReductionTool.UsedTask = UsedTask;
      PointReductionTool.setImportedPoints(pointset);


      // Polygon areas pass the selection's polygon extents and inside test to bound the raster,
      // while other areas pass null for both.
      if (area.CloudReduceAreaType == CloudReduceArea.CloudReduceAreaTypeDef.WithPolygon)
      {
        PointReductionTool.createRaster(BoxSelectTool.PolygonExtents, BoxSelectTool.PolygonInside, xraster, yraster, maxraster );
      }
      else
      {
        PointReductionTool.createRaster(null, null, xraster, yraster, maxraster);
      }

      UsedTask.SetProgressBarText("Build up final Cloud (remove multiple points)",0);
      area.ClearPoints();

      // rasterPoints is shuffled in place before it is copied into the area.
      PointReductionTool.rasterPoints.RandomPermute();

      foreach (Point p in PointReductionTool.rasterPoints)
      {
        area.AddPoint(p.X, p.Y, p.Z);
      }

      // The polygon's own vertices are then added, unless they are already among the raster
      // points.
      AddAreaPoints(area, PointReductionTool.rasterPoints);

      PointCountAfter = PointReductionTool.rasterPoints.Count;
      PointCloudApplication.Instance.Project.ClearBoxSelection();
      UsedTask.SetProgressBarText("Draw results",0);

    }

    /// <summary>
    /// Adds each polygon vertex to the area unless pointset.Contains finds it. One Point is reused
    /// for every vertex, and only its coordinates are handed on to AddPoint.
    /// </summary>
    public void AddAreaPoints(CloudReduceArea area, PointSet pointset)
		{
      Point p = new Point();
      foreach (InterfacePointBase p1 in area.AreaPolygon.InternalLine.VertexList)
      {
        p.SetCoord(p1);
        if (pointset.Contains(p) == false)
        {
          area.AddPoint(p.X, p.Y, p.Z);
        }
      }
    }

    /// <summary>
    /// Does the same as the PointSet overload for a HashSet, where Contains depends on the hashing
    /// and equality of Point.
    /// </summary>
    public void AddAreaPoints(CloudReduceArea area, HashSet<Point> pointset)
    {
      Point p = new Point();
      foreach (InterfacePointBase p1 in area.AreaPolygon.InternalLine.VertexList)
      {
        p.SetCoord(p1);
        if (pointset.Contains(p) == false)
        {
          area.AddPoint(p.X, p.Y, p.Z);
        }
      }
    }

  }
}
