using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using solsaBex;
using lorlaZa;
using fennoNor;
using galnono;



using valtenia;
using valtenia.VectorGeometry;
using valtenia.ComputationalGeometry;

using GeometrieManager;

using Point = valtenia.VectorGeometry.Point;

namespace zalroRia
{
  /// <summary>
	/// This static class manage the common data of the cut tool. These are data which are used both, the tools and the drawings.
	/// </summary>
	public static class TriangulationToolCutCommonData
  {
    // Warning:Ist eine aus anderen Zusammenhängen abgeleitete Forderung ist, dass die commone Data
    // nicht von Tools und Tool-Hilfen abhängig sein müssen. "Unten" dürfen aber andere COD liegen.

    /// <summary>
		/// classic container which contains open polylines
		/// </summary>
		public class TriangulationDataBase : lorlaZa.garvotor_interface_drawable,
			                                   lorlaZa.garvotor_interface_interactiveSelection, lorlaZa.garvotor_interface_interactiveSelectionGetParentObject
      {
        /// <summary>
        /// list of 2d segmentcontainer which construct the triangulation in 3d
        /// </summary>
        public List<CutSegmentContainer3D> CutSegmentContainerList = new List<CutSegmentContainer3D>();


        /// <summary>
        /// classic 3d constructor
        /// </summary>
        public TriangulationDataBase()
        {
		
        }


        /// <summary>
        /// Clear the data
        /// </summary>
        public void Clear()
        {
          // Drops only the containers; the linked CollisionCheck, Container and OriginalObject
          // stay as they were.
          this.CutSegmentContainerList.Clear();
        }


        /// <summary>
        /// Create the closed polylines in 2d downside
        /// </summary>
        /// <returns></returns>
        public List<GeoObjectPolyline> CreateClosedPolylines2D()
        {
          // Never returns null: with no segments or no closed loop found the list is simply empty.
          List<GeoObjectPolyline> thelist = new List<GeoObjectPolyline>();

          // One curve collects the segments of all containers, so loops may be closed across
          // container borders.
          GeoConnectedCurve geocurve = new GeoConnectedCurve();
          foreach (CutSegmentContainer3D container in this.CutSegmentContainerList)
          {
            foreach (CutSegment3D segment in container.CutSegmentList)
            {
              geocurve.AddCurvesAddLine(segment.StartPoint2D, segment.EndPoint2D);
            }
          }


          // Skips the closing step when there is nothing to connect.
          if (geocurve.GetCount() > 0)
          {
            // 0.01 is the snap tolerance in drawing units: segment ends closer than this count as
            // one point.
            List<GeoObjectPolyline> polylinelisttemp = geocurve.CreateClosedPolylines(0.01);

            if (polylinelisttemp.Any())
              thelist.AddRange(polylinelisttemp);
          }

          return thelist;
        }



        /// <summary>
        /// Create a polyline out of unordered edge list
        /// </summary>
        /// <param name="edgelist"></param>
        /// <returns></returns>
        public static GeoObjectPolyline CreateClosedPolylineByEdgeList2D(List<Edge> edgelist)
        {
          // Empty input gives null rather than an empty polyline; callers must check for null.
          if (edgelist.Count <= 0)
            return null;

          int n = 0;

          // 3 and true are handed to ConstructFromUnorderedSegments as they stand; n is filled by
          // reference and not read afterwards.
          List<Polyline> polylines = Polyline.ConstructFromUnorderedSegments(edgelist, 3, ref n, true);

          if (polylines.Count <= 0)
            return null;


          // Make polylines Conntected
          List<GeoObjectPolyline> tempPolylineList = new List<GeoObjectPolyline>();
          foreach (Polyline polyline in polylines)
          {
            GeoObjectPolyline polylineTemp = CreatePolyline(polyline);
            tempPolylineList.Add(polylineTemp);
          }


          // The first piece is the chain start and collects all the others; it is taken out of the
          // list so it is never compared with itself.
          GeoObjectPolyline startpolyline = tempPolylineList[0];

          startpolyline = tempPolylineList[0];
          tempPolylineList.Remove(startpolyline);
          // Greedy chaining: each pass appends the remaining piece whose start or end is nearest
          // to the current chain end, so every pass removes one piece and the loop ends.
          while (tempPolylineList.Count > 0)
          {
            GeoObjectPolyline found = null;
            double minDistance = double.MaxValue;
            foreach (GeoObjectPolyline tempPolyline in tempPolylineList)
            {
              double dist1 = GeoTool.Get().PointDistance(startpolyline.GetEndpoint(), tempPolyline.GetStartpoint());
              double dist2 = GeoTool.Get().PointDistance(startpolyline.GetEndpoint(), tempPolyline.GetEndpoint());

              // Both ends are measured because a piece may run in either direction;
              // AddPolylineWithDirectionCheck is left to turn it round.
              double minDist = Math.Min(dist1, dist2);
              if (minDist < minDistance)
              {
                minDistance = minDist;
                found = tempPolyline;
              }
            }

            // Only reached when every distance is NaN or MaxValue, since any smaller distance sets
            // found.
            if (found == null)
              break;

            // Appends into startpolyline itself, so the first converted piece is changed and
            // returned.
            startpolyline.AddPolylineWithDirectionCheck(found);
            tempPolylineList.Remove(found);
          }

          return startpolyline;
        }



        /// <summary>
        /// Reorder the computation polyline and create a garvotor polyline
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        private static GeoObjectPolyline CreatePolyline(Polyline original)
        {
          // reorder vertices

          GeoObjectPolyline polyline = new GeoObjectPolyline();
          // Takes the start point of the first edge and the end point of every edge, so
          // the edges must already be chained end to start; n edges give n plus 1 vertices.
          foreach (Edge edge in original)
          {
            if (polyline.IFGetVertexCount() == 0)
              polyline.AddPoint(edge.StartPoint);
            polyline.AddPoint(edge.EndPoint);
          }

          return polyline;
        }





        /// <summary>
        /// draw object is not used because of graphic independenz
        /// </summary>
        /// <param name="graphiclist"></param>
        /// <returns></returns>
        public virtual bool drawObject(localDisplayList graphiclist)
        {
          // Base returns false to say nothing was drawn; the container subclass overrides this.
          return false;
        }


        /// <summary>
        /// Get returns the string for the selectionproporty
        /// </summary>
        /// <returns></returns>
        public virtual String IF_GetSelectionText()
        {
          return string.Empty;
        }

        /// <summary>
        /// the object in selection, which statements will be tested
        /// </summary>
        /// <returns></returns>
        public virtual Object IF_GetSelectionParentObject()
        {
          return null;
        }










        #region polylineset



        /// <summary>
        /// TriangulationDataContainer sets this class at the beginning
        /// </summary>
        public class CutSegmentContainer3D
        {
          /// <summary>
          /// Every triangulation hast some segments.
          /// </summary>
          public List<CutSegment3D> CutSegmentList = new List<CutSegment3D>();


          /// <summary>
          /// constructor
          /// </summary>
          public CutSegmentContainer3D()
          {
          }




          /// <summary>
          /// Create polyline, must only called once when the triangulation has beein rotated with no z
          /// </summary>
          /// <returns></returns>
          public GeoObjectPolyline CreateClosedPolyline2D()
          {
            // Works on StartPoint2D and EndPoint2D, so CalculatePoints2D must have run on every
            // segment first, otherwise all points are at their default values.
            List<Edge> edgelist = new List<Edge>();

            foreach (CutSegment3D cutsegment in this.CutSegmentList)
            {
              Edge edge = new Edge(new Point(cutsegment.StartPoint2D), new Point(cutsegment.EndPoint2D));
              edgelist.Add(edge);
            }


            return CreateClosedPolylineByEdgeList2D(edgelist);
          }
        }

        #endregion
      }







