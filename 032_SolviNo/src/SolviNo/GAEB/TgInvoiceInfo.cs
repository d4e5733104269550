/*
 * Describes one invoice for XmlSerializer: scalar header fields, an optional valuta date exposed
 * as a nullable, and three repeating child lists for added texts, per-VAT-rate totals and cash
 * discounts. The constructor creates the lists, which are only exposed through getters, so callers
 * and the deserializer fill them in place and they are never null after construction. Each
 * Specified property tells XmlSerializer whether to write the matching element; for the lists it
 * comes from the item count, and for the valuta date it is set through the nullable ValutaDate
 * wrapper.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgInvoiceInfo")]
    [System.ComponentModel.Description("Informationen zur Rechnung Im Kontext der Rechnung Pflicht")]
    public class TgInvoiceInfo
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgAddText> _addText;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgOrderTotals> _totals;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCashDiscount> _cashDiscount;
        /// <summary>
        /// Creating the lists here is what lets the Specified getters call Count without a null
        /// check.
        /// </summary>
        public TgInvoiceInfo()
        {
            this._addText = new System.Collections.Generic.List<TgAddText>();
            this._totals = new System.Collections.Generic.List<TgOrderTotals>();
            this._cashDiscount = new System.Collections.Generic.List<TgCashDiscount>();
        }

        [System.Xml.Serialization.XmlElementAttribute("InvoiceNo")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("Rechnungsnummer des Lieferaten")]
        public string InvoiceNo
        {
            get;
            set;
        }

        /// <summary>
        /// DataType date makes XmlSerializer write only the calendar day, so any time of day in the
        /// value is dropped on a round trip.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceDate", DataType="date")]
        [System.ComponentModel.Description("Rechnungsdatum")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.DateTime InvoiceDate
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Cur")]
        [System.ComponentModel.Description("Waehrung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public TgIsoCur Cur
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("CurLbl")]
        [System.ComponentModel.Description("Bezeichnung der Waehrung")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string CurLbl
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("StandardText")]
        [System.ComponentModel.Description("Standardtexte aufgrund gesetzlicher AnforderungenDiese Texte können vom Empfänger überlesen werden und führen nicht zu einer manuellen Bearbeitung der Rechnung beim Empfänger.")]
        public string StandardText
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized backing value; setting it directly does not set ValutaDateValueSpecified, so
        /// the element stays unwritten unless the flag is set too or ValutaDate is used.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ValutaDate", DataType="date")]
        [System.ComponentModel.Description("Valuta Datum")]
        public System.DateTime ValutaDateValue
        {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer reads this flag to decide whether ValutaDate is written, and sets it to
        /// true when the element is present on input.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValutaDateValueSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable view over the two backing members: assigning null stores DateTime's default and
        /// clears the flag, so the element is left out and the getter returns null again; assigning
        /// a date stores it and sets the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? ValutaDate
        {
            get
            {
                if ((this.ValutaDateValueSpecified == true))
                {
                    return this.ValutaDateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ValutaDateValue = value.GetValueOrDefault();
                this.ValutaDateValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Without an XmlArray wrapper, each item is written as its own repeated AddText element
        /// directly under the invoice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddText")]
        [System.ComponentModel.Description("Zusätzlicher Text zum Vorgang")]
        public System.Collections.Generic.List<TgAddText> AddText
        {
            get
            {
                return this._addText;
            }
            private set
            {
                this._addText = value;
            }
        }

        /// <summary>
        /// Get-only and based on the count: an empty list suppresses the element, and one or more
        /// items emit it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddTextSpecified
        {
            get
            {
                return (this.AddText.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Totals")]
        [System.ComponentModel.Description("Infomrationen zur Summe je MwSt-Satz")]
        public System.Collections.Generic.List<TgOrderTotals> Totals
        {
            get
            {
                return this._totals;
            }
            private set
            {
                this._totals = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalsSpecified
        {
            get
            {
                return (this.Totals.Count != 0);
            }
        }

        /// <summary>
        /// As a non-nullable decimal with no Specified flag, it is always written, as 0 when never
        /// set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceTotalsGross")]
        [System.ComponentModel.Description("Rechnungsbetrag")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal InvoiceTotalsGross
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("CashDiscount")]
        [System.ComponentModel.Description("Skonto Angaben")]
        public System.Collections.Generic.List<TgCashDiscount> CashDiscount
        {
            get
            {
                return this._cashDiscount;
            }
            private set
            {
                this._cashDiscount = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CashDiscountSpecified
        {
            get
            {
                return (this.CashDiscount.Count != 0);
            }
        }
    }
}
