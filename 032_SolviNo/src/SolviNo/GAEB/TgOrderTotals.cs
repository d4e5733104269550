/*
 * One entry of an invoice's per-VAT-rate breakdown: the rate and the summed item value at that
 * rate, both plain decimals that XmlSerializer always writes, so an unset one appears as 0.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgOrderTotals")]
    [System.ComponentModel.Description("Informationen zur Summe je MwSt-Satz")]
    public class TgOrderTotals
    {
        /// <summary>
        /// Required never fails on a decimal, since a value type cannot be null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VATRate")]
        [System.ComponentModel.Description("MwSt-Satz auf den sich die Angabe bezieht")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal VatRate
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemTotal")]
        [System.ComponentModel.Description("Summe aller Positionswerte zu dem MwSt-Satz")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal ItemTotal
        {
            get;
            set;
        }
    }
}