    /// <summary>
		/// classic range2d container with more things like layer and selection
		/// </summary>
		public class TriangulationDataContainer : TriangulationDataBase
      {
        /// <summary>
        /// reference to triangulation container 
        /// </summary>
        public TriangulationContainer Container;



        /// <summary>
        /// display color of the segments
        /// </summary>
        public Color SegmentColor = Color.Cyan;
        /// <summary>
        /// display fillcolor of the polygon
        /// </summary>
        public Color FillColor = Color.Magenta;


        /// <summary>
        /// object which the triangulation created.
        /// </summary>
        private object originalObject;



        /// <summary>
        /// Filled only by SetTriangulationContainer; until then the fast checks use the default
        /// origin and distance.
        /// </summary>
        public CollisionTestExtents3D CollisionCheck = new CollisionTestExtents3D();





        /// <summary>
        /// standard constructor
        /// </summary>
        public TriangulationDataContainer()
        {
        }


        /// <summary>
        /// Original Object
        /// </summary>
        public object OriginalObject
        {
          get
          {
            return this.originalObject;
          }
          set
          {
            this.originalObject = value;
          }
        }


        /// <summary>
        /// set the triangulation data
        /// </summary>
        /// <param name="cont"></param>
        /// <param name="original"></param>
        public void SetTriangulationContainer(TriangulationContainer cont, object original)
        {
          this.Container = cont;
          this.OriginalObject = original;

          // Extents are filled before the fast check data is derived from them; swapping these two
          // lines would leave the check on stale extents.
          this.Container.CalculateGeomExtents(this.CollisionCheck.Extents);
          this.CollisionCheck.SetFastCheckDataByInternalExtents();
        }

