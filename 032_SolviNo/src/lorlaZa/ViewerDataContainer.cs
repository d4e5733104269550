using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using zalroRia;
using ObreDex;
using Point = valtenia.VectorGeometry.Point;

namespace lorlaZa
{
  /// <summary> Is a container object to select and use multiple drawable geometries in a
  ///           <see cref="IF_ModuleOrderablle"/>-object. The container can act as buffer bewteen
  ///           a 3D object and the viewer. It can also hande selection of graphics and deletion.
  /// </summary>
  public class ViewerDataContainer : solsaBex.IF_ViewerDataContainer
  {
    /// <summary> Contains the list of <see cref="ViewerDataContainerEntryBase"/>.</summary>
    /// <value> The list container used to handle multiple geometries. </value>
    private List<ViewerDataContainerEntryBase> objectList = new List<ViewerDataContainerEntryBase>();

    /// <summary> Blocks the display of all viewers once set. </summary>
    private static bool IsViewerDisabled;

    /// <summary> Gets and returns a list of drawable <see cref="ViewerDataContainerEntryBase"/></summary>
    ///
    /// <returns>
    ///   <list type="bullet">
    ///     <item> The list contained in the <see cref="ObjectList"/>.</item>
    ///     <item> <c>Default</c> is an empty list. </item>
    ///     <item> <c>Note</c> Use <see cref="ClearObjectList"/> to clear all elements. </item>
    ///   </list>
    /// </returns>
    public List<ViewerDataContainerEntryBase> ObjectList => objectList;

    #region Public Member

    /// <summary>
    /// Shared property data for the container; nothing in this class reads it.
    /// </summary>
    public graphicInteractivePropertyData GlobalPropertyData;

    /// <summary> See <see cref="ViewerDataContainer"/> for more details to container object. </summary>
    public ViewerDataContainer()
    {
    }
    /// <summary> Clears the <see cref="objectList"/> complete. </summary>
    ///
    /// <returns> <value>void</value>. </returns>
    public void ClearObjectList()
    {
      objectList.Clear();
    }
    /// <summary> Adds a set of <see cref="VolumeObject3D"/> to <see cref="objectList"/>. </summary>
    ///
    /// <param name="volumeList">
    ///   The list of <see cref="VolumeObject3D"/> to add.
    /// </param>
    /// <returns> <value>void</value>. </returns>
    public void addObjectList(List<VolumeObject3D> volumeList)
    {
      // Each entry is added to the list before its fields are filled; the name joins object name
      // and material name with " - ".
      ViewerDataContainerEntryDrawableObject drawObjectEntry;
      foreach (var drawobject in volumeList)
      {
        drawObjectEntry = new ViewerDataContainerEntryDrawableObject();
        objectList.Add(drawObjectEntry);
        drawObjectEntry.DrawObject = drawobject;
        drawObjectEntry.ObjectName = drawobject._Name + " - " + drawobject._Material._Bezeichnung;
        drawObjectEntry.ObjectColor = drawobject._Material._Farbe;
        drawObjectEntry.IsChecked = true;
      }
    }
    /// <summary> Adds to the <see cref="objectList"/>.</summary>
    ///
    ///  <param name="drawobj">
    ///    Interface to a drawable object. Can be any 2D/3D object, but most often a <see cref="TriangulationContainer"/>.
    ///  </param>
    ///  <param name="name">
    ///    The name of the object, that will be used in the <see cref="ListView"/> as <see cref="displayListEntry"/>.
    ///  </param>
    ///  <param name="col">
    ///    The <see cref="Color"/> of the <paramref name="drawobj"/>.
    ///  </param>
    ///  <param name="isChecked">
    ///    The initial visibility of the given <paramref name="drawobj"/> in the viewer.
    ///    Default is <value>true</value>.
    ///  </param>
    /// <returns> <value>void</value>. </returns>
    public void AddObject(garvotor_interface_drawable drawobj, string name, Color col, bool isChecked = true)
    {
      ViewerDataContainerEntryDrawableObject listEntry = new ViewerDataContainerEntryDrawableObject();
      objectList.Add(listEntry);
      listEntry.DrawObject = drawobj;
      listEntry.ObjectName = name;
      listEntry.ObjectColor = col;
      listEntry.IsChecked = isChecked;
    }
    /// <summary> Adds to the <see cref="objectList"/>.</summary>
    ///
    ///  <param name="drawobj">
    ///    Interface to a drawable object. Can be any 2D/3D object, but most often a <see cref="TriangulationContainer"/>.
    ///  </param>
    ///  <param name="name">
    ///    The name of the object, that will be used in the <see cref="ListView"/> as <see cref="displayListEntry"/>.
    ///  </param>
    ///  <param name="col">
    ///    The <see cref="Color"/> of the <paramref name="drawobj"/>.
    ///  </param>
    ///  <param name="screenext">
    ///    The <see cref="GeoExtents"/> that be should drawed.
    ///  </param>
    ///  <param name="isChecked">
    ///    The initial visibility of the given <paramref name="drawobj"/> in the viewer.
    ///    Default is <value>true</value>.
    ///  </param>
    /// <returns> <value>void</value>. </returns>
    public void AddObject(garvotor_interface_drawable drawobj, string name, Color col, GeoExtents screenext, bool isChecked = true)
    {
      // The entry draws drawobj; screenext is not used.
      ViewerDataContainerEntryDrawableObject listEntry = new ViewerDataContainerEntryDrawableObject();
      objectList.Add(listEntry);
      listEntry.DrawObject = drawobj;
      listEntry.ObjectName = name;
      listEntry.ObjectColor = col;
      listEntry.IsChecked = isChecked;
    }

