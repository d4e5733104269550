/*
 * Describes one share of an invoice, serialized as tgInvoiceShare and stored as the items of
 * TgInvoice.InvoiceShare. Its type and description are plain members that are always written. The
 * amount, percentage and counter-claim marker each use a value, a Specified flag and an ignored
 * nullable property, so an unset amount or percentage is left out of the XML instead of being
 * written as 0.
 */
namespace solvino.GAEB
{


    /// <summary>
    /// <para xml:lang="de">Informationen zum Rechnungsanteil</para>
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.Description("Rechnungsanteil")]
    [System.Xml.Serialization.XmlType("tgInvoiceShare")]
    public class TgInvoiceShare
    {

        /// <summary>
        /// <para xml:lang="de">Art des Rechnungsanteils</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceShareType")]
        [System.ComponentModel.Description("Art des Rechnungsanteils")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public TgInvoiceShareType InvoiceShareType { get; set; }

        /// <summary>
        /// <para xml:lang="de">Bezeichnung des Rechnungsanteil</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        [System.ComponentModel.Description("Bezeichnung des Rechnungsanteil")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MaxLength(256)]
        public string Description { get; set; }

        /// <summary>
        /// <para xml:lang="de">Betrag des Rechnungsanteil</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Total")]
        [System.ComponentModel.Description("Betrag des Rechnungsanteil")]
        public decimal TotalValue { get; set; }
        /// <summary>
        /// Decides whether a Total element is written. Set Total rather than TotalValue, because
        /// writing TotalValue alone leaves this flag false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Total
        {
            get
            {
                if (TotalValueSpecified)
                {
                    return TotalValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Total = 0m keeps the flag true, so an explicit zero is written, while null
                // leaves the element out; the two cases stay distinguishable in the XML.
                TotalValue = value ?? default(decimal);
                TotalValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Prozentwert des Rechnungsanteil</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Percent")]
        [System.ComponentModel.Description("Prozentwert des Rechnungsanteil")]
        public decimal PercentValue { get; set; }
        /// <summary>
        /// Flag for Percent, set by the nullable setter below and by XmlSerializer when a Percent
        /// element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PercentValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Percent
        {
            get
            {
                if (PercentValueSpecified)
                {
                    return PercentValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // The percentage is stored as given, e.g. 30m stays 30, with no conversion to or
                // from a fraction, and it is not checked against Total.
                PercentValue = value ?? default(decimal);
                PercentValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Gegenforderung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CounterClaim")]
        [System.ComponentModel.Description("Gegenforderung")]
        public TgYes CounterClaimValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CounterClaimValueSpecified { get; set; }
        /// <summary>
        /// Nullable view of the counter-claim marker: null means no CounterClaim element, and any
        /// TgYes value writes one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgYes? CounterClaim
        {
            get
            {
                if (CounterClaimValueSpecified)
                {
                    return CounterClaimValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                CounterClaimValue = value ?? default(TgYes);
                CounterClaimValueSpecified = value != null;
            }
        }
    }
}
