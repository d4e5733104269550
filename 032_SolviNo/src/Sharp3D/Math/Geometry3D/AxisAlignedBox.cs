using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

using Sharp3D.Math.Core;

namespace Sharp3D.Math.Geometry3D
{
  /// <summary>
  /// Represents an Axis-Aligned Bounding Box (AABB) for 3D collision detection.
  /// </summary>
  [Serializable()]
  [TypeConverter(typeof(AxisAlignedBoxConverter))]
  public struct AxisAlignedBox : ISerializable, ICloneable
  {
    /// <summary>
    /// Nothing checks that Min ≤ Max on each axis. The constructors and setters store the corners
    /// as given.
    /// </summary>
    private Vector3F _min;
    private Vector3F _max;

    /// <summary>
    /// Constructs an AxisAlignedBox.
    /// </summary>
    /// <param name="min">The minimum point (corner).</param>
    /// <param name="max">The maximum point (corner).</param>
    public AxisAlignedBox(Vector3F min, Vector3F max)
    {
      _min = min;
      _max = max;
    }

    /// <summary>
    /// Constructs an AxisAlignedBox.
    /// </summary>
    /// <param name="box">Initialization AxisAlignedBox.</param>
    public AxisAlignedBox(AxisAlignedBox box)
    {
      _min = box.Min;
      _max = box.Max;
    }

    /// <summary>
    /// Constructs an AxisAlignedBox and initializes it
    /// with a specified SerializationInfo and StreamingContext.
    /// </summary>
    /// <param name="info">Serialization information.</param>
    /// <param name="context">Streaming information.</param>
    private AxisAlignedBox(SerializationInfo info, StreamingContext context)
    {
      // The keys must match those written in GetObjectData. Values are fetched by name, so the
      // order does not matter.
      _min = (Vector3F)info.GetValue("Min", typeof(Vector3F));
      _max = (Vector3F)info.GetValue("Max", typeof(Vector3F));
    }

    /// <summary>
    /// Gets or sets the minimum point (corner) of the box.
    /// </summary>
    public Vector3F Min
    {
      get { return _min; }
      set { _min = value; }
    }

    /// <summary>
    /// Gets or sets the maximum point (corner) of the box.
    /// </summary>
    public Vector3F Max
    {
      get { return _max; }
      set { _max = value; }
    }

    /// <summary>
    /// Populates a SerializationInfo with the data needed to serialize the target object.
    /// </summary>
    /// <param name="info">The SerializationInfo to populate with data.</param>
    /// <param name="context">The destination for this serialization.</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("Max", _max, typeof(Vector3F));
      info.AddValue("Min", _min, typeof(Vector3F));
    }

    /// <summary>
    /// Clones the AxisAlignedBox.
    /// </summary>
    /// <returns>The cloned AxisAlignedBox object.</returns>
    object ICloneable.Clone()
    {
      // The struct is copied by value, and the copy is returned boxed.
      return new AxisAlignedBox(this);
    }

    /// <summary>
    /// Clones the AxisAlignedBox.
    /// </summary>
    /// <returns>The cloned AxisAlignedBox object.</returns>
    public AxisAlignedBox Clone()
    {
      return (AxisAlignedBox)((ICloneable)this).Clone();
    }

    /// <summary>
    /// Converts a string to a AxisAlignedBox.
    /// </summary>
    /// <param name="s">A string representation of a AxisAlignedBox.</param>
    /// <returns>The AxisAlignedBox equivalent to the specified string.</returns>
    public static AxisAlignedBox Parse(string s)
    {
      // Accepts the format produced by ToString, "<Min: x, y, z; Max: x, y, z>". Text that does
      // not match throws ParseException.
      Regex reg = new Regex(@"<Min: (?<minx>.+),\s*(?<miny>.+),\s*(?<minz>.+); Max: (?<maxx>.+),\s*(?<maxy>.+),\s*(?<maxz>.+)>", RegexOptions.None);
      Match math = reg.Match(s);

      if (math.Success)
      {
        Vector3F min = Vector3F.Parse(math.Result("${minx},${miny},${minz}"));
        Vector3F max = Vector3F.Parse(math.Result("${maxx},${maxy},${maxz}"));

        return new AxisAlignedBox(min, max);
      }

      throw new ParseException("Invalid AxisAlignedBox text.");
    }

    /// <summary>
    /// Computes an AxisAlignedBox from a sphere.
    /// </summary>
    /// <param name="s">Sphere to compute from.</param>
    /// <returns>AxialAlignedBox bounding the sphere.</returns>
    public static AxisAlignedBox BoudningAABB(Sphere s)
    {
      // Each axis grows by the radius: centre (1,2,3) with radius 2 gives Min (-1,0,1) and Max
      // (3,4,5).
      Vector3F max = s.Center + s.Radius;

      return new AxisAlignedBox(s.Center - s.Radius, max);
    }

