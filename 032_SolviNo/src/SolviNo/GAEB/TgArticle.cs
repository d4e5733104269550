/*
 * Describes one article for XmlSerializer: brand, article number, an optional quantity with unit,
 * a short outline and any number of additional texts. Optional values use the Specified-flag
 * pattern, so absent elements stay out of the output.
 */
namespace solvino.GAEB;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

[XmlType("tgArticle")]
[Serializable()]
[Description(

"""
Informationen zu einem Artikel
"""
)]
public class TgArticle
{
  public TgArticle()
  {
    // Created here so AddText is never null after construction and AddTextSpecified can read Count
    // directly.
    _addText = [];
  }

  [XmlIgnore]
  private List<TgAddText> _addText;

  [XmlElement("Brand")]
  [Description(

  """
  Markenname des Produktes bzw. Markenbezeichnung von Serien
  """
  )]
  [MaxLength(60)]
  public string? Brand { get; set; }

  [XmlElement("ArtNo")]
  [Description(

  """
  Artikelnummer
  """
  )]
  [MaxLength(15)]
  public string? ArtNo { get; set; }

  [XmlElement("Qty")]
  [Description("Menge")]
  public decimal QtyValue { get; set; }

  [XmlIgnore]
  public bool QtyValueSpecified { get; set; }

  /// <summary>
  /// Nullable view over QtyValue and its flag. Setting 3.5 stores 3.5 and marks it present; setting
  /// null stores 0 and leaves the Qty element out.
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

  [XmlElement("QU")]
  [Description("Mengeneinheit")]
  [MaxLength(4)]
  public string? Qu { get; set; }

  [XmlElement("ArtOutline")]
  [Description("Kurzbeschreibung des Artikels")]
  public TgMlText? ArtOutline { get; set; }

  [XmlElement("AddText")]
  [Description(

  """
  Zusaetzlicher Text; Zusätzliche Textinformation können hier abgelegt werden.
  """
  )]
  public List<TgAddText> AddText
  {
    get => _addText;
    private set => _addText = value;
  }

  [XmlIgnore]
  public bool AddTextSpecified => AddText.Count != 0;
}
