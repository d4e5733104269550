/*
 * Pairs a reference to one item with an optional sub-quantity for XmlSerializer. SubQty returns
 * null when no SubQty element was read or set, and SubQtyValue is 0 in that case.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB;

[Serializable]
[XmlType("tgMarkupSubQty")]
[Description("Zu bezuschlagende Teilmengen")]
public class TgMarkupSubQty
{
    /// <summary>
    /// Required rejects a null RefItem when validated. AllowEmptyStrings has no effect on this
    /// non-string type.
    /// </summary>
    [XmlElement("RefItem")]
    [Description("Verweis auf Position")]
    [Required(AllowEmptyStrings = true)]
    public TgRefItem RefItem { get; set; }

    [XmlElement("SubQty")]
    [Description("Teilmenge oder Menge")]
    public decimal SubQtyValue { get; set; }

    [XmlIgnore]
    public bool SubQtyValueSpecified { get; set; }

    [XmlIgnore]
    public decimal? SubQty
    {
        get
        {
            if (SubQtyValueSpecified)
            {
                return SubQtyValue;
            }

            return null;
        }
        set
        {
            SubQtyValue = value ?? default;
            SubQtyValueSpecified = value.HasValue;
        }
    }
}
