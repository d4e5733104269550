/*
 * Holds one invoice as an object tree that XmlSerializer maps to and from the tgInvoice XML type,
 * with each property written as the child element named in its XmlElement attribute. Single parts,
 * such as the exchange phase, client, contractor, bill of quantities, header, creator and
 * recipient, are plain references, and a null reference is left out of the XML. Repeatable parts
 * are lists written as repeated sibling elements with no wrapper element. Every list is created in
 * the constructor and reached only through its getter, and each has a computed Specified flag that
 * drops its elements when the list is empty. The gross total uses a value, a flag and a nullable
 * facade so that it can be absent.
 */
namespace solvino.GAEB
{


    /// <summary>
    /// <para xml:lang="de">Containerelement für Rechnung</para>
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType("tgInvoice")]
    public class TgInvoice
    {


        /// <summary>
        /// <para xml:lang="de">GAEB-Datenaustauschphase</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DP")]
        [System.ComponentModel.Description("GAEB-Datenaustauschphase")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public TgDp Dp { get; set; }

        /// <summary>
        /// <para xml:lang="de">Informationen zum Auftraggeber</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OWN")]
        [System.ComponentModel.Description("Informationen zum Auftraggeber")]
        public TgOwn Own { get; set; }

        /// <summary>
        /// Backing store for Requester. It is created in the constructor so the getter never
        /// returns null, which RequesterSpecified relies on because it reads Count without a null
        /// check.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgRequester> _requester;
        /// <summary>
        /// <para xml:lang="de">Informationen zum Bedarfstraeger</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Requester")]
        [System.ComponentModel.Description("Informationen zum Bedarfstraeger")]
        public System.Collections.Generic.List<TgRequester> Requester
        {
            // The setter is private, so outside code, including XmlSerializer, can only reach this
            // list through the getter. Items are therefore added to the list the constructor
            // created, e.g. invoice.Requester.Add(r).
            get
            {
                return _requester;
            }
            // Only code inside TgInvoice can replace the list. Assigning null here would make
            // RequesterSpecified throw a NullReferenceException as soon as the invoice is
            // serialized.
            private set
            {
                _requester = value;
            }
        }
        /// <summary>
        /// XmlSerializer checks a public bool named after a member plus Specified before writing
        /// that member. This one is computed and has no setter, so Requester elements are written
        /// only when the list holds at least one item, and an empty list leaves no trace in the
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean RequesterSpecified
        {
            get
            {
                // An empty list gives false and no element. Two added requesters give true and two
                // sibling Requester elements, written in list order.
                return Requester.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Informationen zum Auftragnehmer</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CTR")]
        [System.ComponentModel.Description("Informationen zum Auftragnehmer")]
        public TgCtr Ctr { get; set; }

        /// <summary>
        /// Backing list for CnstSite, initialised in the constructor together with the other eight
        /// lists, so every Count check in this class has a list to read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCnstSite> _cnstSite;
        /// <summary>
        /// <para xml:lang="de">Informationen zum Ausfuehrungsort</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CnstSite")]
        [System.ComponentModel.Description("Informationen zum Ausfuehrungsort")]
        public System.Collections.Generic.List<TgCnstSite> CnstSite
        {
            get
            {
                return _cnstSite;
            }
            private set
            {
                _cnstSite = value;
            }
        }
        /// <summary>
        /// Same rule as RequesterSpecified: CnstSite elements appear only when at least one site
        /// has been added.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean CnstSiteSpecified
        {
            get
            {
                return CnstSite.Count != 0;
            }
        }

        /// <summary>
        /// NotifSite follows the same private-field, getter-only and computed-Specified pattern as
        /// Requester and CnstSite.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgNotifSite> _notifSite;
        /// <summary>
        /// <para xml:lang="de">Informationen zum Benachrichtigungsort</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NotifSite")]
        [System.ComponentModel.Description("Informationen zum Benachrichtigungsort")]
        public System.Collections.Generic.List<TgNotifSite> NotifSite
        {
            get
            {
                return _notifSite;
            }
            private set
            {
                _notifSite = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean NotifSiteSpecified
        {
            get
            {
                return NotifSite.Count != 0;
            }
        }

        /// <summary>
        /// This text list belongs to the invoice itself. TgOwn carries its own separate AddText
        /// list, so text added here is written directly under the invoice element, not inside OWN.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgAddText> _addText;
        /// <summary>
        /// <para xml:lang="de">Zusätzliche Textinformation können hier abgelegt werden.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddText")]
        [System.ComponentModel.Description("Zusaetzlicher Text; Zusätzliche Textinformation können hier abgelegt werden.")]
        public System.Collections.Generic.List<TgAddText> AddText
        {
            get
            {
                return _addText;
            }
            private set
            {
                _addText = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean AddTextSpecified
        {
            get
            {
                return AddText.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Leistungsverzeichnis</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BoQ")]
        [System.ComponentModel.Description("Leistungsverzeichnis")]
        public TgBoQ BoQ { get; set; }

        /// <summary>
        /// <para xml:lang="de">Rechnungskopf</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceHeader")]
        [System.ComponentModel.Description("Rechnungskopf")]
        public TgInvoiceHeader InvoiceHeader { get; set; }

        /// <summary>
        /// <para xml:lang="de">Rechnungsersteller</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceCreator")]
        [System.ComponentModel.Description("Rechnungsersteller")]
        public TgInvoiceCreator InvoiceCreator { get; set; }

        /// <summary>
        /// <para xml:lang="de">Rechnungsempfänger</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceRecipient")]
        [System.ComponentModel.Description("Rechnungsempfänger")]
        public TgInvoiceRecipient InvoiceRecipient { get; set; }

        /// <summary>
        /// Check notes are repeatable: each entry becomes its own CheckNote element, in the order
        /// it was added.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCheckNote> _checkNote;
        /// <summary>
        /// <para xml:lang="de">Prüfvermerk</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CheckNote")]
        [System.ComponentModel.Description("Prüfvermerk")]
        public System.Collections.Generic.List<TgCheckNote> CheckNote
        {
            get
            {
                return _checkNote;
            }
            private set
            {
                _checkNote = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean CheckNoteSpecified
        {
            get
            {
                return CheckNote.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Art der Sperrung (Haushaltsstelle)</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BudgetDept")]
        [System.ComponentModel.Description("Haushaltsstelle")]
        public string BudgetDept { get; set; }

        /// <summary>
        /// <para xml:lang="de">Nummer des Buchungsbelegs</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BookingNo")]
        [System.ComponentModel.Description("Buchungsnummer")]
        public string BookingNo { get; set; }

        /// <summary>
        /// <para xml:lang="de">Information, zu einem beiliegenden Messprotokoll</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("QuantityDeterminationRemark")]
        [System.ComponentModel.Description("Hinweis zu beiliegender Mengenermittlung als freier Text")]
        public string QuantityDeterminationRemark { get; set; }

        /// <summary>
        /// Each TgInvoiceShare carries its own optional Total and Percent, so a share can be given
        /// as an amount, a percentage, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgInvoiceShare> _invoiceShare;
        /// <summary>
        /// <para xml:lang="de">Rechnungsanteil</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceShare")]
        [System.ComponentModel.Description("Rechnungsanteil")]
        public System.Collections.Generic.List<TgInvoiceShare> InvoiceShare
        {
            get
            {
                return _invoiceShare;
            }
            private set
            {
                _invoiceShare = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean InvoiceShareSpecified
        {
            get
            {
                return InvoiceShare.Count != 0;
            }
        }

        /// <summary>
        /// The element name is Terms, but each item is a TgCashDiscount. Every Terms element in the
        /// XML is therefore read into, and written from, a TgCashDiscount object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCashDiscount> _terms;
        /// <summary>
        /// <para xml:lang="de">Zahlungsbedingung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Terms")]
        [System.ComponentModel.Description("Zahlungsbedingung")]
        public System.Collections.Generic.List<TgCashDiscount> Terms
        {
            get
            {
                return _terms;
            }
            private set
            {
                _terms = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean TermsSpecified
        {
            get
            {
                return Terms.Count != 0;
            }
        }

        /// <summary>
        /// Payments already made, each a TgPaymentMade whose net total, VAT, date and invoice
        /// number are always written. The list is empty by default, so no PaymentMade element
        /// appears until one is added.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgPaymentMade> _paymentMade;
        /// <summary>
        /// <para xml:lang="de">Informationen zur bereits geleisteten Zahlung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PaymentMade")]
        [System.ComponentModel.Description("geleistete Zahlung")]
        public System.Collections.Generic.List<TgPaymentMade> PaymentMade
        {
            get
            {
                return _paymentMade;
            }
            private set
            {
                _paymentMade = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean PaymentMadeSpecified
        {
            get
            {
                return PaymentMade.Count != 0;
            }
        }

        /// <summary>
        /// Invoices already issued. Each TgInvoiceMadeOut item always writes its TotalVAT, Total,
        /// InvoiceDate, InvoiceType and InvoiceNo, even when they still hold default values.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgInvoiceMadeOut> _invoiceMadeOut;
        /// <summary>
        /// <para xml:lang="de">Informationen zur gestellten Rechnung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceMadeOut")]
        [System.ComponentModel.Description("gestellte Rechnung")]
        public System.Collections.Generic.List<TgInvoiceMadeOut> InvoiceMadeOut
        {
            get
            {
                return _invoiceMadeOut;
            }
            private set
            {
                _invoiceMadeOut = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean InvoiceMadeOutSpecified
        {
            get
            {
                return InvoiceMadeOut.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Rechnungssumme Brutto</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TotalGross")]
        [System.ComponentModel.Description("Rechnungssumme Brutto")]
        public decimal TotalGrossValue { get; set; }
        /// <summary>
        /// Decides whether a TotalGross element is written. XmlSerializer also sets it to true when
        /// it reads a TotalGross element, so after deserialization it tells whether the document
        /// had one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalGrossValueSpecified { get; set; }
        /// <summary>
        /// Nullable facade over TotalGrossValue and its flag, and ignored by the serializer. Use it
        /// rather than TotalGrossValue, because writing TotalGrossValue alone leaves the flag false
        /// and the amount is then left out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? TotalGross
        {
            get
            {
                // The flag, not the stored number, decides the result: TotalGrossValue = 99.90
                // with the flag false still reads as null.
                if (TotalGrossValueSpecified)
                {
                    return TotalGrossValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // A null stores 0m, so the serialized member always holds a real decimal even when
                // the total is absent.
                TotalGrossValue = value ?? default(decimal);
                // Assigning 1190.00m stores 1190.00 and sets the flag to true, so the element is
                // written. Assigning null stores 0 and clears the flag, so the element is dropped.
                // An explicit 0m keeps the flag true and writes a zero.
                TotalGrossValueSpecified = value != null;
            }
        }

        /// <summary>
        /// Creates all nine lists up front. The single-valued references stay null until assigned,
        /// including Dp, even though it carries Required.
        /// </summary>
        public TgInvoice()
        {
            this._requester = new System.Collections.Generic.List<TgRequester>();
            this._cnstSite = new System.Collections.Generic.List<TgCnstSite>();
            this._notifSite = new System.Collections.Generic.List<TgNotifSite>();
            this._addText = new System.Collections.Generic.List<TgAddText>();
            this._checkNote = new System.Collections.Generic.List<TgCheckNote>();
            this._invoiceShare = new System.Collections.Generic.List<TgInvoiceShare>();
            this._terms = new System.Collections.Generic.List<TgCashDiscount>();
            this._paymentMade = new System.Collections.Generic.List<TgPaymentMade>();
            // Any list left out of this constructor would stay null, and its Specified getter
            // would throw during serialization.
            this._invoiceMadeOut = new System.Collections.Generic.List<TgInvoiceMadeOut>();
        }
    }
}
