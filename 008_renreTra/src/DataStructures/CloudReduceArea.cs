namespace renreTra.DataStructures
{
  using solsaBex;
  using renreTra.UserInterface;
  using caldero;

  /// <summary>
  /// Which cloud shall be removed by this reduce item?
  /// </summary>
  public class CloudReduceArea : CloudReduceBase, SerializationInterface, garvotor_viewExtents
  {
    /// <summary>
    /// The polygon area.
    /// </summary>
    private CloudLine polyline = new CloudLine();

    /// <summary>
    /// The prism to calculate from...
    /// </summary>
    private CloudReduceAreaTypeDef reducePrismFromType = CloudReduceAreaTypeDef.WithPolygon;

    /// <summary>
    /// Initializes a new instance of the <see cref="CloudReduceArea" /> class.
    /// </summary>
    public CloudReduceArea()
    {
    }

    /// <summary>
    /// Which clouds shall be reduced?
    /// </summary>
    public enum CloudReduceAreaTypeDef
    {
      /// <summary>
      /// Everything
      /// </summary>
      OverAll,

      /// <summary>
      /// Only inside the polygon
      /// </summary>
      WithPolygon,

      /// <summary>
      /// Undifined...
      /// </summary>
      Undefined
    }

    /// <summary>
    /// Gets or sets the area polygon of the reduce action.
    /// </summary>
    public CloudLine AreaPolygon { get => this.polyline; set => this.polyline = value; }

    /// <summary>
    /// Gets or sets the type source for the prism selctions.
    /// </summary>
    public CloudReduceAreaTypeDef CloudReduceAreaType { get => this.reducePrismFromType; set => this.reducePrismFromType = value; }

    /// <summary>
    /// Defines the serialization data.
    /// </summary>
    /// <param name="cb">The callback object to use to set the variables.</param>
    public override void DefineSerializationData(SerializationCallback cb)
    {
      cb.HandleVersion(2);
      if (cb.SerializationVersion == 2)
      {
        // The polygon is read into the existing instance, so a version 1 load leaves the reduce
        // type at its default, WithPolygon.
        SerializationInterface val = cb.AddObject(this.polyline);
        this.reducePrismFromType = (CloudReduceAreaTypeDef)cb.AddEnum((int)this.reducePrismFromType);
      }
      else if (cb.SerializationVersion == 1)
      {
        SerializationInterface val = cb.AddObject(this.polyline);
      }

      // The derived fields come before the base fields in the stream, so changing this order
      // breaks reading of saved files.
      base.DefineSerializationData(cb);
    }

    /// <summary>
    /// Draws the object used in normal modes and previews.
    /// </summary>
    /// <param name="canvas">The canvas to draw on.</param>
    public override void drawObject(garvotor_drawingCanvas canvas)
    {
      // Each edge is drawn between consecutive vertices. The last vertex is not joined back to the
      // first, so a closed ring needs its first vertex repeated at the end.
      for (int i = 1; i < this.polyline.InternalLine.VertexList.Count; i++)
      {
        InterfacePointBase downP = this.polyline.InternalLine.VertexList[i - 1];
        InterfacePointBase upP = this.polyline.InternalLine.VertexList[i];
        canvas.DrawLineWCS(downP, upP, System.Drawing.Color.Magenta, 1);
        if (canvas.HasDrawingCancelled())
        {
          break;
        }
      }

      // in jedem 10er Schritt einmal zeichnen. Sonst zu viele.
      for (int c = 0; c < 10; c++)
      {
        // Each pass takes every tenth point starting at offset c. With 25 points the first pass
        // draws 0, 10 and 20, so a cancelled draw still shows an even spread of points.
        for (int i2 = c; i2 < this.ReducedPointList.Count; i2 += 10)
        {
          this.ReducedPointList[i2].drawObject(canvas);
          if (canvas.HasDrawingCancelled())
          {
            break;
          }
        }

        // The inner break leaves only the current pass, so this check is needed to stop the
        // remaining passes.
        if (canvas.HasDrawingCancelled())
        {
          break;
        }
      }
    }

    /// <summary>
    /// Sets the viewExtents if possible for this instance.
    /// </summary>
    /// <param name="data">The zoomToObjectExtentsData to set the view extents.</param>
    /// <returns>True, was object supports this and View extents are set..</returns>
    public bool SetViewExtents(ZoomToObjectExtentsData data)
    {
      bool rc = false;

      // An empty polygon adds nothing and returns false. The reduced points are never part of the
      // extents.
      if (this.polyline.InternalLine.VertexList.Count > 0)
      {
        foreach (InterfacePointBase point in this.polyline.InternalLine.VertexList)
        {
          data.AddPointWCS(point);
        }

        rc = true;
      }

      return rc;
    }

    /// <summary>
    /// Creates the triangulation of the reducedPoints.
    /// </summary>
    /// <returns>The created class cloud_Triangulation.</returns>
    public override Cloud_Triangulation Triangulate()
    {
      // Create the pointlist to do triangulation...
      valtenia.VectorGeometry.PointSet pointList = new valtenia.VectorGeometry.PointSet();

      // The reduced points are used only when there are at least three, the least a triangle
      // needs. Otherwise every point of every loaded cloud is used, which can be very many points.
      if (this.ReducedPointList.Count > 2)
      {
        // We got reduced points...
        foreach (var rp in this.ReducedPointList)
        {
          pointList.Add(new valtenia.VectorGeometry.Point(rp.X, rp.Y, rp.Z));
        }
      }
      else
      {
        //// Normal procedure...
        foreach (ISinglePointCloud pc in PointCloudApplication.Instance.Project.PointClouds)
        {
          var boxes = pc.InternalCloudHeader.GetInternalBoxList();

          foreach (renreTra.MemoryFile.FileCloudBox box in boxes)
          {
            renreTra.MemoryFile.IteratorCloudPointBase iter = box.CreateCloudPointIterator();
            while (!iter.IsEndOfIteration())
            {
              // Triangulate/...
              var pt = new zalroRia.TriangulationPoint(iter.X, iter.Y, iter.Z);
              pointList.Add(pt);
              // Each step moves to the next point, so every point in the box goes into the
              // triangulation.
              iter.StepNext(1);
            }
          }
        }
      }

      // Now we might remove multiple entries on identical points in the plane... because then we get into a problem later...
      pointList.RemoveMultiplePoints2d();

      // Triangulation is done in the plane, so only X and Y decide the triangles and Z is carried
      // along as height.
      valtenia.ComputationalGeometry.ConstraintDelaunayTriangulation2d d2Triangulation = new valtenia.ComputationalGeometry.ConstraintDelaunayTriangulation2d { TriangulationPoints = pointList };
      d2Triangulation.Triangulate(true);

      // Now fill the triangles....
      var tlist = d2Triangulation.GetTriangles();

      // The triangles are added to the standard solid group of the new triangulation's container.
      Cloud_Triangulation theNewTriangulation = new Cloud_Triangulation();

      // We use that list in the whole soltion
      var solidGroup = theNewTriangulation.TriangulationContainer.GetStandardSolidgroup();

      foreach (var triangle in tlist)
      {
        var rc = theNewTriangulation.TriangulationContainer.AddTriangleByPointsFast(triangle.Vertex1, triangle.Vertex2, triangle.Vertex3);
      }

      return theNewTriangulation;
    }
  }
}
