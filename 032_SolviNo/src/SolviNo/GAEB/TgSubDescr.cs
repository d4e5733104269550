/*
 * Describes a sub-description: its number, text, quantity and unit, flags for required quantity
 * and unit-price input, a unit price split into six components, and catalogue assignments. Every
 * optional scalar uses three members. A raw value is read and written by XmlSerializer. A
 * Specified flag is consulted when writing and set when reading. A nullable wrapper keeps the two
 * in step. Callers should go through the wrappers: setting the raw value alone leaves the flag as
 * it was, so a new value is not written unless the flag is already true.
 */
namespace solvino.GAEB;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

/// <summary>
/// XmlRoot lets this type be serialized as a document root named tgSubDescr.
/// </summary>
[XmlRoot("tgSubDescr")]
[XmlInclude(typeof(TgSubDescr))]
[Serializable()]
[Description("Unterbeschreibung")]
public class TgSubDescr
{
  public TgSubDescr()
  {
    _ctlgAssign = [];
  }

  [XmlIgnore]
  private List<TgCtlgAssign> _ctlgAssign;

  /// <summary>
  /// This is a byte, so numbers above 255 in the XML make deserialization fail.
  /// </summary>
  [XmlElement("SubDNo")]
  [Required(AllowEmptyStrings = true)]
  [Description("Nummer der Unterbeschreibung")]
  public byte SubDNo { get; set; }

  [XmlElement("Description")]
  [Description("Textorganisation")]
  public TgDescription? Description { get; set; }

  [XmlElement("QtySpec")]
  [Description("Angabe der Menge erforderlich")]
  public TgYes QtySpecValue { get; set; } = default!;

  [XmlIgnore]
  public bool QtySpecValueSpecified { get; set; }

  /// <summary>
  /// Reading returns QtySpecValue only when flagged. Setting null resets the raw value to the
  /// type's default and clears the flag.
  /// </summary>
  [XmlIgnore]
  public TgYes? QtySpec
  {
    get => QtySpecValueSpecified ? QtySpecValue : null;
    set
    {
      QtySpecValue = value ?? default!;
      QtySpecValueSpecified = value is not null;
    }
  }

  [XmlElement("QtyTBD")]
  [Description("Kennzeichen Freie Menge")]
  public TgYes QtyTbdValue { get; set; } = default!;

  [XmlIgnore]
  public bool QtyTbdValueSpecified { get; set; }

  /// <summary>
  /// Independent of QtySpec; both flags can be written at once.
  /// </summary>
  [XmlIgnore]
  public TgYes? QtyTbd
  {
    get => QtyTbdValueSpecified ? QtyTbdValue : null;
    set
    {
      QtyTbdValue = value ?? default!;
      QtyTbdValueSpecified = value is not null;
    }
  }

  [XmlElement("Qty")]
  [Description("Menge")]
  public decimal QtyValue { get; set; }

  [XmlIgnore]
  public bool QtyValueSpecified { get; set; }

  /// <summary>
  /// For example, Qty = 12 stores 12 and sets QtyValueSpecified; Qty = null stores 0 and omits the
  /// Qty element.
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

  /// <summary>
  /// The unit is limited to four characters by MaxLength, which only DataAnnotations validation
  /// checks.
  /// </summary>
  [XmlElement("QU")]
  [Description("Mengeneinheit")]
  [MaxLength(4)]
  public string? Qu { get; set; }

  [XmlElement("UPSpec")]
  [Description("Angabe des Einheitspreises erforderlich")]
  public TgYesNo UpSpecValue { get; set; } = default!;

  [XmlIgnore]
  public bool UpSpecValueSpecified { get; set; }

  [XmlIgnore]
  public TgYesNo? UpSpec
  {
    get => UpSpecValueSpecified ? UpSpecValue : null;
    set
    {
      UpSpecValue = value ?? default!;
      UpSpecValueSpecified = value is not null;
    }
  }

  [XmlElement("UPBkdn")]
  [Description("Aufforderung zur EP-Aufgliederung")]
  public TgYesNo UpBkdnValue { get; set; } = default!;

  [XmlIgnore]
  public bool UpBkdnValueSpecified { get; set; }

