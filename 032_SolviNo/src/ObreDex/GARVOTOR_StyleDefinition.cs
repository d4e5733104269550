
/*
 * Declares the enums and read-only style interfaces for drawing points, lines, surfaces, measures
 * and text. Every concrete style extends IISLStyleDescription, which adds a designation, comment
 * and layer on top of the numeric ID and buzzword string from IISLStyle. Each member is a getter
 * only, so how values are stored or changed is left to the implementations. Colors, dash styles,
 * line caps, hatch styles and fonts use System.Drawing types directly.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using fennoNor;
using solvino;
using telsaLor;
using fennoNor.Extensions;

using galnono;

using ObreDex;

namespace ObreDex
{
  #region kompetenz


  /// <summary>
  /// Markierungsarten
  /// </summary>
  public enum MeasureStyle
  {
    SolidLimit,
    Solid,
    DashLimit,
    Dash
  }

  /// <summary>
  /// Mögliche Füllung für Flächen
  /// </summary>
  public enum FlaecheFuellung
  {
    Farbe,
    Muster
  }


  public enum StyleTypes
  {
    Point,
    Line,
    Surface,
    Measure,
    Text,
    All
  }




  #region Interfaces
  /// <summary>
  /// IISLStyle already inherits InterfaceReferenceGUID, so listing it again here adds no second
  /// copy; C# treats the repeated base interface as one.
  /// </summary>
  public interface IISLStyleDescription : IISLStyle, InterfaceReferenceGUID
  {
    string Bezeichnung { get; }

    string Kommentar { get; }

    string Ebene { get; }
  }



  public interface IISLStyle : InterfaceReferenceGUID
  {
    long StyleID { get; }

    string BuzzWordString { get; }
  }


  public interface IISLStyleLine : IISLStyleDescription
  {
    string LinienCode { get; }

    Color Linienfarbe { get; }

    double Linienbreite { get; }

    /// <summary>
    /// DashStyle and LineCap come from System.Drawing.Drawing2D, the same types a GDI+ Pen uses.
    /// </summary>
    DashStyle Linienstrich { get; }

    LineCap Linienende { get; }
  }


  public interface IISLStyleMeasure : IISLStyleDescription
  {
    string FlaechenCode { get; }

    double Linienbreite { get; }

    double Linienüberstand { get; }

    double Textabstand { get; }

    double Textgroesse { get; }

    Color Linienfarbe { get; }

    Color Textfarbe { get; }

    Font Textart { get; }
  }


  public interface IISLStylePoint : IISLStyleDescription
  {
    string Punktcode { get; }

    Color Punktfarbe { get; }

    // pointstyle ist anwendung iwelche Gerüste
    string Symbol { get; }

    double Durchmesser { get; }

    double DurchmesserPixel { get; }
  }


  public interface IISLStyleSurface : IISLStyleDescription
  {
    Color Flaechenfarbe { get; }

    double FlaecheLinienbreite { get; }

    HatchStyle Hatch { get; }

    Color FlaecheSchraffurFarbe1 { get; }

    Color FlaecheSchraffurFarbe2 { get; }

    Color FlaecheLinienfarbe { get; }

    DashStyle FlaecheLinienstrich { get; }
  }


  public interface IISLStyleText : IISLStyleDescription
  {
    string TextCode { get; }

    Color Textfarbe { get; }

    Font Textart { get; }
  }
  #endregion
  #endregion
}
