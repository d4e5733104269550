/*
 * Holds a check note with its state, check date and annotation, mapped to XML elements.
 */
namespace solvino.GAEB;

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

[XmlType("tgCheckNote")]
[Serializable()]
[Description("Prüfvermerk")]
public class TgCheckNote
{
  [XmlElement("State")]
  [Required(AllowEmptyStrings = true)]
  public TgCheckNoteState State { get; set; }

  /// <summary>
  /// DataType date makes XmlSerializer write only the calendar date and drop any time part.
  /// </summary>
  [XmlElement("CheckDate", DataType = "date")]
  [Required(AllowEmptyStrings = true)]
  public DateTime CheckDate { get; set; }

  [XmlElement("Annotation")]
  [Required(AllowEmptyStrings = true)]
  [MaxLength(256)]
  public string Annotation { get; set; } = null!;
}
