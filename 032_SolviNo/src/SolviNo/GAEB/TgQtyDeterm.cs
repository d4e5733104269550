/*
 * Holds a quantity determination: an optional total takeoff quantity and the list of determination
 * items behind it.
 */
namespace solvino.GAEB;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

[XmlType("tgQtyDeterm")]
[Serializable()]
public class TgQtyDeterm
{
  public TgQtyDeterm()
  {
    _qDetermItem = [];
  }

  [XmlIgnore]
  private List<TgQDetermItem> _qDetermItem;

  [XmlElement("Qty")]
  [Description("Aufmassmenge")]
  public decimal QtyValue { get; set; }

  [XmlIgnore]
  public bool QtyValueSpecified { get; set; }

  /// <summary>
  /// Null clears QtyValueSpecified and stores 0, so the Qty element is left out when writing.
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

  [XmlElement("QDetermItem")]
  [Description("Liste der Mengenermittlungszeilen")]
  public List<TgQDetermItem> QDetermItem
  {
    get => _qDetermItem;
    private set => _qDetermItem = value;
  }

  /// <summary>
  /// Serialization-only flag; an empty item list writes no QDetermItem elements.
  /// </summary>
  [XmlIgnore]
  public bool QDetermItemSpecified => QDetermItem.Count != 0;
}