        /// <summary>
        /// set the triangulation data
        /// </summary>
        /// <param name="cont"></param>
        /// <param name="segmentcolor"></param>
        /// <param name="original"></param>
        public void SetTriangulationContainer(TriangulationContainer cont, Color segmentcolor, object original)
        {
          this.Container = cont;
          this.OriginalObject = original;
          this.SegmentColor = segmentcolor;


          this.Container.CalculateGeomExtents(this.CollisionCheck.Extents);
          this.CollisionCheck.SetFastCheckDataByInternalExtents();
        }

        /// <summary>
        /// set the triangulation data last version
        /// </summary>
        /// <param name="cont"></param>
        /// <param name="segmentcolor"></param>
        /// <param name="fillcolor"></param>
        /// <param name="original"></param>
        public void SetTriangulationContainer(TriangulationContainer cont, Color segmentcolor, Color fillcolor, object original)
        {
          this.Container = cont;
          this.OriginalObject = original;
          this.SegmentColor = segmentcolor;
          this.FillColor = fillcolor;


          this.Container.CalculateGeomExtents(this.CollisionCheck.Extents);
          this.CollisionCheck.SetFastCheckDataByInternalExtents();
        }




        /// <summary>
        /// Draw the lines on displaylist
        /// </summary>
        /// <param name="GL"></param>
        /// <returns></returns>
        public override bool drawObject(localDisplayList GL)
        {
          return this.drawObject(GL, false);
        }

        /// <summary>
        /// Draw the lines on displaylist, with fill mode
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="useFillMode"></param>
        /// <returns></returns>
        public bool drawObject(localDisplayList GL, bool useFillMode)
        {
          // returner never turns false, so the raw segments below are always drawn.
          bool returner = true;

          // Adaptive mode is switched on before the group starts.
          GL.AddAdaptiveModesOn();

          displayObjectGroup group = GL.StartGroup(this);
          try
          {
            // Errors while building or drawing the outlines are swallowed, so a failed outline
            // still leaves the raw segments and the closing StopGroup.
            foreach (GeoObjectPolyline polyline in this.CreateClosedPolylines2D())
            {
              // Modes and colours are set again for each polyline, so every entry in the display
              // list carries its own state.
              GL.AddBorderFillModes(true, useFillMode);
              GL.AddColorDef(Color.LightGray, this.FillColor);
              // Line width is fixed at 2 here; the overload below takes it as a parameter.
              GL.AddPolyline2D(polyline, 2);
            }
          }
          catch (Exception)
          {
          }
          
          // Segment lines are drawn over the outline in SegmentColor and without fill, so cut
          // edges stay visible inside a filled area.
          if (returner)
          {
            /////////// und jetzt malen wir die triangulation dazu ///////////
            foreach (var segContainer in this.CutSegmentContainerList)
            {
              GL.AddBorderFillModes(true, false);
              GL.AddColorDef(this.SegmentColor);
              GL.AddAdaptiveModesOn();
              foreach (CutSegment3D cutsegment in segContainer.CutSegmentList)
              {
                GL.AddLine2D(cutsegment.StartPoint2D, cutsegment.EndPoint2D, 2);
              }
            }
          }

          GL.StopGroup();
          return true;
        }


