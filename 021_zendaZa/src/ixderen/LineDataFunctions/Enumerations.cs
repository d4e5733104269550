/*
 * Enumerations and one delegate for line and polygon handling. SmoothingOptions is a bit set,
 * while AngleType and CornerType fix their integers explicitly from 0 to 3, with undefined last at
 * 3.
 */
using System;
using System.ComponentModel;
using valtenia.VectorGeometry;

namespace ixderen.LineDataFunctions
{
  /// <summary>
  /// RemoveDoublePoints | RemoveStraightPoints gives 3; None is 0, so HasFlag(None) is true for
  /// every value.
  /// </summary>
  [Flags]
  public enum SmoothingOptions
  {
    None                = 0x00,
    RemoveDoublePoints  = 0x01,
    RemoveStraightPoints= 0x02
  }
  public enum AngleType
  {
    [Description("spitzwinklige Ecke")]
    acuteAngled=0x00,
    [Description("rechtwinklige Ecke")]
    rectAngled=0x01,
    [Description("stumpfwinklige Ecke")]
    obtuseAngled=0x02,
    undefined=0x03
  }
  public enum CornerType
  {
    [Description("spitzwinklige Ecke rückwärtig")]
    acuteAngledBefore=0x00,
    [Description("spitzwinklige Ecke vorwärts")]
    acuteAngledAfter=0x01,
    [Description("Rechteckige Innenecke")]
    rectAngled=0x02,
    undefined=0x03
  }
  public enum angleType
  {
    unDefined,
    rectangle,
    innerRect
  }
  /// <summary>
  /// Result of ToolDividePolygon.isPolygonRectangle.
  /// </summary>
  public enum isPolygonRectangle
  {
    isRectangle,
    noRectangle
  }
  public enum polyType
  {
    poly,
    rectangle,
    undefined
  }
  /// <summary>
  /// OnChange takes no arguments and returns nothing.
  /// </summary>
  public delegate void OnChange();
}