  /// <summary>
  /// As with UpSpec, setting null resets the raw value to the type's default. The getter, not
  /// UpBkdnValue, tells whether the element was present.
  /// </summary>
  [XmlIgnore]
  public TgYesNo? UpBkdn
  {
    get => UpBkdnValueSpecified ? UpBkdnValue : null;
    set
    {
      UpBkdnValue = value ?? default!;
      UpBkdnValueSpecified = value is not null;
    }
  }

  [XmlElement("UP")]
  [Description("Einheitspreis")]
  public decimal UpValue { get; set; }

  [XmlIgnore]
  public bool UpValueSpecified { get; set; }

  /// <summary>
  /// Same pattern as Qty. After Up = null, UpValue stays at 0 but Up reads null, so a missing price
  /// differs from a zero price.
  /// </summary>
  [XmlIgnore]
  public decimal? Up
  {
    get => UpValueSpecified ? UpValue : null;
    set
    {
      UpValue = value ?? 0;
      UpValueSpecified = value is not null;
    }
  }

  [XmlElement("UPComp1")]
  [Description("1. Einheitspreisanteil")]
  public decimal UpComp1Value { get; set; }

  [XmlIgnore]
  public bool UpComp1ValueSpecified { get; set; }

  /// <summary>
  /// The six component wrappers are independent, and nothing here checks that they add up to Up.
  /// </summary>
  [XmlIgnore]
  public decimal? UpComp1
  {
    get => UpComp1ValueSpecified ? UpComp1Value : null;
    set
    {
      UpComp1Value = value ?? 0;
      UpComp1ValueSpecified = value is not null;
    }
  }

  [XmlElement("UPComp2")]
  [Description("2. Einheitspreisanteil")]
  public decimal UpComp2Value { get; set; }

  [XmlIgnore]
  public bool UpComp2ValueSpecified { get; set; }

  [XmlIgnore]
  public decimal? UpComp2
  {
    get => UpComp2ValueSpecified ? UpComp2Value : null;
    set
    {
      UpComp2Value = value ?? 0;
      UpComp2ValueSpecified = value is not null;
    }
  }

  [XmlElement("UPComp3")]
  [Description("3. Einheitspreisanteil")]
  public decimal UpComp3Value { get; set; }

  [XmlIgnore]
  public bool UpComp3ValueSpecified { get; set; }

  [XmlIgnore]
  public decimal? UpComp3
  {
    get => UpComp3ValueSpecified ? UpComp3Value : null;
    set
    {
      UpComp3Value = value ?? 0;
      UpComp3ValueSpecified = value is not null;
    }
  }

  [XmlElement("UPComp4")]
  [Description("4. Einheitspreisanteil")]
  public decimal UpComp4Value { get; set; }

  [XmlIgnore]
  public bool UpComp4ValueSpecified { get; set; }

  [XmlIgnore]
  public decimal? UpComp4
  {
    get => UpComp4ValueSpecified ? UpComp4Value : null;
    set
    {
      UpComp4Value = value ?? 0;
      UpComp4ValueSpecified = value is not null;
    }
  }

  [XmlElement("UPComp5")]
  [Description("5. Einheitspreisanteil")]
  public decimal UpComp5Value { get; set; }

  [XmlIgnore]
  public bool UpComp5ValueSpecified { get; set; }

  [XmlIgnore]
  public decimal? UpComp5
  {
    get => UpComp5ValueSpecified ? UpComp5Value : null;
    set
    {
      UpComp5Value = value ?? 0;
      UpComp5ValueSpecified = value is not null;
    }
  }

  [XmlElement("UPComp6")]
  [Description("6. Einheitspreisanteil")]
  public decimal UpComp6Value { get; set; }

  [XmlIgnore]
  public bool UpComp6ValueSpecified { get; set; }

  [XmlIgnore]
  public decimal? UpComp6
  {
    get => UpComp6ValueSpecified ? UpComp6Value : null;
    set
    {
      UpComp6Value = value ?? 0;
      UpComp6ValueSpecified = value is not null;
    }
  }

  /// <summary>
  /// Filled from repeated CtlgAssign elements; the list is created in the constructor, so it is
  /// never null after construction.
  /// </summary>
  [XmlElement("CtlgAssign")]
  public List<TgCtlgAssign> CtlgAssign
  {
    get => _ctlgAssign;
    private set => _ctlgAssign = value;
  }

  /// <summary>
  /// Serialization-only flag: an empty list writes no CtlgAssign elements.
  /// </summary>
  [XmlIgnore]
  public bool CtlgAssignSpecified => CtlgAssign.Count != 0;
}
