namespace renreTra.DataStructures
{
  using System.Collections.Generic;
  using renreTra.UserInterface;
  using caldero;

  /// <summary>
  /// The basic cloud reduce class that holds the points.
  /// </summary>
  public class CloudReduceBase : caldero.SerializationInterface
  {
    /// <summary>
    /// The name of the cloud...
    /// </summary>
    private string name = string.Empty;

    /// <summary>
    /// The reduced list.
    /// </summary>
    private List<CloudPointNamed> reducedList = new List<CloudPointNamed>();

    /// <summary>
    /// The message of the last calculation.
    /// </summary>
    private string calculationMessage = string.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="CloudReduceBase" /> class.
    /// </summary>
    public CloudReduceBase()
    {
    }

    /// <summary>
    /// Gets or sets the name of the Reduced Cloud.
    /// </summary>
    public string Name
    {
      get { return this.name; }
      set { this.name = value; }
    }

    /// <summary>
    /// Gets the reduced point list.
    /// </summary>
    public IReadOnlyList<CloudPointNamed> ReducedPointList
    {
      get { return this.reducedList.AsReadOnly(); }
    }

    /// <summary>
    /// Gets or sets the message of the last calculation.
    /// </summary>
    public string CalculationMessage
    {
      get { return this.calculationMessage; }
      set { this.calculationMessage = value; }
    }

    /// <summary>
    /// Defines the serialization data.
    /// </summary>
    /// <param name="cb">The callback object to use to set the variables.</param>
    public virtual void DefineSerializationData(SerializationCallback cb)
    {
      // Version 1 has no calculation message, so after a version 1 load it stays empty.
      cb.HandleVersion(2);
      if (cb.SerializationVersion == 2)
      {
        cb.AddString(ref this.name);
        cb.AddGenericObjectList(this.reducedList);
        cb.AddString(ref this.calculationMessage);
      }
      else if (cb.SerializationVersion == 1)
      {
        cb.AddString(ref this.name);
        cb.AddGenericObjectList(this.reducedList);
      }
    }

    /// <summary>
    /// The To_ string part of the object.
    /// </summary>
    /// <returns>The name..</returns>
    public override string ToString()
    {
      return this.name;
    }

    /// <summary>
    /// Draws the object used in normal modes and previews.
    /// </summary>
    /// <param name="canvas">The canvas to draw on.</param>
    public virtual void drawObject(garvotor_drawingCanvas canvas)
    {
      // The base class draws nothing; derived reduce types override this.
      return;
    }

    /// <summary>
    /// Clears this point list.
    /// </summary>
    public void ClearPoints()
    {
      this.reducedList.Clear();
    }

    /// <summary>
    /// Adds the given point coordinates to check if it's inside the reduced points.
    /// </summary>
    /// <param name="xc">The x coordinate.</param>
    /// <param name="yc">The y coordinate.</param>
    /// <param name="zc">The z coordinate.</param>
    public void AddPoint(double xc, double yc, double zc)
    {
      // Points are appended with no duplicate check; duplicates in the plane are removed later, in
      // the area triangulation.
      var point = new CloudPointNamed(xc, yc, zc);
      this.reducedList.Add(point);
    }

    /// <summary>
    /// Creates the triangulation of the reducedPoints.
    /// </summary>
    /// <returns>The created class cloud_Triangulation.</returns>
    public virtual Cloud_Triangulation Triangulate()
    {
      // The base class has no triangulation and returns null, so callers have to handle null.
      return null;
    }
  }
}