    /// <summary>
    /// Adds a point to point Line3D to the list.
    /// </summary>
    /// <param name="pa"></param>
    /// <param name="pe"></param>
    /// <param name="name"></param>
    /// <param name="col"></param>
    public void AddLine3D(InterfacePointBase pa, InterfacePointBase pe, string name, Color col)
    {
      ViewerDataContainerEntryLine3D lineEntry = new ViewerDataContainerEntryLine3D();
      objectList.Add(lineEntry);
      // The points are written into the entry's own GeoPoint3D fields through set3D.
      lineEntry.StartPoint.set3D(pa);
      lineEntry.EndPoint.set3D(pe);
      lineEntry.ObjectName = name;
      lineEntry.ObjectColor = col;
    }
    /// <summary> Adds a point a point line 3D.</summary>
    ///
    /// <param name="pa">
    ///   The starting point.
    /// </param>
    /// <param name="pe">
    ///   The ending point.
    /// </param>
    /// <param name="width">
    ///   The width of the line as <value>double</value>.
    /// </param>
    /// <param name="name">
    ///    The name of the object, that will be used in the <see cref="ListView"/> as <see cref="displayListEntry"/>.
    /// </param>
    /// <param name="col">
    ///    The <see cref="Color"/> of the line.
    /// </param>
    /// <returns> <value>void</value>. </returns>
    public void AddLine3D(InterfacePointBase pa, InterfacePointBase pe, double width, string name, Color col)
    {
      ViewerDataContainerEntryLine3D lineEntry = new ViewerDataContainerEntryLine3D();
      objectList.Add(lineEntry);
      lineEntry.StartPoint.set3D(pa);
      lineEntry.EndPoint.set3D(pe);
      lineEntry.ObjectName = name;
      lineEntry.ObjectColor = col;
      lineEntry.LineWidth = width;
    }

    /// <summary>
    /// The flag is static, so this blocks every container's viewer for the rest of the process and
    /// nothing here resets it.
    /// </summary>
    public void DisableViewer()
    {
      IsViewerDisabled = true;
    }

    /// <summary>
    /// Passes false and ShowDialog passes true to IF_DisplayExternal3D; the two differ only in that
    /// flag.
    /// </summary>
    public void DisplayExternalViewer()
    {
      if (!IsViewerDisabled)
      {
        solsaBex.InterfaceProjectManagement.Instance.IF_DisplayExternal3D(this, false);
      }
    }

    public void ShowDialog()
    {
      if (IsViewerDisabled)
      {
        return;
      }
      solsaBex.InterfaceProjectManagement.Instance.IF_DisplayExternal3D(this, true);
    }

