using System;

using caldero;

namespace renreTra.DataStructures
{
  /// <summary>
  /// An unnamed class for a point in a point cloud.
  /// Object with serialization capability for export and import.
  /// </summary>
  public class CloudPoint : SerializationInterface, ICloudPoint
  {
    /// <summary>
    /// Initialisation.
    /// </summary>
    public CloudPoint()
    {
    }

    /// <summary>
    /// Initialisation with x, y, z coordinates.
    /// </summary>
    /// <param name="xc">X-coordinate of the point.</param>
    /// <param name="yc">y-coordinate of the point.</param>
    /// <param name="zc">z-coordinate of the point.</param>
    public CloudPoint(double xc, double yc, double zc)
    {
      // Coordinates are stored as float, so large survey coordinates lose precision, e.g.
      // 5432109.87 becomes 5432110.
      this.m_x = (float)xc;
      this.m_y = (float)yc;
      this.m_z = (float)zc;
    }

    /// <summary>
    /// Gets or sets the x-coordinate
    /// </summary>
    public float X
    {
      get { return this.m_x; }
      set { this.m_x = value; }
    }

    /// <summary>
    /// Gets or sets the y-coordinate
    /// </summary>
    public float Y
    {
      get{ return this.m_y; }
      set { this.m_y = value; }
    }

    /// <summary>
    /// Gets or sets the z-coordinate
    /// </summary>
    public float Z
    {
      get { return this.m_z; }
      set { this.m_z = value; }
    }

    /// <summary>
    /// Gets or sets the amount of red in the RGB color.
    /// </summary>
    public byte ColorR
    {
      get { return this.m_colorR; }
      set { this.m_colorR = value; }
    }

    /// <summary>
    /// Gets or sets the amount of green in the RGB color.
    /// </summary>
    public byte ColorG
    {
      get { return this.m_colorG; }
      set { this.m_colorG = value; }
    }

    /// <summary>
    /// Gets or sets the amount of blue in the RGB color.
    /// </summary>
    public byte ColorB
    {
      get { return this.m_colorB; }
      set { this.m_colorB = value; }
    }

    /// <summary>
    /// Gets or sets the intensity value of the measurement.
    /// </summary>
    public ushort Intensity
    {
      get { return this.m_intensity; }
      set { this.m_intensity = value; }
    }

    /// <summary>
    /// Gets or sets the index of the filter value.
    /// </summary>
    public ushort FilterIndex
    {
      get { return this.m_filterIndex; }
      set { this.m_filterIndex = value; }
    }

    /// <summary>
    /// Gets or sets the amount of the red measurment.
    /// </summary>
    public byte OriginalColorR
    {
      get { return this.m_originalColorR; }
      set { this.m_originalColorR = value; }
    }

    /// <summary>
    /// Gets or sets the amount of the green measurment.
    /// </summary>
    public byte OriginalColorG
    {
      get { return this.m_originalColorG; }
      set { this.m_originalColorG = value; }
    }

    /// <summary>
    /// Gets or sets the amount of the blue measurment.
    /// </summary>
    public byte OriginalColorB
    {
      get { return this.m_originalColorB; }
      set { this.m_originalColorB = value; }
    }

    /// <summary>
    /// Function resets the color data to the original color values.
    /// </summary>
    public void ResetColorToOriginal()
    {
      // This copies the measured colour into the display colour.
      this.m_colorR = this.OriginalColorR;
      this.m_colorG = this.OriginalColorG;
      this.m_colorB = this.OriginalColorB;
    }

    #region serialization functions for point3d

    /// <summary>
    /// This always returns 0.
    /// </summary>
    public long GetPointStartFilePosition()
    {
      return 0;
    }

    /// <summary>
    /// Function defines the serialzation/deserialization data content.
    /// </summary>
    /// <param name="cb">Callback object for the serialization.</param>
    public virtual void DefineSerializationData(SerializationCallback cb)
    {
      // Version 1 layout: x, y, z as floats, then the three original colour bytes. Intensity,
      // filter index and display colour are not stored.
      cb.HandleVersion(1);

      // The field order here is the file format; reading and writing depend on it matching
      // exactly.
      cb.AddFloat(ref this.m_x);
      cb.AddFloat(ref this.m_y);
      cb.AddFloat(ref this.m_z);

      cb.AddByte(ref this.m_originalColorR);
      cb.AddByte(ref this.m_originalColorG);
      cb.AddByte(ref this.m_originalColorB);

      // After reading, the display colour starts out equal to the restored original colour.
      if (cb.IsReadMode())
        this.ResetColorToOriginal();
    }

    #endregion

    /// <summary>
    /// The display colour is kept apart from the original colour so recolouring can be undone by
    /// ResetColorToOriginal.
    /// </summary>
    private float m_x;
    private float m_y;
    private float m_z;

    private byte m_colorR;
    private byte m_colorG;
    private byte m_colorB;

    private ushort m_intensity;
    private ushort m_filterIndex;

    private byte m_originalColorR;
    private byte m_originalColorG;
    private byte m_originalColorB;
  }
}
