/*
 * Holds the invoice header, which XmlSerializer maps to tgInvoiceHeader: invoice number,
 * referenced invoice number, date, invoice and settlement types, credit-note marker, sequence
 * number and service period. Each optional value-type member is split into a serialized value, a
 * Specified flag that controls whether its element is written, and an ignored nullable property
 * that keeps the two in step. The service start and end dates have no flag, so they are always
 * written, as DateTime.MinValue if never set. All dates marked DataType date are written as
 * xs:date, so any time of day is dropped.
 */
namespace solvino.GAEB
{


    /// <summary>
    /// <para xml:lang="de">Informationen zum Rechnungskopf</para>
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType("tgInvoiceHeader")]
    public class TgInvoiceHeader
    {

        /// <summary>
        /// <para xml:lang="de">Rechnungsnummer</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceNo")]
        [System.ComponentModel.Description("Rechnungsnummer")]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        public string InvoiceNo { get; set; }

        /// <summary>
        /// <para xml:lang="de">Referenz zu Rechnungsnummer</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RefInvoiceNo")]
        [System.ComponentModel.Description("Referenz zu Rechnungsnummer")]
        public string RefInvoiceNo { get; set; }

        /// <summary>
        /// <para xml:lang="de">Datum der Rechnung im Format JJJJ-MM-TT</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceDate", DataType = "date")]
        [System.ComponentModel.Description("Datum der Rechnung")]
        public System.DateTime InvoiceDateValue { get; set; }
        /// <summary>
        /// Controls whether the InvoiceDate element is written. XmlSerializer sets it when it reads
        /// that element, so a parsed header without a date leaves it false and InvoiceDate null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvoiceDateValueSpecified { get; set; }
        /// <summary>
        /// Read and write the date through this property. Only the year, month and day reach the
        /// XML; the time part of an assigned value is lost on a round trip.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? InvoiceDate
        {
            get
            {
                // The flag decides, not the stored value: default(DateTime) with the flag set is
                // still returned as a real date.
                if (InvoiceDateValueSpecified)
                {
                    return InvoiceDateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // A null stores DateTime.MinValue, which is never written because the flag is
                // cleared on the next line.
                InvoiceDateValue = value ?? default(System.DateTime);
                InvoiceDateValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Rechnungsart</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceType")]
        [System.ComponentModel.Description("Rechnungsart")]
        public TgInvoiceType InvoiceTypeValue { get; set; }
        /// <summary>
        /// Without this flag the enum field, as a value type, would always be written, carrying its
        /// default member for every header that never set a type.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvoiceTypeValueSpecified { get; set; }
        /// <summary>
        /// Nullable view of InvoiceTypeValue. Null means no InvoiceType element, a state the enum
        /// field alone cannot express.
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
                InvoiceTypeValue = value ?? default(TgInvoiceType);
                InvoiceTypeValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Gutschrift</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CreditNote")]
        [System.ComponentModel.Description("Gutschrift")]
        public TgYes CreditNoteValue { get; set; }
        /// <summary>
        /// CreditNote follows the same pattern: its element appears only after CreditNote is set to
        /// a non-null TgYes, and setting it back to null removes it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreditNoteValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgYes? CreditNote
        {
            get
            {
                if (CreditNoteValueSpecified)
                {
                    return CreditNoteValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                CreditNoteValue = value ?? default(TgYes);
                CreditNoteValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Abrechnungsart</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SettlementType")]
        [System.ComponentModel.Description("Abrechnungsart")]
        public TgSettlementType SettlementTypeValue { get; set; }
        /// <summary>
        /// Flag for SettlementType. XmlSerializer reads it before writing and sets it when parsing,
        /// exactly like the other flags in this header.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SettlementTypeValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgSettlementType? SettlementType
        {
            get
            {
                if (SettlementTypeValueSpecified)
                {
                    return SettlementTypeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Null falls back to the enum's default member while clearing the flag, so that
                // stored default is never written.
                SettlementTypeValue = value ?? default(TgSettlementType);
                SettlementTypeValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">laufende Nummer der Abrechung z.b. 3.Abschlagsrechnung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SequentialNo")]
        [System.ComponentModel.Description("laufende Nummer der Abrechung z.b. 3.Abschlagsrechnung")]
        public string SequentialNo { get; set; }

        /// <summary>
        /// <para xml:lang="de">Beginn der Leistungserbringung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ServiceProvisionStartDate", DataType = "date")]
        [System.ComponentModel.Description("Beginn der Leistungserbringung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime ServiceProvisionStartDate { get; set; }

        /// <summary>
        /// <para xml:lang="de">Ende der Leistungserbringung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ServiceProvisionEndDate", DataType = "date")]
        [System.ComponentModel.Description("Ende der Leistungserbringung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime ServiceProvisionEndDate { get; set; }
    }
}