    /// <summary> Refreshes the display in the <see cref="MainControlInterface"/>.</summary>
    public void RefreshGraphicDisplay()
    {
      // Without a bound main control there is nothing to refresh.
      if (MainControlInterface != null)
      {
        MainControlInterface.IFViewerDataContainerChangeEvent();
      }
    }

    public System.Windows.Forms.UserControl UserControlInstance = null;

    public IFViewerDataContainerMainControl MainControlInterface = null;
    #endregion

    #region Private Member

    /// <summary>
    /// 
    /// <code> See <seealso cref=" ViewerDataContainerEntryLine3D"/> for more details. </code>
    /// </summary>
    /// <param name="edges"> adds lines</param>
    /// <param name="name"> of the lines </param>
    /// <param name="col"> color of the lines </param>
    /// <param name="isChecked"> if the lines are checked or not </param>
    /// <returns> Chainable returns it self. </returns>
    public ViewerDataContainer AddLines3D(IEnumerable<IEdge> edges, string name, Color col, bool isChecked = true)
    {
      // The message text is passed as the parameter name of ArgumentNullException.
      if (edges == null) { throw new ArgumentNullException("Edge-list in AddLine3D can't be null."); }

      // Color.Empty becomes red and a blank name becomes "Unnamed object"; all line and polyline
      // Add methods use these defaults.
      ViewerDataContainerPolyline3D objectToAdd = new ViewerDataContainerPolyline3D(edges, 1.0)
      {
        ObjectColor = col == Color.Empty ? Color.Red : col,
        ObjectName = String.IsNullOrWhiteSpace(name) ? "Unnamed object" : name,
        IsChecked = isChecked
      };

      objectList.Add(objectToAdd);

      return this;
    }

    /// <summary> Adds a <see cref="ViewerDataContainerDirectedPolyline3D"/> to <see cref="objectList"/>.
    ///           Expects a collection of edges and the values to unwrap and display them.
    /// </summary>
    ///
    /// <param name="edges">
    ///   The collection of edges to be drawn as a directed polyline.
    ///   Each edge should contain a start and end point.
    /// </param>
    /// <param name="name">
    ///   The name of the object.
    ///   Will be used to create a <see cref="displayListEntry"/>.
    /// </param>
    /// <param name="col">
    ///   The base color of the object.
    ///   Will be used to create a <see cref="displayListEntry"/>.
    /// </param>
    /// <param name="isChecked">
    ///   The visibility flag for this object within the <see cref="displayListEntry"/>.
    /// </param>
    /// <returns>
    ///   Returns the instance of <see cref="ViewerDataContainer"/> to allow method chaining.
    /// </returns>
    public ViewerDataContainer AddDirectedLines3D(IEnumerable<IEdge> edges, string name, Color col, bool isChecked = true)
    {
      if (edges == null) { throw new ArgumentNullException("Edge-list in AddDirectedLine3D can't be null."); }

      // Edges whose start and end are the same point are filtered out, so zero-length edges are
      // not drawn.
      ViewerDataContainerDirectedPolyline3D objectToAdd = new ViewerDataContainerDirectedPolyline3D(edges.Where(e => e.StartPoint.DistanceTo(e.EndPoint) > 0.0))
      {
        ObjectColor = col == Color.Empty ? Color.Red : col,
        ObjectName = String.IsNullOrWhiteSpace(name) ? "Unnamed object" : name,
        IsChecked = isChecked
      };

      objectList.Add(objectToAdd);

      return this;
    }

