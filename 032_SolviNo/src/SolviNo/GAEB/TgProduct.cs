/*
 * Groups a manufacturer address, additional texts and articles into product information for XML
 * serialization.
 */
namespace solvino.GAEB;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

[XmlType("tgProduct")]
[Serializable()]
[Description("Produktinformation")]
public class TgProduct
{
  public TgProduct()
  {
    // Both lists are created up front so their getters never return null after construction and
    // AddTextSpecified can count without a null check.
    _addText = [];
    _article = [];
  }

  [XmlIgnore]
  private List<TgAddText> _addText;

  [XmlIgnore]
  private List<TgArticle> _article;

  [XmlElement("Address")]
  [Description("Informationen zur Adresse des Herstellers")]
  public TgAddress? Address { get; set; }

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

  /// <summary>
  /// Read-only flag consulted only when serializing: an empty list suppresses the AddText elements.
  /// </summary>
  [XmlIgnore]
  public bool AddTextSpecified => AddText.Count != 0;

  [XmlElement("Article")]
  [Description("Informationen zu einem Artikel")]
  [Required(AllowEmptyStrings = true)]
  public List<TgArticle> Article
  {
    get => _article;
    private set => _article = value;
  }
}