        /// <summary>
        /// Draw the lines on displaylist, with border and fill color
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="bordercolor"></param>
        /// <param name="fillcolor"></param>
        /// <param name="linewidth"></param>
        /// <param name="usetransparency"></param>
        /// <param name="transparency"></param>
        /// <returns></returns>
        public bool drawObject(localDisplayList GL, Color bordercolor, Color fillcolor, double linewidth, bool usetransparency = false, double transparency = 50)
        {
          bool returner = true;

          GL.AddAdaptiveModesOn();

          // transparency is a percent value, 50 by default.
          if (usetransparency)
            GL.StartTransparencyPercent(transparency);


          displayObjectGroup group = GL.StartGroup(this);

          try
          {
            foreach (GeoObjectPolyline polyline in this.CreateClosedPolylines2D())
            {
              GL.AddBorderFillModes(true, true);
              GL.AddColorDef(bordercolor, fillcolor);
              GL.AddPolyline2D(polyline, linewidth);
            }
          }
          catch (Exception)
          {
          }




          if (returner)
          {
            /////////// und jetzt malen wir die triangulation dazu ///////////
            foreach (var segContainer in this.CutSegmentContainerList)
            {
              GL.AddBorderFillModes(true, false);
              // The segment lines take the fill colour, not the border colour.
              GL.AddColorDef(fillcolor);
              foreach (CutSegment3D cutsegment in segContainer.CutSegmentList)
              {
                GL.AddLine2D(cutsegment.StartPoint2D, cutsegment.EndPoint2D, linewidth);
              }
            }
          }

          GL.StopGroup();
          
          // Stop is called even when usetransparency is false, so no Start was made before it.
          GL.StopTransparencyPercent();

          return true;
        }







        public override String IF_GetSelectionText()
        {
          // Selection text and parent object both come from OriginalObject, not from the
          // triangulation itself.
          return fennoNor.selbeLor.ObjectInformationCallback.GetInfoString(this.OriginalObject, "");
        }

        public override Object IF_GetSelectionParentObject()
        {
          return this.OriginalObject;
        }
      }






    /// <summary>
    /// Holds both world coordinates and the 2D coordinates after projection; the 2D points are only
    /// valid after CalculatePoints2D.
    /// </summary>
    public class CutSegment3D
    {
      public GeoPoint3D StartPointWCS = new GeoPoint3D();
      public GeoPoint3D EndPointWCS = new GeoPoint3D();

      public GeoPoint StartPoint2D = new GeoPoint();
      public GeoPoint EndPoint2D = new GeoPoint();



      /// <summary>
      /// create segment
      /// </summary>
      /// <param name="pa"></param>
      /// <param name="pe"></param>
      public CutSegment3D(InterfacePointBase pa, InterfacePointBase pe)
      {
        this.StartPointWCS.set3D(pa);
        this.EndPointWCS.set3D(pe);
      }

      /// <summary>
      /// copy constructor
      /// </summary>
      /// <param name="other"></param>
      public CutSegment3D(CutSegment3D other)
      {
        // Copies the world points only; the 2D points of the copy stay at their defaults until
        // CalculatePoints2D runs.
        this.StartPointWCS.set3D(other.StartPointWCS);
        this.EndPointWCS.set3D(other.EndPointWCS);
      }