    /// <summary>
    /// Gets the 8 corner points of the AxisAlignedBox.
    /// </summary>
    /// <returns>Corner point of the AxisAlignedBox.</returns>
    public Vector3F[] ComputeVertices()
    {
      // Corners 0–3 loop around the Min-Z face, and 4–7 loop around the Max-Z face in the same
      // order, so corner i and corner i+4 share X and Y.
      Vector3F[] corners = new Vector3F[8];

      corners[0] = this._min;                                                  // (0, 0, 0)
      corners[1] = new Vector3F(this._max.X, this._min.Y, this._min.Z);     // (1, 0, 0)
      corners[2] = new Vector3F(this._max.X, this._max.Y, this._min.Z);     // (1, 1, 0)
      corners[3] = new Vector3F(this._min.X, this._max.Y, this._min.Z);     // (0, 1, 0)
      corners[4] = new Vector3F(this._min.X, this._min.Y, this._max.Z);     // (0, 0, 1)
      corners[5] = new Vector3F(this._max.X, this._min.Y, this._max.Z);     // (1, 0, 1)
      corners[6] = this._max;                                                 // (1, 1, 1)
      corners[7] = new Vector3F(this._min.X, this._max.Y, this._max.Z);     // (0, 1, 1)

      return corners;
    }

    /// <summary>
    /// Gets the hash code for the AxisAlignedBox object.
    /// </summary>
    /// <returns>Hash code for the object.</returns>
    public override int GetHashCode()
    {
      // Equal boxes give equal hashes. Because XOR is symmetric, swapping Min and Max gives the
      // same hash, and a box with Min equal to Max hashes to 0.
      return _min.GetHashCode() ^ _max.GetHashCode();
    }

    /// <summary>
    /// Checks to see if an object is equal to this object.
    /// </summary>
    /// <param name="obj">Object to test.</param>
    /// <returns>True if the object is equal; false otherwise.</returns>
    public override bool Equals(object obj)
    {
      // Null or any other type gives false. The corners are compared with exact float equality.
      if (obj is AxisAlignedBox)
      {
        AxisAlignedBox box = (AxisAlignedBox)obj;

        if (_min == box.Min)
        {
          if (_max == box.Max)
          {
            return true;
          }
        }

        return false;
      }

      return false;
    }

    /// <summary>
    /// Gets the string representation of this AxisAlignedBox object.
    /// </summary>
    /// <returns>String representation of this object.</returns>
    public override string ToString()
    {
      return String.Format(
          "<Min: {0}; Max: {1}>",
          this._min,
          this._max);
    }

    /// <summary>
    /// Checks for equality between two AxisAlignedBox objects.
    /// </summary>
    /// <param name="a">First AxisAlignedBox for evaluation.</param>
    /// <param name="b">Second AxisAlignedBox for evaluation.</param>
    /// <returns>True if the AxisAlignedBox objects are equal; false otherwise.</returns>
    public static bool operator ==(AxisAlignedBox a, AxisAlignedBox b)
    {
      // Object.Equals boxes both values and calls the Equals override. That override compares
      // vectors, not boxes, so it does not call back into this operator.
      return Object.Equals(a, b);
    }

    /// <summary>
    /// Checks for inequality between two AxisAlignedBox objects.
    /// </summary>
    /// <param name="a">First AxisAlignedBox for evaluation.</param>
    /// <param name="b">Second AxisAlignedBox for evaluation.</param>
    /// <returns>True if the AxisAlignedBox objects are not equal; false otherwise.</returns>
    public static bool operator !=(AxisAlignedBox a, AxisAlignedBox b)
    {
      return !Object.Equals(a, b);
    }
  }

  /// <summary>
  /// Provides a type converter for AxisAlignedBox values.
  /// </summary>
  public class AxisAlignedBoxConverter : ExpandableObjectConverter
  {
    /// <summary>
    /// Returns whether this converter can convert the object to the specified type,
    /// using the specified context.
    /// </summary>
    /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
    /// <param name="sourceType">A Type that represents the type you want to convert from.</param>
    /// <returns>True if this converter can perform the conversion.</returns>
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      if (sourceType == typeof(String))
      {
        return true;
      }
      return base.CanConvertFrom(context, sourceType);
    }

    /// <summary>
    /// Returns whether this converter can convert an object to the Type represented by the
    /// type converter.
    /// </summary>
    /// <param name="context">Context in which to perform conversion.</param>
    /// <param name="destinationType">Type to be converted to.</param>
    /// <returns>True if converter can convert to given type.</returns>
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      if (destinationType == typeof(String))
      {
        return true;
      }
      return base.CanConvertTo(context, destinationType);
    }

    /// <summary>
    /// Converts the given object to another type.
    /// </summary>
    /// <param name="context">Context in which to perform conversion.</param>
    /// <param name="culture">Culture info for conversion.</param>
    /// <param name="value">Value to convert.</param>
    /// <param name="destinationType">Type to convert value to.</param>
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      // ToString ignores culture, so the text stays in the form that Parse reads.
      if (destinationType == typeof(String) && value is AxisAlignedBox)
      {
        return ((AxisAlignedBox)value).ToString();
      }

      return base.ConvertTo(context, culture, value, destinationType);
    }

    /// <summary>
    /// Converts the given value obect to the specified type, using the arguments.
    /// </summary>
    /// <param name="context">Context in which to perform conversion.</param>
    /// <param name="culture">Culture info for conversion.</param>
    /// <param name="value">Value to convert from.</param>
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      // GetType is called before any check, so value must not be null. Bad text throws
      // ParseException from Parse.
      if (value.GetType() == typeof(String))
      {
        return AxisAlignedBox.Parse((String)value);
      }

      return base.ConvertFrom(context, culture, value);
    }
  }
}
