/*
 * Records one payment already made against an invoice, mapped to tgPaymentMade and held in
 * TgInvoice.PaymentMade. The net total, VAT, payment date and invoice number are plain members
 * that are written every time, so a new instance writes 0 amounts and DateTime.MinValue until they
 * are set. The discount amount, its VAT share and the invoice type are optional: each is a
 * serialized value, a Specified flag and an ignored nullable property kept in step by the setter.
 * The payment number and note are strings, left out of the XML while null.
 */
namespace solvino.GAEB
{


    /// <summary>
    /// <para xml:lang="de">Informationen zur geleisteten Anzahlung</para>
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType("tgPaymentMade")]
    public class TgPaymentMade
    {


        /// <summary>
        /// <para xml:lang="de">Summe der MwSt</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TotalVAT")]
        [System.ComponentModel.Description("Summe der MwSt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal TotalVat { get; set; }

        /// <summary>
        /// <para xml:lang="de">Skontosumme</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DiscountAmt")]
        [System.ComponentModel.Description("Skontosumme")]
        public decimal DiscountAmtValue { get; set; }
        /// <summary>
        /// Decides whether DiscountAmt is written. XmlSerializer sets it when parsing, so a payment
        /// read without a discount keeps it false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountAmtValueSpecified { get; set; }
        /// <summary>
        /// Use this rather than DiscountAmtValue: assigning only DiscountAmtValue leaves the flag
        /// false and the discount is dropped from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? DiscountAmt
        {
            get
            {
                if (DiscountAmtValueSpecified)
                {
                    return DiscountAmtValue;
                }
                else
                {
                    // An unset discount reads as null, not 0, so callers can tell "no discount"
                    // from a zero discount.
                    return null;
                }
            }
            set
            {
                // For example, 12.50m stores 12.50 and sets the flag; null stores 0 and clears it.
                DiscountAmtValue = value ?? default(decimal);
                DiscountAmtValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Summe der MwSt der Skontosumme</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DiscountVATAmt")]
        [System.ComponentModel.Description("Summe der MwSt der Skontosumme")]
        public decimal DiscountVatAmtValue { get; set; }
        /// <summary>
        /// Flag for the VAT on the discount. It is independent of DiscountAmtValueSpecified, so
        /// either element can be written without the other.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountVatAmtValueSpecified { get; set; }
        /// <summary>
        /// Nullable view of the discount VAT. No check ties it to DiscountAmt or TotalVat.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? DiscountVatAmt
        {
            get
            {
                if (DiscountVatAmtValueSpecified)
                {
                    return DiscountVatAmtValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                DiscountVatAmtValue = value ?? default(decimal);
                DiscountVatAmtValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Zahlungssumme Netto</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Total")]
        [System.ComponentModel.Description("Zahlungssumme Netto")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal Total { get; set; }

        /// <summary>
        /// <para xml:lang="de">Datum der Zahlung im Format JJJJ-MM-TT</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PaymentDate", DataType = "date")]
        [System.ComponentModel.Description("Zahlungsdatum")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime PaymentDate { get; set; }

        /// <summary>
        /// <para xml:lang="de">Art der betroffenen Rechnung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceType")]
        [System.ComponentModel.Description("Art der betroffenen Rechnung")]
        public TgInvoiceType InvoiceTypeValue { get; set; }
        /// <summary>
        /// Without this flag the enum field would always be written, with its default member,
        /// whenever the type was never set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvoiceTypeValueSpecified { get; set; }
        /// <summary>
        /// Optional invoice type. Null leaves the InvoiceType element out, while InvoiceNo is still
        /// always written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgInvoiceType? InvoiceType
        {
            get
            {
                if (InvoiceTypeValueSpecified)
                {
                    return InvoiceTypeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // A null stores the enum default with the flag cleared, so that default never
                // reaches the XML.
                InvoiceTypeValue = value ?? default(TgInvoiceType);
                InvoiceTypeValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Rechnungsnummer</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceNo")]
        [System.ComponentModel.Description("Rechnungsnummer")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string InvoiceNo { get; set; }

        /// <summary>
        /// <para xml:lang="de">Nummer der Zahlung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PaymentNo")]
        [System.ComponentModel.Description("Nummer der Zahlung")]
        public string PaymentNo { get; set; }

        /// <summary>
        /// <para xml:lang="de">Zusatzbeschreibung zur Zahlung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PaymentNote")]
        [System.ComponentModel.Description("Zusatzbeschreibung zur Zahlung")]
        public string PaymentNote { get; set; }
    }
}