    /// <summary> Adds a <see cref="ViewerDataContainerDirectedPolyline3D"/> to <see cref="objectList"/>.
    ///           The polyline will be created based on the points of the given <see cref="GeoObjectPolyline3D"/>
    /// </summary>
    ///
    /// <param name="polyLine">
    ///   The <see cref="GeoObjectPolyline3D"/> from wich the points of the polyline are gathered.
    /// </param>
    /// <param name="name">
    ///   The name of the object.
    ///   Will be used to create a <see cref="displayListEntry"/>.
    /// </param>
    /// <param name="col">
    ///   The base color of the object.
    ///   Will be used to create a <see cref="displayListEntry"/>.
    /// </param>
    /// <param name="isChecked">
    ///   The visibility flag for this object within the <see cref="displayListEntry"/>.
    /// </param>
    /// <returns>
    ///   Returns the instance of <see cref="ViewerDataContainer"/> to allow method chaining.
    /// </returns>
    public ViewerDataContainer AddDirectedPolyLine3D(GeoObjectPolyline3D polyLine, string name, Color col, bool isChecked = true)
    {
      if (polyLine == null) { throw new ArgumentNullException("Edge-list in AddDirectedLine3D can't be null."); }

      // Uses the points of PL in their stored order.
      ViewerDataContainerDirectedPolyline3D objectToAdd = new ViewerDataContainerDirectedPolyline3D(polyLine.PL.ToList<InterfacePointBase>())
      {
        ObjectColor = col == Color.Empty ? Color.Red : col,
        ObjectName = String.IsNullOrWhiteSpace(name) ? "Unnamed object" : name,
        IsChecked = isChecked
      };

      objectList.Add(objectToAdd);

      return this;
    }

    /// <summary> Adds a <see cref="ViewerDataContainerDirectedPolyline3D"/> to <see cref="objectList"/>.
    ///           The polylines will be created based on the points of the given collection of <see cref="GeoObjectPolyline3D"/>
    /// </summary>
    ///
    /// <param name="polyLines">
    ///   The collection of <see cref="GeoObjectPolyline3D"/> from wich the points of the polyline are gathered.
    /// </param>
    /// <param name="name">
    ///   The name of the object.
    ///   Will be used to create a <see cref="displayListEntry"/>.
    /// </param>
    /// <param name="col">
    ///   The base color of the object.
    ///   Will be used to create a <see cref="displayListEntry"/>.
    /// </param>
    /// <param name="isChecked">
    ///   The visibility flag for this object within the <see cref="displayListEntry"/>.
    /// </param>
    /// <returns>
    ///   Returns the instance of <see cref="ViewerDataContainer"/> to allow method chaining.
    /// </returns>
    public ViewerDataContainer AddDirectedPolyLines3D(IEnumerable<GeoObjectPolyline3D> polyLines, string name, Color col, bool isChecked = true)
    {
      if (polyLines == null) { throw new ArgumentNullException("Polyline-list in AddDirectedPolyLine3D can't be null."); }

      List<Edge> edges = new List<Edge>();

      // Each polyline gives point count minus one edges; a polyline with 0 or 1 points adds none,
      // and no edge joins two polylines.
      foreach (GeoObjectPolyline3D polyLine in polyLines)
      {
        List<Point> points = polyLine.PL.Select(p => new Point(p)).ToList();

        for (int i = 1; i < points.Count; i++)
        {
          Edge edge = new Edge(points[i - 1], points[i]);
          edges.Add(edge);
        }
      }

      ViewerDataContainerDirectedPolyline3D objectToAdd = new ViewerDataContainerDirectedPolyline3D(edges)
      {
        ObjectColor = col == Color.Empty ? Color.Red : col,
        ObjectName = String.IsNullOrWhiteSpace(name) ? "Unnamed object" : name,
        IsChecked = isChecked
      };

      objectList.Add(objectToAdd);

      return this;
    }