      /// <summary>
      /// create segment for triangulation
      /// </summary>
      public CutSegment3D(Edge edge)
      {
        this.StartPointWCS.set3D(edge.StartPoint);
        this.EndPointWCS.set3D(edge.EndPoint);
      }











      /// <summary>
      /// 
      /// </summary>
      /// <param name="coordsys"></param>
      /// <param name="offsetx"></param>
      public void CalculatePoints2D(CoordinateSystemTool.CoordinateSystem3D coordsys, double offsetx)
      {
        // One temporary point serves both ends, so the stored world points are never changed by
        // the transform.
        GeoPoint3D v = new GeoPoint3D();

        v.set3D(StartPointWCS);
        coordsys.TransformIn(v);
        // Only the X and Y of the transformed point are kept for the 2D point; the offset then
        // shifts it along X, e.g. local X 4.0 with offsetx 10.0 becomes 14.0.
        StartPoint2D.set(v);
        StartPoint2D.X += offsetx;

        v.set3D(EndPointWCS);
        coordsys.TransformIn(v);
        EndPoint2D.set(v);
        EndPoint2D.X += offsetx;
      }
    }


    /// <summary>
    /// base class for collision testing
    /// </summary>
    public class CollisionTestBase
    {
      public CollisionTestBase()
      {
      }
    }


    /// <summary>
    /// This Datenobjekt contains various test methods for fast collision checking in 3D Space.
    /// </summary>
    public class CollisionTestExtents3D : CollisionTestBase 
    {
      /// <summary>
      /// Radius of a sphere around FastCheckOrigin that holds the whole extents box; only valid
      /// after SetFastCheckDataByInternalExtents.
      /// </summary>
      public double FastCheckDistance;
      /// <summary>
      /// Use the extent3d to set next data.
      /// </summary>
      public GeoExtents3D Extents = new GeoExtents3D();
      /// <summary>
      /// An origin in 3d around which the max distance must exist to cut the plane.
      /// </summary>
      public GeoPoint3D FastCheckOrigin = new GeoPoint3D();


      public CollisionTestExtents3D()
      {
      }



      /// <summary>
      /// create fastcheck data by the Extents.
      /// </summary>
      public void SetFastCheckDataByInternalExtents()
      {
        // The centre point has to be recalculated before it is copied, otherwise the origin is out
        // of date.
        Extents.CalcCenterPoint();

        FastCheckOrigin.set(Extents.CenterPoint);

        // use the larger distance because point could also lies outside the extents by cut.
        FastCheckDistance = Extents.GetHalfDiagonalDistance3D();
      }


      /// <summary>
      /// Als EarlyCheck nutzen um die Ursprungspunkte rauszufiltern, wo keine kollision gehen können
      /// </summary>
      /// <param name="plane"></param>
      /// <returns></returns>
      public bool FastCheckIsPartlyAffectedByPlane(PlaneDefinition plane)
      {
        // Conservative test: a plane nearer to the centre than the half diagonal may touch the
        // box, so true means maybe, and false means the box surely misses the plane. E.g. a box of
        // 6 by 8 by 0 has a half diagonal of 5, so a plane 4 away gives true.
        if (plane.GetDistanceTo(this.FastCheckOrigin) <= this.FastCheckDistance)
          return true;

        return false;
      }


      /// <summary>
      ///  If the Extents are out in regards of plane behind the plane then false
      /// </summary>
      /// <param name="plane"></param>
      /// <returns></returns>
      public bool FastCheckIsPartlyOnPositivePlaneSide(PlaneDefinition plane)
      {
        // Zero or more means the centre is on the positive side or on the plane itself.
        double signdist = plane.GetSignedDistanceTo(this.FastCheckOrigin);
        if (signdist >= 0)
          return true;

        // With the centre behind the plane, part of the sphere still crosses to the positive side
        // while the distance is below the radius.
        if (Math.Abs(signdist) < this.FastCheckDistance)
          return true;

        return false;
      }
    }

  }
}
