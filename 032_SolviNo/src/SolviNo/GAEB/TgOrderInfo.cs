/*
 * Holds the order-characteristics block of a GAEB order for XmlSerializer: inquiry and call-order
 * kinds, document numbers, dates, delivery and price-binding terms, currency, VAT, cash discounts,
 * catalogues and weight. Each optional value-type element is split into an ignored nullable
 * property for code, a serialized Value property and a ValueSpecified flag. The nullable getter
 * and setter keep that pair in step, the serializer writes an element only while its flag is true,
 * and it sets the flag when it reads one. Repeating elements are lists created in the constructor,
 * each with a read-only flag that is true only when the list has items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    /// <summary>
    /// <para>Bestellcharakteristik, enthaelt Informationen zur Bestellung unter anderem auch Katalogdaten und Zahlungsmodalitaeten</para>
    /// <para>Complex Type: tgOrderInfo</para>
    /// 
    /// </summary> 
    [Serializable, XmlType(TypeName = "tgOrderInfo")]
    public class TgOrderInfo
    {
        /// <summary>
        /// These private backing fields are not mapped by XmlSerializer, which maps only public
        /// members, so they are reached through the list properties below.
        /// </summary>
        [XmlIgnore]
        private List<TgBoQBkdn> _customerBoQBkdn;
        [XmlIgnore]
        private List<TgBoQBkdn> _supplierBoQBkdn;
        [XmlIgnore]
        private List<TgPriceModification> _priceModification;
        [XmlIgnore]
        private List<TgCashDiscount> _cashDiscount;
        [XmlIgnore]
        private List<TgQuotation> _quotation;
        [XmlIgnore]
        private List<TgCtlg> _ctlg;
        [XmlIgnore]
        private List<TgCtlgAssign> _ctlgAssign;

        /// <summary>
        /// Every list is created up front, so the properties never return null, the Specified
        /// getters can read Count safely, and deserialization can add items to the existing lists.
        /// </summary>
        public TgOrderInfo()
        {
            this._customerBoQBkdn = new List<TgBoQBkdn>();
            this._supplierBoQBkdn = new List<TgBoQBkdn>();
            this._priceModification = new List<TgPriceModification>();
            this._cashDiscount = new List<TgCashDiscount>();
            this._quotation = new List<TgQuotation>();
            this._ctlg = new List<TgCtlg>();
            this._ctlgAssign = new List<TgCtlgAssign>();
        }

        /// <summary>
        /// <para>AnfrArt, P = Projektanfrage, S = Sofortbedarf, A = Ausstellung</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<TgOrderInfoInquiry> Inquiry
        {
            get
            {
                // The flag, not the stored enum, decides the result: with InquiryValueSpecified
                // false this returns null even though InquiryValue still holds a value.
                if (InquiryValueSpecified)
                {
                    return InquiryValue;
                }
                else
                {
                    System.Nullable<TgOrderInfoInquiry> InquiryValueRet = new System.Nullable<TgOrderInfoInquiry>();
                    return InquiryValueRet;
                }
            }
            set
            {
                // Null stores default(TgOrderInfoInquiry), the enum's zero value, and clears the
                // flag, so no Inquiry element is written; any enum value sets the flag.
                InquiryValue = value.GetValueOrDefault();
                InquiryValueSpecified = value.HasValue;
            }
        }
        [XmlElement("Inquiry"), System.ComponentModel.DescriptionAttribute("AnfrArt, P = Projektanfrage, S = Sofortbedarf, A = Ausstellung")]
        public TgOrderInfoInquiry InquiryValue { get; set; }
        /// <summary>
        /// Settable so the serializer can turn it on when an Inquiry element is read; code that
        /// assigns InquiryValue directly must also set this, or the value stays hidden.
        /// </summary>
        [XmlIgnore]
        public bool InquiryValueSpecified { get; set; }
        /// <summary>
        /// <para>Abrufauftrag, V =valid; zulässig (nur D93 oder D97), CO =call order; Abrufauftrag, COfromCO =call order for supply from a call order; Abrufauftrag zur Lieferung aus einem Abrufauftrag, COfromOffer =call order for supply from an offer; Abrufauftrag zur Lieferung aus einem Angebeot CreateCOfromOffer=create a call order from an offer; Erstellen eines Abrufauftrages aus einer Angebot</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<TgOrderInfoCallOrder> CallOrder
        {
            get
            {
                // Same pattern as Inquiry: an unset CallOrderValueSpecified makes this null and
                // keeps the CallOrder element out of the output.
                if (CallOrderValueSpecified)
                {
                    return CallOrderValue;
                }
                else
                {
                    System.Nullable<TgOrderInfoCallOrder> CallOrderValueRet = new System.Nullable<TgOrderInfoCallOrder>();
                    return CallOrderValueRet;
                }
            }
            // Null leaves CallOrderValue at the enum's zero value with the flag off, so that zero
            // value is not written as a call order kind.
            set
            {
                CallOrderValue = value.GetValueOrDefault();
                CallOrderValueSpecified = value.HasValue;
            }
        }
        [XmlElement("CallOrder"), System.ComponentModel.DescriptionAttribute("Abrufauftrag, V =valid; zulässig (nur D93 oder D97), CO =call order; Abrufauftrag, COfromCO =call order for supply from a call order; Abrufauftrag zur Lieferung aus einem Abrufauftrag, COfromOffer =call order for supply from an offer; Abrufauftrag zur Lieferung aus einem Angebeot CreateCOfromOffer=create a call order from an offer; Erstellen eines Abrufauftrages aus einer Angebot")]
        public TgOrderInfoCallOrder CallOrderValue { get; set; }
        [XmlIgnore]
        public bool CallOrderValueSpecified { get; set; }
        /// <summary>
        /// <para>Nachbestellung zu Auftragsnummer</para>
        /// 
        /// </summary> 
        [MaxLength(15), XmlElement("RepOrder"), System.ComponentModel.DescriptionAttribute("Nachbestellung zu Auftragsnummer")]
        public string RepOrder { get; set; }
        /// <summary>
        /// <para>AnfrNrKunde, Anfragenummer (Name aus D93)</para>
        /// 
        /// </summary> 
        [MaxLength(15), XmlElement("InquiryNo"), System.ComponentModel.DescriptionAttribute("AnfrNrKunde, Anfragenummer (Name aus D93)")]
        public string InquiryNo { get; set; }
        /// <summary>
        /// <para>AngebNrLief, Angebotsnummer (Name aus D94)</para>
        /// 
        /// </summary> 
        [MaxLength(15), XmlElement("OfferNo"), System.ComponentModel.DescriptionAttribute("AngebNrLief, Angebotsnummer (Name aus D94)")]
        public string OfferNo { get; set; }
        /// <summary>
        /// <para>BestNr, Bestellnummer (Name aus D96)</para>
        /// 
        /// </summary> 
        [MaxLength(15), XmlElement("PartNo"), System.ComponentModel.DescriptionAttribute("BestNr, Bestellnummer (Name aus D96)")]
        public string PartNo { get; set; }
        /// <summary>
        /// <para>ABNr, Auftragsbestätigungsnummer (Name aus D97)</para>
        /// 
        /// </summary> 
        [MaxLength(15), XmlElement("OrderConfNo"), System.ComponentModel.DescriptionAttribute("ABNr, Auftragsbestätigungsnummer (Name aus D97)")]
        public string OrderConfNo { get; set; }
        /// <summary>
        /// <para>ErDatum, Submissionstermin (Eröffnungsdatum)</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<System.DateTime> TenderDate
        {
            get
            {
                // Returns null unless the flag is set, so TenderDate reads as absent both when it
                // was never assigned and after it was set to null.
                if (TenderDateValueSpecified)
                {
                    return TenderDateValue;
                }
                else
                {
                    System.Nullable<System.DateTime> TenderDateValueRet = new System.Nullable<System.DateTime>();
                    return TenderDateValueRet;
                }
            }
            set
            {
                // Assigning a date stores it and sets the flag; assigning null resets
                // TenderDateValue to default(DateTime) and clears the flag, so the element is
                // dropped from the next write.
                TenderDateValue = value.GetValueOrDefault();
                TenderDateValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// DataType date makes XmlSerializer write and read only the calendar date, so any time of
        /// day on TenderDateValue is lost.
        /// </summary>
        [XmlElement("TenderDate", DataType = "date"), System.ComponentModel.DescriptionAttribute("ErDatum, Submissionstermin (Eröffnungsdatum)")]
        public System.DateTime TenderDateValue { get; set; }
        /// <summary>
        /// The serializer sets this to true when a TenderDate element is present in the input.
        /// </summary>
        [XmlIgnore]
        public bool TenderDateValueSpecified { get; set; }
        /// <summary>
        /// <para>LieferArt, Bei Bedarf "FIX". Für DA 98 und 99 auch Lieferung, Abholung und Strecke.</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<TgOrderInfoDeliveryType> DeliveryType
        {
            get
            {
                // DeliveryTypeValue counts only while its flag is set; otherwise the property
                // reports no delivery type.
                if (DeliveryTypeValueSpecified)
                {
                    return DeliveryTypeValue;
                }
                else
                {
                    System.Nullable<TgOrderInfoDeliveryType> DeliveryTypeValueRet = new System.Nullable<TgOrderInfoDeliveryType>();
                    return DeliveryTypeValueRet;
                }
            }
            set
            {
                // Clearing with null sets the enum back to its zero value, which is not written
                // because the flag turns false at the same time.
                DeliveryTypeValue = value.GetValueOrDefault();
                DeliveryTypeValueSpecified = value.HasValue;
            }
        }
        [XmlElement("DeliveryType"), System.ComponentModel.DescriptionAttribute("LieferArt, Bei Bedarf \"FIX\". Für DA 98 und 99 auch Lieferung, Abholung und Strecke.")]
        public TgOrderInfoDeliveryType DeliveryTypeValue { get; set; }
        [XmlIgnore]
        public bool DeliveryTypeValueSpecified { get; set; }
        /// <summary>
        /// <para>Lieferwoche</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<byte> DeliveryWeek
        {
            get
            {
                if (DeliveryWeekValueSpecified)
                {
                    return DeliveryWeekValue;
                }
                else
                {
                    System.Nullable<byte> DeliveryWeekValueRet = new System.Nullable<byte>();
                    return DeliveryWeekValueRet;
                }
            }
            set
            {
                // The byte type limits the week to 0 through 255; for example, DeliveryWeek = 52
                // stores 52 and sets the flag, giving one DeliveryWeek element with the text 52.
                DeliveryWeekValue = value.GetValueOrDefault();
                DeliveryWeekValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// The serialized byte is written as a plain integer, and only while
        /// DeliveryWeekValueSpecified is true.
        /// </summary>
        [XmlElement("DeliveryWeek"), System.ComponentModel.DescriptionAttribute("Lieferwoche")]
        public byte DeliveryWeekValue { get; set; }
        [XmlIgnore]
        public bool DeliveryWeekValueSpecified { get; set; }
        /// <summary>
        /// <para>Lieferdatum</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<System.DateTime> DeliveryDate
        {
            get
            {
                if (DeliveryDateValueSpecified)
                {
                    return DeliveryDateValue;
                }
                else
                {
                    System.Nullable<System.DateTime> DeliveryDateValueRet = new System.Nullable<System.DateTime>();
                    return DeliveryDateValueRet;
                }
            }
            set
            {
                // Null resets the stored date to default(DateTime) and clears the flag, so
                // DeliveryDate is omitted rather than written as that default.
                DeliveryDateValue = value.GetValueOrDefault();
                DeliveryDateValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// Written as an xs:date, so only the date part of DeliveryDateValue reaches the XML.
        /// </summary>
        [XmlElement("DeliveryDate", DataType = "date"), System.ComponentModel.DescriptionAttribute("Lieferdatum")]
        public System.DateTime DeliveryDateValue { get; set; }
        [XmlIgnore]
        public bool DeliveryDateValueSpecified { get; set; }
        /// <summary>
        /// <para>Lieferzeit</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<System.DateTime> DeliveryTime
        {
            get
            {
                if (DeliveryTimeValueSpecified)
                {
                    return DeliveryTimeValue;
                }
                else
                {
                    System.Nullable<System.DateTime> DeliveryTimeValueRet = new System.Nullable<System.DateTime>();
                    return DeliveryTimeValueRet;
                }
            }
            set
            {
                DeliveryTimeValue = value.GetValueOrDefault();
                DeliveryTimeValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// DataType time writes only the time of day of DeliveryTimeValue; its date part is not
        /// written, so only the time part of this DateTime carries meaning.
        /// </summary>
        [XmlElement("DeliveryTime", DataType = "time"), System.ComponentModel.DescriptionAttribute("Lieferzeit")]
        public System.DateTime DeliveryTimeValue { get; set; }
        [XmlIgnore]
        public bool DeliveryTimeValueSpecified { get; set; }
        /// <summary>
        /// <para>Preisbindungsdatum in Angebot</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<System.DateTime> FixedPriceDate
        {
            get
            {
                if (FixedPriceDateValueSpecified)
                {
                    return FixedPriceDateValue;
                }
                else
                {
                    System.Nullable<System.DateTime> FixedPriceDateValueRet = new System.Nullable<System.DateTime>();
                    return FixedPriceDateValueRet;
                }
            }
            set
            {
                // FixedPriceDate uses the same pair: null clears the value and the flag, and a
                // date sets both.
                FixedPriceDateValue = value.GetValueOrDefault();
                FixedPriceDateValueSpecified = value.HasValue;
            }
        }
        [XmlElement("FixedPriceDate", DataType = "date"), System.ComponentModel.DescriptionAttribute("Preisbindungsdatum in Angebot")]
        public System.DateTime FixedPriceDateValue { get; set; }
        [XmlIgnore]
        public bool FixedPriceDateValueSpecified { get; set; }
        /// <summary>
        /// <para>VersArt, Lieferung / Abholung / Strecke</para>
        /// 
        /// </summary> 
        [MaxLength(30), XmlElement("ModeOfShipment"), System.ComponentModel.DescriptionAttribute("VersArt, Lieferung / Abholung / Strecke")]
        public string ModeOfShipment { get; set; }
        /// <summary>
        /// <para>Waehrung</para>
        /// 
        /// </summary> 
        [XmlElement("Cur"), System.ComponentModel.DescriptionAttribute("Waehrung")]
        public TgIsoCur Cur { get; set; }
        /// <summary>
        /// <para>Bezeichnung der Waehrung</para>
        /// 
        /// </summary> 
        [MaxLength(50), XmlElement("CurLbl"), System.ComponentModel.DescriptionAttribute("Bezeichnung der Waehrung")]
        public string CurLbl { get; set; }
        /// <summary>
        /// <para>Zusätzlicher Text zum Vorgang</para>
        /// 
        /// </summary> 
        [XmlElement("AddText"), System.ComponentModel.DescriptionAttribute("Zusätzlicher Text zum Vorgang")]
        public TgAddText AddText { get; set; }
        /// <summary>
        /// <para>Rückgabe für Preisanfrage (D93), Preisbindung für Angebot (D94)</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<System.DateTime> OfferFixedPriceDate
        {
            get
            {
                // OfferFixedPriceDate and OfferFixedPriceWeek are independent pairs; nothing here
                // keeps only one of them set, so both elements are written when both flags are
                // true.
                if (OfferFixedPriceDateValueSpecified)
                {
                    return OfferFixedPriceDateValue;
                }
                else
                {
                    System.Nullable<System.DateTime> OfferFixedPriceDateValueRet = new System.Nullable<System.DateTime>();
                    return OfferFixedPriceDateValueRet;
                }
            }
            set
            {
                OfferFixedPriceDateValue = value.GetValueOrDefault();
                OfferFixedPriceDateValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// Stored as an xs:date, so only the date part is written.
        /// </summary>
        [XmlElement("OfferFixedPriceDate", DataType = "date"), System.ComponentModel.DescriptionAttribute("Rückgabe für Preisanfrage (D93), Preisbindung für Angebot (D94)")]
        public System.DateTime OfferFixedPriceDateValue { get; set; }
        [XmlIgnore]
        public bool OfferFixedPriceDateValueSpecified { get; set; }
        /// <summary>
        /// <para>Rückgabe für Preisanfrage (D93), Preisbindung für Angebot (D94)</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<byte> OfferFixedPriceWeek
        {
            get
            {
                if (OfferFixedPriceWeekValueSpecified)
                {
                    return OfferFixedPriceWeekValue;
                }
                else
                {
                    System.Nullable<byte> OfferFixedPriceWeekValueRet = new System.Nullable<byte>();
                    return OfferFixedPriceWeekValueRet;
                }
            }
            set
            {
                // OfferFixedPriceWeek = 12 stores 12 with the flag on; OfferFixedPriceWeek = null
                // stores 0 with the flag off, so no element appears.
                OfferFixedPriceWeekValue = value.GetValueOrDefault();
                OfferFixedPriceWeekValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// A number above 255 in the input XML does not fit this byte, and reading it fails.
        /// </summary>
        [XmlElement("OfferFixedPriceWeek"), System.ComponentModel.DescriptionAttribute("Rückgabe für Preisanfrage (D93), Preisbindung für Angebot (D94)")]
        public byte OfferFixedPriceWeekValue { get; set; }
        [XmlIgnore]
        public bool OfferFixedPriceWeekValueSpecified { get; set; }
        /// <summary>
        /// <para>OZ Defintion für die OZ Referenz in OrderItem</para>
        /// 
        /// </summary> 
        [XmlElement("CustomerBoQBkdn"), System.ComponentModel.DescriptionAttribute("OZ Defintion für die OZ Referenz in OrderItem")]
        public List<TgBoQBkdn> CustomerBoQBkdn
        {
            // Returns the same list instance every time; because the setter is private, callers
            // add or remove breakdown entries on it directly.
            get
            {
                return this._customerBoQBkdn;
            }
            // Outside code cannot replace the list, so XmlSerializer fills the existing instance
            // through the getter.
            private set
            {
                this._customerBoQBkdn = value;
            }
        }

        /// <summary>
        /// Computed from the list: true from the first CustomerBoQBkdn entry on, false when the
        /// list is empty.
        /// </summary>
        [XmlIgnore]
        public bool CustomerBoQBkdnSpecified { get { return CustomerBoQBkdn.Count != 0; } }

        /// <summary>
        /// <para>OZ Defintion für die OZ Referenz in OrderItem</para>
        /// 
        /// </summary> 
        [XmlElement("SupplierBoQBkdn"), System.ComponentModel.DescriptionAttribute("OZ Defintion für die OZ Referenz in OrderItem")]
        public List<TgBoQBkdn> SupplierBoQBkdn
        {
            get
            {
                return this._supplierBoQBkdn;
            }
            private set
            {
                this._supplierBoQBkdn = value;
            }
        }

        /// <summary>
        /// An empty SupplierBoQBkdn list gives false here, and no SupplierBoQBkdn element is
        /// produced.
        /// </summary>
        [XmlIgnore]
        public bool SupplierBoQBkdnSpecified { get { return SupplierBoQBkdn.Count != 0; } }

        /// <summary>
        /// <para>Nachlässe / Zuschläge auf die gesamte Bestellung</para>
        /// 
        /// </summary> 
        [XmlElement("PriceModification"), System.ComponentModel.DescriptionAttribute("Nachlässe / Zuschläge auf die gesamte Bestellung")]
        public List<TgPriceModification> PriceModification
        {
            get
            {
                return this._priceModification;
            }
            private set
            {
                this._priceModification = value;
            }
        }

        /// <summary>
        /// With two price modifications, Count is 2 and this returns true; after Clear() it turns
        /// false without any other step.
        /// </summary>
        [XmlIgnore]
        public bool PriceModificationSpecified { get { return PriceModification.Count != 0; } }

        /// <summary>
        /// <para>MwSt in %</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<decimal> Vat
        {
            get
            {
                // Returns VatValue only while VatValueSpecified is true, so a stored 0 with the
                // flag off reads as null, not as a zero rate.
                if (VatValueSpecified)
                {
                    return VatValue;
                }
                else
                {
                    System.Nullable<decimal> VatValueRet = new System.Nullable<decimal>();
                    return VatValueRet;
                }
            }
            set
            {
                // Vat = 19m stores 19 and sets the flag, producing a VAT element with the text 19;
                // Vat = null stores 0 and drops the element.
                VatValue = value.GetValueOrDefault();
                VatValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// XmlSerializer writes the decimal in the invariant culture, so the VAT text uses a dot as
        /// decimal separator whatever the thread culture is.
        /// </summary>
        [XmlElement("VAT"), System.ComponentModel.DescriptionAttribute("MwSt in %")]
        public decimal VatValue { get; set; }
        [XmlIgnore]
        public bool VatValueSpecified { get; set; }
        /// <summary>
        /// <para>Skonto</para>
        /// 
        /// </summary> 
        [XmlElement("CashDiscount"), System.ComponentModel.DescriptionAttribute("Skonto")]
        public List<TgCashDiscount> CashDiscount
        {
            get
            {
                return this._cashDiscount;
            }
            // Like the other lists, CashDiscount can be changed only through its contents, not
            // replaced.
            private set
            {
                this._cashDiscount = value;
            }
        }

        /// <summary>
        /// One CashDiscount element is written per list entry, each a TgCashDiscount with its own
        /// days, date and percentage; none is written while the list is empty.
        /// </summary>
        [XmlIgnore]
        public bool CashDiscountSpecified { get { return CashDiscount.Count != 0; } }

        /// <summary>
        /// <para>DELNotierung</para>
        /// 
        /// </summary> 
        [XmlElement("Quotation"), System.ComponentModel.DescriptionAttribute("DEL Notierung")]
        public List<TgQuotation> Quotation
        {
            get
            {
                return this._quotation;
            }
            private set
            {
                this._quotation = value;
            }
        }

        /// <summary>
        /// Same Count test as the other list flags, applied to the Quotation entries.
        /// </summary>
        [XmlIgnore]
        public bool QuotationSpecified { get { return Quotation.Count != 0; } }

        /// <summary>
        /// <para>Sonderzahlungsziel als Beschreibung.</para>
        /// 
        /// </summary> 
        [XmlElement("SpecialPayTime"), System.ComponentModel.DescriptionAttribute("Sonderzahlungsziel als Beschreibung.")]
        public string SpecialPayTime { get; set; }
        /// <summary>
        /// <para>Katalog</para>
        /// 
        /// </summary> 
        [XmlElement("Ctlg"), System.ComponentModel.DescriptionAttribute("Katalog")]
        public List<TgCtlg> Ctlg
        {
            get
            {
                return this._ctlg;
            }
            private set
            {
                this._ctlg = value;
            }
        }

        /// <summary>
        /// Ctlg entries are written only while this returns true, that is, when the list holds at
        /// least one catalogue.
        /// </summary>
        [XmlIgnore]
        public bool CtlgSpecified { get { return Ctlg.Count != 0; } }

        /// <summary>
        /// <para>Projekt-, Kommissionsnummer des HW. Kann in RefItems je Artikelüberschrieben werden.</para>
        /// 
        /// </summary> 
        [XmlElement("CustomerReferenceNo"), System.ComponentModel.DescriptionAttribute("Projekt-, Kommissionsnummer des HW. Kann in RefItems je Artikelüberschrieben werden.")]
        public string CustomerReferenceNo { get; set; }
        /// <summary>
        /// <para>Vorgangsnummer des Lieferanten.</para>
        /// 
        /// </summary> 
        [XmlElement("SupplierReferenceNo"), System.ComponentModel.DescriptionAttribute("Vorgangsnummer des Lieferanten.")]
        public string SupplierReferenceNo { get; set; }
        /// <summary>
        /// <para>Lieferscheinnummer des Lieferanten</para>
        /// 
        /// </summary> 
        [XmlElement("DeliveryNo"), System.ComponentModel.DescriptionAttribute("Lieferscheinnummer des Lieferanten")]
        public string DeliveryNo { get; set; }
        /// <summary>
        /// <para>Lieferscheindatum des Lieferanten</para>
        /// 
        /// </summary> 
        [XmlElement("DeliveryNoteVoucherDate"), System.ComponentModel.DescriptionAttribute("Lieferscheindatum des Lieferanten")]
        public string DeliveryNoteVoucherDate { get; set; }
        /// <summary>
        /// <para>Gesamtgewicht in UW</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<decimal> TotalWeight
        {
            get
            {
                // The flag decides the result, so TotalWeight reads null until a weight is
                // assigned through this property or the flag is set.
                if (TotalWeightValueSpecified)
                {
                    return TotalWeightValue;
                }
                else
                {
                    System.Nullable<decimal> TotalWeightValueRet = new System.Nullable<decimal>();
                    return TotalWeightValueRet;
                }
            }
            set
            {
                // Null stores 0 and clears the flag; a weight such as 12.5m stores 12.5 and sets
                // it. The unit is kept separately in Uw and is not checked against the weight.
                TotalWeightValue = value.GetValueOrDefault();
                TotalWeightValueSpecified = value.HasValue;
            }
        }
        [XmlElement("TotalWeight"), System.ComponentModel.DescriptionAttribute("Gesamtgewicht in UW")]
        public decimal TotalWeightValue { get; set; }
        [XmlIgnore]
        public bool TotalWeightValueSpecified { get; set; }
        /// <summary>
        /// <para>Gewichtseinheit</para>
        /// 
        /// </summary> 
        [XmlElement("UW"), System.ComponentModel.DescriptionAttribute("Gewichtseinheit")]
        public string Uw { get; set; }
        /// <summary>
        /// <para>Tatsächliches Lieferdatum</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<System.DateTime> ProvisionDate
        {
            get
            {
                if (ProvisionDateValueSpecified)
                {
                    return ProvisionDateValue;
                }
                else
                {
                    System.Nullable<System.DateTime> ProvisionDateValueRet = new System.Nullable<System.DateTime>();
                    return ProvisionDateValueRet;
                }
            }
            set
            {
                // Null resets ProvisionDateValue to default(DateTime) and clears the flag, so no
                // ProvisionDate element is written.
                ProvisionDateValue = value.GetValueOrDefault();
                ProvisionDateValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// Stored as an xs:date, so a time of day on ProvisionDateValue is lost when written.
        /// </summary>
        [XmlElement("ProvisionDate", DataType = "date"), System.ComponentModel.DescriptionAttribute("Tatsächliches Lieferdatum")]
        public System.DateTime ProvisionDateValue { get; set; }
        [XmlIgnore]
        public bool ProvisionDateValueSpecified { get; set; }
        /// <summary>
        /// Each CtlgAssign element maps to one list entry; the list is never null because the
        /// constructor creates it.
        /// </summary>
        [XmlElement("CtlgAssign")]
        public List<TgCtlgAssign> CtlgAssign
        {
            // Returns the live list, so entries that callers add are serialized on the next write.
            get
            {
                return this._ctlgAssign;
            }
            private set
            {
                this._ctlgAssign = value;
            }
        }

        /// <summary>
        /// True only while CtlgAssign holds at least one entry.
        /// </summary>
        [XmlIgnore]
        public bool CtlgAssignSpecified { get { return CtlgAssign.Count != 0; } }
    }
}