    /// <summary> Adds a <see cref="ViewerDataContainerDirectedPolyline3D"/> to <see cref="objectList"/>.
    ///           Will expect the points of a polyline. 
    /// </summary>
    ///
    /// <param name="polyLinePoints">
    ///   The points of a polyline. 
    /// </param>
    /// <param name="name">
    ///   The name of the object.
    ///   Will be used to create a <see cref="displayListEntry"/>.
    /// </param>
    /// <param name="col">
    ///   The base color of the object.
    ///   Will be used to create a <see cref="displayListEntry"/>.
    /// </param>
    /// <param name="isChecked">
    ///   The visibility flag for this object within the <see cref="displayListEntry"/>.
    /// </param>
    /// <returns>
    ///   Returns the instance of <see cref="ViewerDataContainer"/> to allow method chaining.
    /// </returns>
    public ViewerDataContainer AddDirectedPolyLine3D(IEnumerable<Point> polyLinePoints, string name, Color col, bool isChecked = true)
    {
      if (polyLinePoints == null) { throw new ArgumentNullException("Polyline-points-collection in AddDirectedPolyLine3D can't be null."); }

      ViewerDataContainerDirectedPolyline3D objectToAdd = new ViewerDataContainerDirectedPolyline3D(polyLinePoints.ToList<InterfacePointBase>())
      {
        ObjectColor = col == Color.Empty ? Color.Red : col,
        ObjectName = String.IsNullOrWhiteSpace(name) ? "Unnamed object" : name,
        IsChecked = isChecked
      };

      objectList.Add(objectToAdd);

      return this;
    }


    /// <summary> Adds triangles to the viewer as a wall or solid.</summary>
    ///
    /// <param name="triangles"> adds triangles</param>
    /// <param name="name"> of the traingles</param>
    /// <param name="material">Includes color of the triangles if not set none color is applied.</param>
    /// <param name="isChecked"> if the triangles are checked or not </param>
    /// <returns> Chainable returns it self. </returns>
    public ViewerDataContainer AddTriangles(IEnumerable<Triangle> triangles, string name, GARVOTORMaterial material, bool isChecked = true)
    {
      // A null material falls back to the none material, which also gives the color.
      material = material ?? StyleManagement.NoneMaterial;

      var container = new VolumeObject3D
      {
        _Material = material,
      };
      container._Container.ApplyData(triangles);

      AddObject(container, name, material._Farbe, isChecked);

      return this;
    }

    /// <summary>
    /// 
    /// <code> See <seealso cref="ViewerDataContainerPoints"/> for more details. </code>
    /// </summary>
    /// <param name="points"> adds points</param>
    /// <param name="name"> of the points</param>
    /// <param name="verticalColor"> color of the points </param>
    /// <param name="isChecked"> if the points are checked or not </param>
    /// <returns> Chainable returns it self. </returns>
    public ViewerDataContainer AddPoints<TPoint>(IEnumerable<TPoint> points,
                                                 string name,
                                                 Color verticalColor,
                                                 Color horizontalColor,
                                                 bool isChecked = true)
                                                 where TPoint : InterfacePointBase
    {
      // The colors are passed as horizontal then vertical, in the constructor order colX, colZ. A
      // null points sequence throws in the constructor.
      ViewerDataContainerPoints objectToAdd = new ViewerDataContainerPoints(points.Cast<InterfacePointBase>(), horizontalColor, verticalColor)
      {
        ObjectName = name,
        IsChecked = isChecked
      };

      objectList.Add(objectToAdd);

      return this;
    }
    #endregion
  }

  /// <summary>
  /// Never use the base calss, rather inherit from it.
  /// The base class only contains the text representation. Use it's overriden ToString()
  /// method for displaying in the listbox.
  /// </summary>
  public class ViewerDataContainerEntryBase : garvotor_interface_drawable
  {
    #region Public Member
    /// <summary> If the <see cref="displayListEntry"/> is currently shown.</summary>
    public bool IsChecked = false;
    /// <summary> The name of the appended <see cref="displayListEntry"/>.</summary>
    public string ObjectName = string.Empty;
    /// <summary> The color of the object to draw. </summary>
    public Color ObjectColor = Color.Red;

    /// <summary>See class description for further information. Use override of base class to use it.</summary>
    /// <param name="GL">From parent class <see cref="garvotor_interface_drawable"/> will be
    ///                  used to draw the object.</param>
    /// <returns> ok or not.</returns>
    public virtual bool drawObject(localDisplayList GL)
    {
      // use override
      return false;
    }

    /// <summary>
    /// Does nothing in the base class; subclasses override it.
    /// </summary>
    public virtual void SetObjectVisibility(bool isVisible)
    {
      // use override
    }

    /// <summary>Shows the object as text in the wiewer.</summary>
    /// <returns>Name of the object as string.</returns>
    public override string ToString()
    {
      return ObjectName;
    }
    #endregion
  }

