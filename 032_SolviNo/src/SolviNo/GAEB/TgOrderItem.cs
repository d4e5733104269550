/*
 * Defines the data model that XmlSerializer reads and writes for one GAEB order item. TgOrderItem
 * is the position itself, and TgRefItems, TgRefItemsCustomer, TgRefItemsSupplier, TgUserValue and
 * TgDimension are the nested parts it carries. Each optional value-typed element uses the same
 * trio: an XxxValue property mapped to the element, an XxxValueSpecified flag that controls
 * writing and is raised on reading, and a nullable Xxx wrapper that the serializer ignores and
 * callers use as one value. Repeated elements live in lists built by the constructors, and a
 * get-only XxxSpecified property reports whether a list has items, so empty lists write nothing.
 * No type here computes or cross-checks values; MaxLength and Required act only where data
 * annotations are validated, and the German Description texts carry the business meaning.
 */
namespace solvino.GAEB
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// One offer, request or order position. XmlType gives it the schema type name tgOrderItem.
    /// Element and attribute names come from the XmlElement and XmlAttribute strings, not from the
    /// property names, so renaming a property leaves the XML unchanged, while editing one of those
    /// strings changes what is read and written.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.Description("Angebots-/Anfrage-/Bestellposition. Regeln: 1) Das Attribut ID bezieht sich in der Regel auf die ID in einer vorhandenen, vorherigen Datenaustauschphase (i.d.R. D93). 2) LiefKennZ darf nicht in D93 existieren. 3) Wenn AME nicht existiert, beziehen sich die Elemente PrBrutto, PrNetto und PrBasis auf 1 Einheit des Elementes ArtMenge.")]
    [System.Xml.Serialization.XmlTypeAttribute("tgOrderItem")]
    public class TgOrderItem {
        
        /// <summary>
        /// Backing lists for the repeated child elements. The constructor creates them, and only
        /// this class can replace them through the private setters below.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private List<TgMlText> _bidComm;

        [System.Xml.Serialization.XmlIgnore]
        private List<TgAddress> _address;

        [System.Xml.Serialization.XmlIgnore]
        private List<TgPriceModification> _priceModification;

        [System.Xml.Serialization.XmlIgnore]
        private List<TgUserValue> _userValue;

        [System.Xml.Serialization.XmlIgnore]
        private List<TgMetalResources> _metalResources;

        [System.Xml.Serialization.XmlIgnore]
        private List<TgCtlgAssign> _ctlgAssign;

        /// <summary>
        /// Creates every list up front. The list getters and the Count checks in the XxxSpecified
        /// properties then never meet null on a fresh item, and XmlSerializer, which cannot call
        /// the private setters, has a list to add the elements it reads.
        /// </summary>
        public TgOrderItem() {
            this._bidComm = new List<TgMlText>();
            this._address = new List<TgAddress>();
            this._priceModification = new List<TgPriceModification>();
            this._userValue = new List<TgUserValue>();
            this._metalResources = new List<TgMetalResources>();
            this._ctlgAssign = new List<TgCtlgAssign>();
        }
        
        /// <summary>
        /// Raw value for the ItemChara element. When ItemCharaValueSpecified is false the element
        /// is not written, so the enum default held here means nothing by itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemChara")]
        [System.ComponentModel.Description("PosKennZ, normal = Normalposition, alternate = Alternativposition, provis = Bedarfsposition,")]
        public TgOrderItemItemChara ItemCharaValue { get; set; }
        
        /// <summary>
        /// XmlSerializer pairs this flag with ItemCharaValue by name: it writes the element only
        /// while the flag is true and sets the flag when it reads the element. XmlIgnore keeps the
        /// flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemCharaValueSpecified { get; set; }
        
        /// <summary>
        /// Nullable view of the ItemCharaValue and ItemCharaValueSpecified pair for callers. The
        /// serializer skips it and works on the pair.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgOrderItemItemChara? ItemChara {
            get {
                // Returns the stored value only when it was set or read. Otherwise it returns
                // null, even though ItemCharaValue still holds the enum default.
                if (this.ItemCharaValueSpecified) {
                    return this.ItemCharaValue;
                }
                else {
                    return null;
                }
            }
            set {
                // Assigning null stores the enum default and clears the flag, so the element is
                // dropped on writing. Assigning a value stores it and raises the flag. Every
                // nullable wrapper in this document uses these same two steps.
                this.ItemCharaValue = value.GetValueOrDefault();
                this.ItemCharaValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Same Value, Specified and nullable pattern as ItemChara, for the ItemType element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemType")]
        [System.ComponentModel.Description("PosKennZ, ´jumbo-main´ = Jumbo-Hauptposition (Stücklisten-Hauptpos.) ´jumbo-sub´= Jumbo-Unterposition `artcel-main`= Reguläre Artikel-Hauptposition 'lump'=Pauschalposition zur Angabe einer pauschalen Menge zum angegebenen Preis")]
        public TgOrderItemItemType ItemTypeValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemTypeValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgOrderItemItemType? ItemType {
            get {
                if (this.ItemTypeValueSpecified) {
                    return this.ItemTypeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.ItemTypeValue = value.GetValueOrDefault();
                this.ItemTypeValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Reference-typed members need no Specified flag, because XmlSerializer omits the element
        /// when the string is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RepOrder")]
        [System.ComponentModel.Description("Nachbestellung zu Position, ID der Position")]
        public string RepOrder { get; set; }
        
        /// <summary>
        /// A null value writes no RefItems element. Reading one builds a new TgRefItems whose own
        /// constructor prepares its six lists.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RefItems")]
        [System.ComponentModel.Description("OZs, Ordnungszahlen")]
        public TgRefItems RefItems { get; set; }
        
        /// <summary>
        /// The class Description says LiefKennZ must not occur in the D93 phase. This property
        /// accepts any value in any phase, so keeping that rule is up to the code that fills it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DeliveryChara")]
        [System.ComponentModel.Description("LiefKennZ, 'no supply' = keine Lieferung, 'addition' = Ergänzung, 'change' = Änderung (D94), 'alternate' = Alternative, 'delivered partly, more follows' = Teilgeliefert, Rest folgt, 'delivered partly, more not applicable' = Teilgeliefert, Rest entfällt.")]
        public TgOrderItemDeliveryChara DeliveryCharaValue { get; set; }
        
        /// <summary>
        /// While false, DeliveryCharaValue is neither written nor returned by DeliveryChara.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryCharaValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgOrderItemDeliveryChara? DeliveryChara {
            get {
                if (this.DeliveryCharaValueSpecified) {
                    return this.DeliveryCharaValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DeliveryCharaValue = value.GetValueOrDefault();
                this.DeliveryCharaValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Yes/No value with the usual pattern. An unset Service stays distinct from an explicit
        /// No, because absence is carried by the flag and not by the enum.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Service")]
        [System.ComponentModel.Description("Dienstleistung")]
        public TgYesNo ServiceValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgYesNo? Service {
            get {
                if (this.ServiceValueSpecified) {
                    return this.ServiceValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.ServiceValue = value.GetValueOrDefault();
                this.ServiceValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Held as a long and written as its decimal digits. As with every value-typed element
        /// here, a 0 is written only when EanValueSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EAN")]
        [System.ComponentModel.Description("EAN/GTIN-Nummer der Position. Element Substitution kann XmlSpy nicht")]
        public long EanValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EanValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long? Ean {
            get {
                if (this.EanValueSpecified) {
                    return this.EanValue;
                }
                else {
                    return null;
                }
            }
            set {
                // Ean = 1234567890123 stores that number and raises the flag. Ean = null stores 0
                // and clears it, so no EAN element is written.
                this.EanValue = value.GetValueOrDefault();
                this.EanValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// XmlSerializer does not check MaxLength limits (13 here, 15 on the article numbers
        /// below). A longer string is written as it stands unless a data-annotation validator runs
        /// first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ArtNoID")]
        [System.ComponentModel.Description("Kenn-Nummer (z.B. ILN) zu Artikelnummer, falls abweichend von IdNr des Lieferanten")]
        [System.ComponentModel.DataAnnotations.MaxLength(13)]
        public string ArtNoId { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ArtNo")]
        [System.ComponentModel.Description("Artikelnummer des Lieferanten")]
        [System.ComponentModel.DataAnnotations.MaxLength(15)]
        public string ArtNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("SupplierArtNoID")]
        [System.ComponentModel.Description("LiefArtNrID, ILN-Nummer (z.B. ILN) zu abweichender Artikelnummer des Lieferanten")]
        [System.ComponentModel.DataAnnotations.MaxLength(13)]
        public string SupplierArtNoId { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("SupplierArtNo")]
        [System.ComponentModel.Description("LiefArtNr, Abweichende Artikelnummer des Lieferanten (z.B. Werksnummer)")]
        [System.ComponentModel.DataAnnotations.MaxLength(15)]
        public string SupplierArtNo { get; set; }
        
        /// <summary>
        /// Limited to 15 characters like ArtNo, but it has no Description.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CustomerArtNo")]
        [System.ComponentModel.DataAnnotations.MaxLength(15)]
        public string CustomerArtNo { get; set; }
        
        /// <summary>
        /// The catalog fields have no length limit. A null string writes no element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CatalogArtNo")]
        [System.ComponentModel.Description("Katalog Artikelnummer")]
        public string CatalogArtNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CatalogNo")]
        [System.ComponentModel.Description("Katalog Nummer")]
        public string CatalogNo { get; set; }
        
        /// <summary>
        /// Per its Description, the meaning of the quantity depends on the exchange phase. The flag
        /// lets a 0 be sent on purpose.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Qty")]
        [System.ComponentModel.Description("ArtMenge, Anfrage-, Angebots- oder Bestellmenge (je nach Datenaustauschphase)")]
        public decimal QtyValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtyValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Qty {
            get {
                if (this.QtyValueSpecified) {
                    return this.QtyValue;
                }
                else {
                    return null;
                }
            }
            set {
                // Qty = 0m stores 0 and raises the flag, so <Qty>0</Qty> is written. Qty = null
                // also stores 0 but clears the flag, so the element is left out. After reading,
                // the two cases differ only in QtyValueSpecified.
                this.QtyValue = value.GetValueOrDefault();
                this.QtyValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Quantity unit, at most 4 characters where annotations are validated.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("QU")]
        [System.ComponentModel.Description("Mengeneinheit")]
        [System.ComponentModel.DataAnnotations.MaxLength(4)]
        public string Qu { get; set; }
        
        /// <summary>
        /// Stock-goods Yes/No with the same Value and Specified pairing as Service.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StorageGoods")]
        [System.ComponentModel.Description("Lagerware")]
        public TgYesNo StorageGoodsValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorageGoodsValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgYesNo? StorageGoods {
            get {
                if (this.StorageGoodsValueSpecified) {
                    return this.StorageGoodsValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.StorageGoodsValue = value.GetValueOrDefault();
                this.StorageGoodsValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Nested long and short text of the position. A null value writes no element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        [System.ComponentModel.Description("Langtext, Kurztext")]
        public TgDescription Description { get; set; }
        
        /// <summary>
        /// XmlElement on a list writes each item as its own BidComm element directly under the
        /// item, with no wrapping element. Reading collects every BidComm element into this list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BidComm")]
        [System.ComponentModel.Description("Bieter Kommentar")]
        public List<TgMlText> BidComm {
            get {
                return this._bidComm;
            }
            // Because the setter is private, outside code can add to or clear the list but cannot
            // replace it, and XmlSerializer fills the list the getter returns.
            private set {
                this._bidComm = value;
            }
        }
        
        /// <summary>
        /// Get-only flag that XmlSerializer reads before writing BidComm, so an empty list produces
        /// no elements. It has no setter, so reading XML never changes it directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BidCommSpecified {
            get {
                return this.BidComm.Count != 0;
            }
        }
        
        /// <summary>
        /// Gross or list price. Per the class Description, when AQU is absent this price, NetPrice
        /// and PriceBasis refer to one unit of Qty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OfferPrice")]
        [System.ComponentModel.Description("PrBrutto, Angebotspreis (Brutto-, Listenpreis)")]
        public decimal OfferPriceValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OfferPriceValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? OfferPrice {
            get {
                if (this.OfferPriceValueSpecified) {
                    return this.OfferPriceValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.OfferPriceValue = value.GetValueOrDefault();
                this.OfferPriceValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Net purchase price of the customer, kept separate from OfferPrice. Either can be present
        /// without the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NetPrice")]
        [System.ComponentModel.Description("PrNetto, Nettopreis (Einkaufspreis des Kunden)")]
        public decimal NetPriceValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetPriceValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? NetPrice {
            get {
                if (this.NetPriceValueSpecified) {
                    return this.NetPriceValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.NetPriceValue = value.GetValueOrDefault();
                this.NetPriceValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Number of units a price covers. Example per the Descriptions: OfferPrice 12.50 with
        /// PriceBasis 100 means 12.50 for 100 units. Nothing here divides or multiplies, so users
        /// of these values must apply the basis themselves.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PriceBasis")]
        [System.ComponentModel.Description("PrBasis, Preis bezieht sich auf \"n\" Einheiten (BME)")]
        public decimal PriceBasisValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceBasisValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? PriceBasis {
            get {
                if (this.PriceBasisValueSpecified) {
                    return this.PriceBasisValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.PriceBasisValue = value.GetValueOrDefault();
                this.PriceBasisValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Per the class Description, whether this billing unit is present decides which unit the
        /// prices refer to. It has no length limit.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AQU")]
        [System.ComponentModel.Description("AME, Abrechnungs-Mengeneinheit in Bezug auf PrBasis")]
        public string Aqu { get; set; }
        
        /// <summary>
        /// Delivery addresses for this position alone. They are written as repeated Address
        /// elements and left out when the list is empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [System.ComponentModel.Description("Informationen zur Adresse für abweichenden, positionsbezogenen Lieferort")]
        public List<TgAddress> Address {
            get {
                return this._address;
            }
            private set {
                this._address = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddressSpecified {
            get {
                return this.Address.Count != 0;
            }
        }
        
        /// <summary>
        /// Free string. The delivery, pickup and drop-shipment choices named in the Description are
        /// not limited to a fixed set here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ModeOfShipment")]
        [System.ComponentModel.Description("VersArt, Lieferung/Abholung/Strecke (positionsbezogen)")]
        public string ModeOfShipment { get; set; }
        
        /// <summary>
        /// Kind of date for this position, with the same optional-enum pattern as ItemChara.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("KindOfDate")]
        [System.ComponentModel.Description("TerminArt, Bei Bedarf \"FIX\" (positionsbezogen)")]
        public TgOrderItemKindOfDate KindOfDateValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KindOfDateValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgOrderItemKindOfDate? KindOfDate {
            get {
                if (this.KindOfDateValueSpecified) {
                    return this.KindOfDateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.KindOfDateValue = value.GetValueOrDefault();
                this.KindOfDateValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// DataType date makes XmlSerializer write only the calendar date in xs:date form, so any
        /// time of day in the value is dropped on writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DeliveryDate", DataType="date")]
        public System.DateTime DeliveryDateValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryDateValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? DeliveryDate {
            get {
                if (this.DeliveryDateValueSpecified) {
                    return this.DeliveryDateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DeliveryDateValue = value.GetValueOrDefault();
                this.DeliveryDateValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// DataType time writes only the time of day. The date part of this DateTime is not
        /// written, so it should not be relied on after a round trip.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DeliveryTime", DataType="time")]
        public System.DateTime DeliveryTimeValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryTimeValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? DeliveryTime {
            get {
                if (this.DeliveryTimeValueSpecified) {
                    return this.DeliveryTimeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DeliveryTimeValue = value.GetValueOrDefault();
                this.DeliveryTimeValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// A byte holds only 0 to 255. A larger number in read XML cannot be converted and fails
        /// deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DeliveryWeek")]
        public byte DeliveryWeekValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryWeekValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte? DeliveryWeek {
            get {
                if (this.DeliveryWeekValueSpecified) {
                    return this.DeliveryWeekValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DeliveryWeekValue = value.GetValueOrDefault();
                this.DeliveryWeekValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Price modifications of this position, one PriceModification element per entry. It is
        /// written only when the list is non-empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PriceModification")]
        public List<TgPriceModification> PriceModification {
            get {
                return this._priceModification;
            }
            private set {
                this._priceModification = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceModificationSpecified {
            get {
                return this.PriceModification.Count != 0;
            }
        }
        
        /// <summary>
        /// Price code kept as a free string. Per the Description, the values 1, 2 and 3 decide
        /// which price fields are expected to be filled, but no check ties this code to OfferPrice
        /// or NetPrice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PriceChara")]
        [System.ComponentModel.Description("Preis-Kz. (Dokumentation der Nettopreis-Ermittlung) ´1´ = Listenpreis abzgl. Rabatt 1 oder Rabatt 1 und 2 (Einzelpreis Brutto, Rabatt 1 (oder 1 und 2) und Netto-Positionswert gefüllt) ´2´ = Rabatte können nicht dargestellt werden (Einzelpreis Brutto und Netto-Positionswert gefüllt) ´3´ = Rabatte und Einzelpreis Brutto nicht darstellbar (nur Netto-Positionswert gefüllt)")]
        public string PriceChara { get; set; }
        
        /// <summary>
        /// Per its Description this is a percentage, so 19 percent is stored as 19, not 0.19.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VAT")]
        [System.ComponentModel.Description("MwSt in %")]
        public decimal VatValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VatValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Vat {
            get {
                if (this.VatValueSpecified) {
                    return this.VatValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.VatValue = value.GetValueOrDefault();
                this.VatValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Actual delivery date, written date-only like DeliveryDate. The Description limits it to
        /// invoices, but the class accepts it in any context.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ProvisionDate", DataType="date")]
        [System.ComponentModel.Description("Tatsächliches Lieferdatum Nur Im Kontext der Rechnung möglich")]
        public System.DateTime ProvisionDateValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProvisionDateValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? ProvisionDate {
            get {
                if (this.ProvisionDateValueSpecified) {
                    return this.ProvisionDateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.ProvisionDateValue = value.GetValueOrDefault();
                this.ProvisionDateValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Free name and value pairs, one UserValue element per entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UserValue")]
        public List<TgUserValue> UserValue {
            get {
                return this._userValue;
            }
            private set {
                this._userValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserValueSpecified {
            get {
                return this.UserValue.Count != 0;
            }
        }
        
        /// <summary>
        /// Nested size block. A null value writes no Dimension element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Dimension")]
        public TgDimension Dimension { get; set; }
        
        /// <summary>
        /// Weight amount whose unit is given separately by Uw. The two are independent, so setting
        /// one leaves the other unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Weight")]
        public decimal WeightValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Weight {
            get {
                if (this.WeightValueSpecified) {
                    return this.WeightValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.WeightValue = value.GetValueOrDefault();
                this.WeightValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UW")]
        [System.ComponentModel.Description("Gewichtseinheit, unit weight")]
        public string Uw { get; set; }
        
        /// <summary>
        /// The Description treats an empty value as no reservation. Here an empty value is an unset
        /// flag, so No and absent mean the same but still differ in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TechnClarification")]
        [System.ComponentModel.Description("technical clarification Vorbehaltlich der technischen Klärung: Yes = Ja No =Nein (kein Vorbehalt) Leer = kein Vorbehalt")]
        public TgYesNo TechnClarificationValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TechnClarificationValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgYesNo? TechnClarification {
            get {
                if (this.TechnClarificationValueSpecified) {
                    return this.TechnClarificationValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.TechnClarificationValue = value.GetValueOrDefault();
                this.TechnClarificationValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Per the Description, this number is required in delivery-note and invoice contexts. The
        /// property itself may stay null in any context.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OrderPosNo")]
        [System.ComponentModel.Description("Positionsnummer in der Bestellung Im Kontext des Lieferscheins und der Rechnung Pflicht")]
        public string OrderPosNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CountryOfOrigin")]
        [System.ComponentModel.Description("Ursprungsland")]
        public string CountryOfOrigin { get; set; }
        
        /// <summary>
        /// Per the Description this is required on invoices. Enforcing that falls to whoever builds
        /// the invoice, since the flag may stay false here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Discountable")]
        [System.ComponentModel.Description("Position ist Skontofähig. Mögliche 'Yes' für Skontofähig 'No' für nicht Skontofähig Nur im Kontext der Rechnung möglich und dort Pflicht")]
        public TgYesNo DiscountableValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountableValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgYesNo? Discountable {
            get {
                if (this.DiscountableValueSpecified) {
                    return this.DiscountableValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DiscountableValue = value.GetValueOrDefault();
                this.DiscountableValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Raw-material shares, one MetalResources element per entry. Nothing is written when the
        /// list is empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MetalResources")]
        [System.ComponentModel.Description("Rohstoffanteile")]
        public List<TgMetalResources> MetalResources {
            get {
                return this._metalResources;
            }
            private set {
                this._metalResources = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetalResourcesSpecified {
            get {
                return this.MetalResources.Count != 0;
            }
        }
        
        /// <summary>
        /// Catalog assignments of the item. Their count gates writing through CtlgAssignSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CtlgAssign")]
        public List<TgCtlgAssign> CtlgAssign {
            get {
                return this._ctlgAssign;
            }
            private set {
                this._ctlgAssign = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CtlgAssignSpecified {
            get {
                return this.CtlgAssign.Count != 0;
            }
        }
        
        /// <summary>
        /// Written as the ID attribute of the item element, not as a child element. Required with
        /// AllowEmptyStrings makes a validator reject null but accept an empty string. Per the
        /// class Description, it usually points to the ID from an earlier exchange phase.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ID")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Id { get; set; }
    }
    
    /// <summary>
    /// Position numbers from the customer side and the supplier side, each with sub-numbers and
    /// catalog assignments, held in six independent lists. The code keeps no link between, say, the
    /// first Customer and the first CustomerSubNo.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.Description("OZs, Ordnungszahlen")]
    [System.Xml.Serialization.XmlTypeAttribute("tgRefItems")]
    public class TgRefItems {
        
        [System.Xml.Serialization.XmlIgnore]
        private List<TgRefItemsCustomer> _customer;

        [System.Xml.Serialization.XmlIgnore]
        private List<string> _customerSubNo;

        [System.Xml.Serialization.XmlIgnore]
        private List<TgCtlgAssign> _customerCtlgAssign;

        [System.Xml.Serialization.XmlIgnore]
        private List<TgRefItemsSupplier> _supplier;

        [System.Xml.Serialization.XmlIgnore]
        private List<string> _supplierSubNo;

        [System.Xml.Serialization.XmlIgnore]
        private List<TgCtlgAssign> _supplierCtlgAssign;

        /// <summary>
        /// Builds all six lists so the Specified checks and XmlSerializer, which cannot use the
        /// private setters, always have a list to work on.
        /// </summary>
        public TgRefItems() {
            this._customer = new List<TgRefItemsCustomer>();
            this._customerSubNo = new List<string>();
            this._customerCtlgAssign = new List<TgCtlgAssign>();
            this._supplier = new List<TgRefItemsSupplier>();
            this._supplierSubNo = new List<string>();
            this._supplierCtlgAssign = new List<TgCtlgAssign>();
        }
        
        /// <summary>
        /// Per the Description, these numbers must come back unchanged from D93 to D94 and from D96
        /// to D97, so code that builds a reply should copy them as read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Customer")]
        [System.ComponentModel.Description("Positionsnummer des HW Siehe OZ in GAEB 2000 Siehe CustomerBoQBkdn Die OZ darf nicht geändert werden bie D93-&gt;D94 und D96-&gt;D97. D.h. sie muß genauso wieder zurück kommen.")]
        public List<TgRefItemsCustomer> Customer {
            get {
                return this._customer;
            }
            private set {
                this._customer = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerSpecified {
            get {
                return this.Customer.Count != 0;
            }
        }
        
        /// <summary>
        /// Plain strings, so each entry is written as
        /// &lt;CustomerSubNo&gt;text&lt;/CustomerSubNo&gt; with no wrapper type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CustomerSubNo")]
        [System.ComponentModel.Description("Unterpositionsnummer")]
        public List<string> CustomerSubNo {
            get {
                return this._customerSubNo;
            }
            private set {
                this._customerSubNo = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerSubNoSpecified {
            get {
                return this.CustomerSubNo.Count != 0;
            }
        }
        
        /// <summary>
        /// Catalog assignments on the customer side. They share the TgCtlgAssign type with the
        /// supplier side and with TgOrderItem.CtlgAssign.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CustomerCtlgAssign")]
        public List<TgCtlgAssign> CustomerCtlgAssign {
            get {
                return this._customerCtlgAssign;
            }
            private set {
                this._customerCtlgAssign = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerCtlgAssignSpecified {
            get {
                return this.CustomerCtlgAssign.Count != 0;
            }
        }
        
        /// <summary>
        /// Supplier-side position numbers, the counterpart to Customer, written as repeated
        /// Supplier elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Supplier")]
        [System.ComponentModel.Description("Positionsnummer des GH Siehe SupplierBoQBkdn")]
        public List<TgRefItemsSupplier> Supplier {
            get {
                return this._supplier;
            }
            private set {
                this._supplier = value;
            }
        }
        
        /// <summary>
        /// False for an empty list, so no Supplier element is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupplierSpecified {
            get {
                return this.Supplier.Count != 0;
            }
        }
        
        /// <summary>
        /// Supplier sub-numbers, stored as plain strings like CustomerSubNo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SupplierSubNo")]
        [System.ComponentModel.Description("Unterpositionsnummer")]
        public List<string> SupplierSubNo {
            get {
                return this._supplierSubNo;
            }
            private set {
                this._supplierSubNo = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupplierSubNoSpecified {
            get {
                return this.SupplierSubNo.Count != 0;
            }
        }
        
        /// <summary>
        /// Catalog assignments on the supplier side. They are left out of the XML when the list is
        /// empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SupplierCtlgAssign")]
        public List<TgCtlgAssign> SupplierCtlgAssign {
            get {
                return this._supplierCtlgAssign;
            }
            private set {
                this._supplierCtlgAssign = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupplierCtlgAssignSpecified {
            get {
                return this.SupplierCtlgAssign.Count != 0;
            }
        }
    }
    
    /// <summary>
    /// Wraps one customer position number. XmlText makes Value the text content of the Customer
    /// element, so a Value of 01.02 gives &lt;Customer&gt;01.02&lt;/Customer&gt;.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TgRefItemsCustomer")]
    public class TgRefItemsCustomer {

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances while reading.
        /// </summary>
        public TgRefItemsCustomer() {
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    /// <summary>
    /// Supplier counterpart of TgRefItemsCustomer. Value becomes the text of the Supplier element.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TgRefItemsSupplier")]
    public class TgRefItemsSupplier {

        public TgRefItemsSupplier() {
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    /// <summary>
    /// One free name and value pair attached to an order item. Both parts are written as child
    /// elements.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute("tgUserValue")]
    public class TgUserValue {

        public TgUserValue() {
        }
        
        /// <summary>
        /// Validators reject a null Name but accept an empty one. XmlSerializer writes it without
        /// checking.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; set; }
        
        /// <summary>
        /// Optional. A null Value writes no Value element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public string Value { get; set; }
    }
    
    /// <summary>
    /// Size of a position. The one unit in Um applies to all three measures, and each measure can
    /// be present or absent on its own.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute("tgDimension")]
    public class TgDimension {

        public TgDimension() {
        }
        
        /// <summary>
        /// Required and at most 3 characters where annotations are validated. It is the only unit
        /// for Height, Width and Length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UM")]
        [System.ComponentModel.Description("unit of measure")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public string Um { get; set; }
        
        /// <summary>
        /// Raw height, written only while HeightValueSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Height")]
        public decimal HeightValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Height {
            get {
                if (this.HeightValueSpecified) {
                    return this.HeightValue;
                }
                else {
                    return null;
                }
            }
            set {
                // Height = 2.5m stores 2.5 and marks it present. Height = null stores 0 and hides
                // it, so a size with only Width and Length writes no Height element.
                this.HeightValue = value.GetValueOrDefault();
                this.HeightValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Raw width with its own flag, independent of Height and Length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Width")]
        public decimal WidthValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Width {
            get {
                if (this.WidthValueSpecified) {
                    return this.WidthValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.WidthValue = value.GetValueOrDefault();
                this.WidthValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Raw length, paired with LengthValueSpecified like the other two measures.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Length")]
        public decimal LengthValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Length {
            get {
                if (this.LengthValueSpecified) {
                    return this.LengthValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.LengthValue = value.GetValueOrDefault();
                this.LengthValueSpecified = value.HasValue;
            }
        }
    }
}
