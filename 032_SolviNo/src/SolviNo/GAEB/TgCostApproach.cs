/*
 * Describes a cost approach: a quantity, an optional unit, an optional performance and a value.
 * The cost-type key is written as an XML attribute rather than an element.
 */
namespace solvino.GAEB;

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

[XmlType("tgCostApproach")]
[Serializable()]
[Description("Kostenansatz")]
public class TgCostApproach
{
  [XmlElement("CostApproachQty")]
  [Required(AllowEmptyStrings = true)]
  [Description("Menge")]
  public decimal CostApproachQty { get; set; }

  [XmlElement("CostApproachQU")]
  [Description(
  """
  Mengeneinheit; wenn nicht vorhanden gilt die Mengeneinheit der Kostenart
  """
  )]
  [MaxLength(4)]
  public string? CostApproachQu { get; set; }

  /// <summary>
  /// Performance is written only when PerformanceValueSpecified is true; on reading, XmlSerializer
  /// sets that flag when the element appears.
  /// </summary>
  [XmlElement("Performance")]
  [Description(
  """
  Leistung; Die Leistung kann als Devisor der kalkulierten Kosten (Value) verwendet werden.
  """
  )]
  public decimal PerformanceValue { get; set; }

  [XmlIgnore]
  public bool PerformanceValueSpecified { get; set; }

  /// <summary>
  /// Null maps to 0 with the flag cleared, so callers can test for absence instead of reading a
  /// misleading zero.
  /// </summary>
  [XmlIgnore]
  public decimal? Performance
  {
    get => PerformanceValueSpecified ? PerformanceValue : null;
    set
    {
      PerformanceValue = value ?? 0;
      PerformanceValueSpecified = value is not null;
    }
  }

  [XmlElement("Value")]
  [Description("Wert in Währung des Leistungsverzeichnisses")]
  [Required(AllowEmptyStrings = true)]
  public decimal Value { get; set; }

  [XmlAttribute("Key")]
  [Description(
  """
  Schlüssel der Kostenart
  """
  )]
  [Required(AllowEmptyStrings = true)]
  public string Key { get; set; }
}