  /// <summary>
  /// Entry in 3D-Viewer for a standard <see cref="garvotor_interface_drawable"/>
  /// that uses a color.
  /// </summary>
  public class ViewerDataContainerEntryDrawableObject : ViewerDataContainerEntryBase
  {
    #region Public Member
    /// <summary> <see cref="lorlaZa.GLDisplayControl"/> gets and uses it to display
    /// the object in <see cref="ObjectColor"/>. <see cref="lorlaZa.GLDisplayControl"/>'s
    /// context switches automatically. </summary>
    public garvotor_interface_drawable DrawObject;
    
    /// <summary> See <see cref="ViewerDataContainer"/> for more details to container object.</summary>
    public ViewerDataContainerEntryDrawableObject()
    {
    }

    /// <summary> See <see cref="ViewerDataContainerEntryBase.drawObject"/> for more
    /// details.</summary>
    /// <param name="GL">See <see cref="ViewerDataContainerEntryBase.drawObject"/></param>
    /// <returns></returns>
    public override bool drawObject(localDisplayList GL)
    {
      // The color is set before overlay mode starts so the inner object draws in ObjectColor.
      GL.AddColorDef3D(ObjectColor);
      GL.StartOverlayMode();
      bool ret = DrawObject.drawObject(GL);
      GL.StopOverlayMode();

      // Returns true even when the inner drawObject returns false.
      return true;
    }

    public override void SetObjectVisibility(bool isVisible)
    {
      
    }
    #endregion
  }

  /// <summary> Container for a line in 3D viewer. Drawable object to use for drawing
  /// multipley <see cref="lorlaZa.displayAbstractEdge"/>.
  /// </summary>
  public class ViewerDataContainerEntryLine3D : ViewerDataContainerEntryBase
  {
    #region Public Member

    public GeoPoint3D StartPoint = new GeoPoint3D();
    public GeoPoint3D EndPoint = new GeoPoint3D();

    /// <summary>
    /// Only the AddLine3D overload with a width changes this value; drawObject does not read it.
    /// </summary>
    public double LineWidth = 0.005;

    /// <summary> See <see cref="ViewerDataContainer"/> for more details to container object.</summary>
    public ViewerDataContainerEntryLine3D()
    {
    }
    /// <summary>See <see cref="ViewerDataContainerEntryBase.drawObject"/> for more
    /// details. </summary>
    /// <param name="GL">See <see cref="ViewerDataContainerEntryBase.drawObject"/></param>
    /// <returns>See <see cref="ViewerDataContainerEntryBase.drawObject"/></returns>
    public override bool drawObject(localDisplayList GL)
    {
      GL.AddColorDef3D(ObjectColor);
      GL.StartOverlayMode();
      GL.AddLine3D(StartPoint, EndPoint, true);
      GL.StopOverlayMode();

      return true;
    }
    #endregion
  }

  /// <summary>
  /// A special data-container object used to draw points inside the viewer.
  /// </summary>
  public sealed class ViewerDataContainerPoints : ViewerDataContainerEntryBase
  {
    #region Private Member

    /// <summary>Side-length of the cube by default</summary>
    private const double SIDE_LENGTH = 0.5;
    /// <summary>Precalculated squared <see cref="SIDE_LENGTH"/>.</summary>
    private const double SIDE_LENGTH_SQUARED = SIDE_LENGTH * SIDE_LENGTH;
    /// <summary>Precalculated half of <see cref="SIDE_LENGTH"/>.</summary>
    private const double SIDE_LENGTH_HALFED = SIDE_LENGTH / 2;
    /// <summary>Precalculated squared <see cref="SIDE_LENGTH_HALFED"/>.</summary>
    private const double SIDE_LENGTH_HALFED_SQUARED = SIDE_LENGTH_HALFED * SIDE_LENGTH_HALFED;
    private readonly TriangulationContainer _horizontalTriangulation;
    private readonly TriangulationContainer _verticalTriangulation;
    private readonly Color _colX;
    private readonly Color _colZ;

