/*
 * Describes a partial quantity assignment: an optional percentage share, an optional partial
 * quantity and catalogue assignments. Each optional number pairs a raw value with a Specified
 * flag, and a nullable wrapper sits over both.
 */
namespace solvino.GAEB;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

[XmlType("tgQtySplit")]
[Serializable()]
[Description("Zuordnung der Teilmengen")]
public class TgQtySplit
{
  public TgQtySplit()
  {
    _ctlgAssign = [];
  }

  [XmlIgnore]
  private List<TgCtlgAssign> _ctlgAssign;

  [XmlElement("QtyPcnt")]
  [Description("Anteilige Menge in Prozent")]
  public decimal QtyPcntValue { get; set; }

  [XmlIgnore]
  public bool QtyPcntValueSpecified { get; set; }

  /// <summary>
  /// Setting 25 stores 25 and marks QtyPcnt present; setting null stores 0 and drops the element.
  /// </summary>
  [XmlIgnore]
  public decimal? QtyPcnt
  {
    get => QtyPcntValueSpecified ? QtyPcntValue : null;
    set
    {
      QtyPcntValue = value ?? 0;
      QtyPcntValueSpecified = value is not null;
    }
  }

  [XmlElement("Qty")]
  [Description("Teilmenge")]
  public decimal QtyValue { get; set; }

  [XmlIgnore]
  public bool QtyValueSpecified { get; set; }

  /// <summary>
  /// Independent of QtyPcnt, so either, both or neither may be present.
  /// </summary>
  [XmlIgnore]
  public decimal? Qty
  {
    get => QtyValueSpecified ? QtyValue : null;
    set
    {
      QtyValue = value ?? 0;
      QtyValueSpecified = value is not null;
    }
  }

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
