/*
 * Holds a reference to another item's ID, serialized as the IDRef attribute.
 */
namespace solvino.GAEB;

using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

[XmlType("tgRefItem")]
[Serializable()]
public class TgRefItem
{
  public TgRefItem()
  {
  }

  [XmlAttribute("IDRef")]
  [Required(AllowEmptyStrings = true)]
  public string IdRef { get; set; } = null!;
}