    public ViewerDataContainerPoints(IEnumerable<InterfacePointBase> points, Color colX, Color colZ)
    {
      if (points == null) { throw new ArgumentNullException("Points sequence shouldn't be null."); }

      // Each input point is copied into a new Point, so the triangles do not share the caller's
      // points.
      IEnumerable<Point> objectPoints = points.OfType<InterfacePointBase>().Select(p => new Point(p));

      _colX = colX;
      _colZ = colZ;
      _horizontalTriangulation = new TriangulationContainer();
      _verticalTriangulation = new TriangulationContainer();
      List<Triangle> horizontalTriangles = new List<Triangle>();
      List<Triangle> verticalTriangles = new List<Triangle>();


      foreach (var point in objectPoints)
      {
        // Items 0 and 1 go to the horizontal container and 2 and 3 to the vertical one; drawing
        // colors them apart.
        var lTri = GetPointIndicatorTriangulation(point);

        horizontalTriangles.Add(lTri[0]);
        horizontalTriangles.Add(lTri[1]);

        verticalTriangles.Add(lTri[2]);
        verticalTriangles.Add(lTri[3]);
      }

      _horizontalTriangulation.ApplyData(horizontalTriangles);
      _verticalTriangulation.ApplyData(verticalTriangles);
    }

    /// <summary> Gets and returns the triangulation that represent a point indicator as a 3-dimensional cross. </summary>
    ///
    /// <param name="point"> The position of the point indicator. </param>
    ///
    /// <returns>
    ///   The array of final <see cref="Triangle"/> splitted by horizontal and vertical
    ///   orientation.
    /// </returns>
    private static Triangle[] GetPointIndicatorTriangulation(Point point)
    {
      // The square root of 3 times (0.25 squared) is about 0.433, half the space diagonal of a 0.5
      // cube, used as the arm length along X and Z.
      double halfSideSquared = Math.Sqrt(SIDE_LENGTH_HALFED_SQUARED * 3);
      Point xOffset = new Point(halfSideSquared, 0, 0);
      // Y uses half the side, 0.25, so each arm is 0.5 wide.
      Point yOffset = new Point(0, SIDE_LENGTH_HALFED, 0);
      Point zOffset = new Point(0, 0, halfSideSquared);

      // Every triangle starts at the point itself, so the four wings meet in the middle of the
      // cross.
      return new Triangle[4]
      {
        // Horizontal part of the X-axis of the indicator
        new Triangle(point,
                     (point - xOffset - yOffset),
                     (point - xOffset + yOffset)),
        new Triangle(point,
                     (point + xOffset + yOffset),
                     (point + xOffset - yOffset)),
        // Horizontal part of the Z-axis of the indicator
        new Triangle(point,
                     point + zOffset - yOffset,
                     point + zOffset + yOffset),
        new Triangle(point,
                     point - zOffset + yOffset,
                     point - zOffset - yOffset)
      };
    }

    /// <summary> Adds a single point to the <see cref="ViewerDataContainerPoints"/>.</summary>
    ///
    /// <param name="p"> Points to add. </param>
    public void AddPoint(Point p)
    {
      // A copy of p is used so the triangles do not share the caller's point.
      var lTri = GetPointIndicatorTriangulation(p.DeepCopy());

      _horizontalTriangulation.ApplyData(new Triangle[2]
      {
        lTri[0],
        lTri[1]
      });
      _verticalTriangulation.ApplyData(new Triangle[2]
      {
        lTri[2],
        lTri[3]
      });
    }


    #endregion
    /// <summary> See <see cref="ViewerDataContainerEntryBase.drawObject"/> for more
    /// details. </summary>
    /// <param name="GL"> See <see cref="ViewerDataContainerEntryBase.drawObject"/></param>
    public override bool drawObject(localDisplayList GL)
    {
      // Each color is set right before the container it applies to, so the order of the calls
      // matters.
      GL.AddColorDef3D(_colZ);
      GL.AddTriangulationContainer3D(_verticalTriangulation);
      GL.AddColorDef3D(_colX);
      GL.AddTriangulationContainer3D(_horizontalTriangulation);

      return true;
    }
  }
}
