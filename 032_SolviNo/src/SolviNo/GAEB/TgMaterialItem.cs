/*
 * Holds one material item for XmlSerializer: a predicted total, a text description, a bid up/down
 * percentage and catalog assignments, plus ID and RNoPart/RNoIndex attributes checked by
 * DataAnnotations validation. Each of the two optional decimals uses a raw value, a ...Specified
 * flag that controls output and marks presence on read, and a nullable wrapper that keeps both in
 * step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB;

[Serializable]
[XmlType("tgMaterialItem")]
[Description("Materialposition")]
public class TgMaterialItem
{
    [XmlIgnore]
    private List<TgCtlgAssign> _ctlgAssign;

    public TgMaterialItem()
    {
        _ctlgAssign = new List<TgCtlgAssign>();
    }

    [XmlElement("PredIT")]
    [Description("Voraussichtlicher Gesamtbetrag")]
    public decimal PredItValue { get; set; }

    [XmlIgnore]
    public bool PredItValueSpecified { get; set; }

    /// <summary>
    /// Example: PredIt = 1200.50m stores the value and sets the flag, so PredIT is written. PredIt
    /// = null stores 0, clears the flag and drops the element.
    /// </summary>
    [XmlIgnore]
    public decimal? PredIt
    {
        get
        {
            if (PredItValueSpecified)
            {
                return PredItValue;
            }

            return null;
        }
        set
        {
            PredItValue = value ?? default;
            PredItValueSpecified = value.HasValue;
        }
    }

    [XmlElement("Description")]
    [Description("Textorganisation")]
    public TgDescription Description { get; set; }

    /// <summary>
    /// A percentage kept as stored. Nothing here applies it to PredIt.
    /// </summary>
    [XmlElement("BidUpDownPct")]
    [Description("Auf- oder Abgebot (in %)")]
    public decimal BidUpDownPctValue { get; set; }

    [XmlIgnore]
    public bool BidUpDownPctValueSpecified { get; set; }

    [XmlIgnore]
    public decimal? BidUpDownPct
    {
        get
        {
            if (BidUpDownPctValueSpecified)
            {
                return BidUpDownPctValue;
            }

            return null;
        }
        set
        {
            BidUpDownPctValue = value ?? default;
            BidUpDownPctValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// Filled through the getter during deserialization because the setter is private.
    /// </summary>
    [XmlElement("CtlgAssign")]
    public List<TgCtlgAssign> CtlgAssign
    {
        get => _ctlgAssign;
        private set => _ctlgAssign = value;
    }

    /// <summary>
    /// True only for a non-empty list, so an empty list writes no CtlgAssign element.
    /// </summary>
    [XmlIgnore]
    public bool CtlgAssignSpecified => CtlgAssign.Count != 0;

    [Required(AllowEmptyStrings = true)]
    [XmlAttribute("ID")]
    public string Id { get; set; }

    /// <summary>
    /// The value must be 1 to 14 letters, digits or underscores, and this is checked only when a
    /// validator runs.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,14}")]
    [XmlAttribute("RNoPart")]
    [Description("Teil-OZ")]
    public string RNoPart { get; set; }

    [RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,1}")]
    [XmlAttribute("RNoIndex")]
    public string RNoIndex { get; set; }
}
