/*
 * Holds one hourly-wage work item for XmlSerializer. Each optional scalar is stored three ways: a
 * raw value property that the serializer maps, a ...Specified flag that decides whether the
 * element is written and is set when the element is read, and a nullable wrapper that keeps the
 * two in step for callers. The catalog assignment list is created in the constructor and only
 * filled or read from outside. The ID and RNoPart/RNoIndex attributes carry DataAnnotations rules,
 * which apply only when a validator is run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB;

[Serializable]
[XmlType("tgHourItem")]
[Description("Stundenlohnarbeiten")]
public class TgHourItem
{
    /// <summary>
    /// Created once in the constructor and replaced only through the private setter, so CtlgAssign
    /// and CtlgAssignSpecified can read Count without a null check.
    /// </summary>
    [XmlIgnore]
    private List<TgCtlgAssign> _ctlgAssign;

    public TgHourItem()
    {
        _ctlgAssign = new List<TgCtlgAssign>();
    }

    [XmlElement("MarkupIt")]
    [Description("Kennzeichen fuer zu bezuschlagen")]
    public TgYesNo MarkupItValue { get; set; }

    /// <summary>
    /// XmlSerializer writes MarkupIt only when this is true and sets it to true when it reads the
    /// element. Setting MarkupItValue alone leaves it false, so that value is neither written nor
    /// returned by MarkupIt.
    /// </summary>
    [XmlIgnore]
    public bool MarkupItValueSpecified { get; set; }

    /// <summary>
    /// Nullable view in which null means absent. Assigning null stores the type's default in
    /// MarkupItValue and clears the flag. Assigning a value stores it and sets the flag.
    /// </summary>
    [XmlIgnore]
    public TgYesNo? MarkupIt
    {
        get
        {
            if (MarkupItValueSpecified)
            {
                return MarkupItValue;
            }

            return null;
        }
        set
        {
            MarkupItValue = value ?? default;
            MarkupItValueSpecified = value.HasValue;
        }
    }

    [XmlElement("Qty")]
    [Description("Menge")]
    public decimal QtyValue { get; set; }

    [XmlIgnore]
    public bool QtyValueSpecified { get; set; }

    /// <summary>
    /// Example: Qty = 2.5m gives QtyValue 2.5 with QtyValueSpecified true. Qty = null gives
    /// QtyValue 0 with the flag false, and the getter then returns null even though QtyValue is 0.
    /// </summary>
    [XmlIgnore]
    public decimal? Qty
    {
        get
        {
            if (QtyValueSpecified)
            {
                return QtyValue;
            }

            return null;
        }
        set
        {
            QtyValue = value ?? default;
            QtyValueSpecified = value.HasValue;
        }
    }

    [XmlElement("PredQty")]
    [Description("Voraussichtliche Menge (Prognose)")]
    public decimal PredQtyValue { get; set; }

    [XmlIgnore]
    public bool PredQtyValueSpecified { get; set; }

    [XmlIgnore]
    public decimal? PredQty
    {
        get
        {
            if (PredQtyValueSpecified)
            {
                return PredQtyValue;
            }

            return null;
        }
        set
        {
            PredQtyValue = value ?? default;
            PredQtyValueSpecified = value.HasValue;
        }
    }

    [XmlElement("QU")]
    [Description("Mengeneinheit")]
    public TgQuHour QuValue { get; set; }

    [XmlIgnore]
    public bool QuValueSpecified { get; set; }

    [XmlIgnore]
    public TgQuHour? Qu
    {
        get
        {
            if (QuValueSpecified)
            {
                return QuValue;
            }

            return null;
        }
        set
        {
            QuValue = value ?? default;
            QuValueSpecified = value.HasValue;
        }
    }

    [XmlElement("UP")]
    [Description("Einheitspreis")]
    public decimal UpValue { get; set; }

    [XmlIgnore]
    public bool UpValueSpecified { get; set; }

    [XmlIgnore]
    public decimal? Up
    {
        get
        {
            if (UpValueSpecified)
            {
                return UpValue;
            }

            return null;
        }
        set
        {
            UpValue = value ?? default;
            UpValueSpecified = value.HasValue;
        }
    }

    [XmlElement("IT")]
    [Description("Gesamtbetrag incl. Nachlass")]
    public decimal ItValue { get; set; }

    [XmlIgnore]
    public bool ItValueSpecified { get; set; }

    [XmlIgnore]
    public decimal? It
    {
        get
        {
            if (ItValueSpecified)
            {
                return ItValue;
            }

            return null;
        }
        set
        {
            ItValue = value ?? default;
            ItValueSpecified = value.HasValue;
        }
    }

    [XmlElement("Description")]
    [Description("Textorganisation")]
    public TgDescription Description { get; set; }

    /// <summary>
    /// The setter is private, so XmlSerializer fills this list through the getter, adding one item
    /// for each CtlgAssign element.
    /// </summary>
    [XmlElement("CtlgAssign")]
    public List<TgCtlgAssign> CtlgAssign
    {
        get => _ctlgAssign;
        private set => _ctlgAssign = value;
    }

    /// <summary>
    /// Computed from the list, so this flag cannot drift from the list's contents. An empty list
    /// counts as absent.
    /// </summary>
    [XmlIgnore]
    public bool CtlgAssignSpecified => CtlgAssign.Count != 0;

    /// <summary>
    /// Required with AllowEmptyStrings rejects only null, so an empty ID passes validation.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [XmlAttribute("ID")]
    public string Id { get; set; }

    /// <summary>
    /// The pattern must match the whole value: 1 to 14 ASCII letters, digits or underscores. For
    /// example, "0010" passes and "01.02" fails.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,14}")]
    [XmlAttribute("RNoPart")]
    [Description("Teil-OZ")]
    public string RNoPart { get; set; }

    /// <summary>
    /// Not Required, so null passes. A non-null value must be a single letter, digit or underscore,
    /// such as "a".
    /// </summary>
    [RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,1}")]
    [XmlAttribute("RNoIndex")]
    public string RNoIndex { get; set; }
}
