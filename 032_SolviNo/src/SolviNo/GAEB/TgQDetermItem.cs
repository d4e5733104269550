/*
 * Models a quantity-determination entry: a required takeoff row plus optional catalogue
 * assignments.
 */
namespace solvino.GAEB;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

[XmlType("tgQDetermItem")]
[Serializable()]
[Description(

"""
Liste der Mengenermittlungszeilen in x80 bis x89
"""
)]
public class TgQDetermItem
{
  public TgQDetermItem()
  {
    // Initialised here so CtlgAssign is never null and CtlgAssignSpecified can count it directly.
    _ctlgAssign = [];
  }

  [XmlIgnore]
  private List<TgCtlgAssign> _ctlgAssign;

  [XmlElement("QTakeoff")]
  [Required(AllowEmptyStrings = true)]
  [Description(

  """
  Aufmasszeile
  """
  )]
  public TgQDetermItemQTakeoff QTakeoff { get; set; } = null!;

  [XmlElement("CtlgAssign")]
  [Description("Katalogzuordnung")]
  public List<TgCtlgAssign> CtlgAssign
  {
    get => _ctlgAssign;
    private set => _ctlgAssign = value;
  }

  [XmlIgnore]
  public bool CtlgAssignSpecified => CtlgAssign.Count != 0;
}

/// <summary>
/// AnonymousType marks this as the inline type of the QTakeoff element rather than a named schema
/// type.
/// </summary>
[XmlType("TgQDetermItemQTakeoff", AnonymousType = true)]
[Serializable()]
public class TgQDetermItemQTakeoff
{
  public TgQDetermItemQTakeoff()
  {
  }

  /// <summary>
  /// Row is an attribute; the pattern and Required are checked only by DataAnnotations validators,
  /// not by XmlSerializer while reading.
  /// </summary>
  [XmlAttribute("Row")]
  [Required(AllowEmptyStrings = true)]
  [RegularExpression(" {2,2} {9,9}.{69,69}")]
  [Description(

  """
  Aufmasszeile
  """
  )]
  public string Row { get; set; } = null!;
}
