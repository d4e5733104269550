/*
 * Maps one item element of an XML bill-of-quantities exchange onto properties for XmlSerializer,
 * and labels each member for display and validation. Each optional scalar has three parts: a raw
 * value that is bound to an element, a bool flag that decides whether that element is written and
 * records whether it was read, and an ignored Nullable view that reads and writes the pair as one
 * value. Repeating elements live in lists that the constructor creates and that are exposed
 * through getters only, so items are added to the existing list. Reference-typed children and the
 * three attributes have no flag and are left out when null. Nothing here computes, derives or
 * cross-checks values: prices, quantities and totals are stored exactly as set or read.
 */
namespace solvino.GAEB {
    /// <summary>
    /// Marks the class for runtime serialization and names the root element used when an item is
    /// serialized on its own. When an item sits inside another serialized object, the containing
    /// member's element name is used instead. XmlSerializer needs the public parameterless
    /// constructor below to build instances while reading.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TgItem))]
    [System.Xml.Serialization.XmlRootAttribute("tgItem")]
    [System.ComponentModel.DescriptionAttribute("Position")]
    public class TgItem {
        /// <summary>
        /// Backing list for the RefBaseItem elements. It is assigned in the constructor and
        /// otherwise only through the private setter of RefBaseItem, so callers always work on this
        /// same instance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgRefItem> _refBaseItem;
        /// <summary>
        /// One decimal per Qty element, in document order. Being a list of a value type, an entry
        /// cannot be null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<decimal> _qty;
        /// <summary>
        /// Holds the QtySplit entries. Like the other lists, it must be non-null because
        /// QtySplitSpecified reads Count without a null check.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgQtySplit> _qtySplit;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgMlText> _bidComm;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgSubDescr> _subDescr;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCostApproach> _costApproach;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCheckNote> _checkNote;
        
        /// <summary>
        /// Creates every list up front so that the Count checks in the list Specified properties
        /// never meet null, and so that XmlSerializer, which calls this constructor before reading,
        /// can append child elements to the existing lists through their getters. Scalars are left
        /// at their defaults with every flag false, references and strings stay null and the lists
        /// are empty. An item built here and serialized at once should therefore produce an element
        /// with no children and no attributes.
        /// </summary>
        public TgItem() {
            this._refBaseItem = new System.Collections.Generic.List<TgRefItem>();
            this._qty = new System.Collections.Generic.List<decimal>();
            this._qtySplit = new System.Collections.Generic.List<TgQtySplit>();
            this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
            this._bidComm = new System.Collections.Generic.List<TgMlText>();
            this._subDescr = new System.Collections.Generic.List<TgSubDescr>();
            this._costApproach = new System.Collections.Generic.List<TgCostApproach>();
            this._checkNote = new System.Collections.Generic.List<TgCheckNote>();
        }

        /// <summary>
        /// Holds the raw group number. XmlSerializer writes ALNGroupNo only while
        /// AlnGroupNoValueSpecified is true, and it sets that flag when the element is read. The
        /// range is that of ushort, 0 to 65535, so element text such as 70000 cannot be converted
        /// and reading fails.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Gruppennummer der Zuordnungszahl zur Kennzeichnung zusammengehoerender Grund- " +
            "und alternativer Ausfuehrungen.")]
        [System.Xml.Serialization.XmlElementAttribute("ALNGroupNo")]
        public ushort AlnGroupNoValue {
            get;
            set;
        }
        
        /// <summary>
        /// Setting this flag is independent of the value. For example, AlnGroupNoValue = 3 on its
        /// own leaves the flag false, so the element is not written and AlnGroupNo still reads
        /// null. Either set both, or use the Nullable property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlnGroupNoValueSpecified {
            get;
            set;
        }

        /// <summary>
        /// Offers the flag and value pair as one nullable number and is ignored by the serializer,
        /// so ALNGroupNo cannot appear twice. For example, assigning 12 stores 12 and sets the flag
        /// true. Assigning null stores 0 and clears the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<ushort> AlnGroupNo {
            get {
                // Only the flag decides the result. A value left over from an earlier assignment
                // is hidden once the flag is false.
                if (AlnGroupNoValueSpecified) {
                    return new System.Nullable<ushort>(AlnGroupNoValue);
                }
                else {
                    return new System.Nullable<ushort>();
                }
            }
            set {
                // The value is written before the flag. Because GetValueOrDefault yields 0 for
                // null, clearing the property never leaves a stale number behind in the raw value.
                AlnGroupNoValue = value.GetValueOrDefault();
                AlnGroupNoValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the running number paired with AlnGroupNoValue. As a byte it covers 0 to 255, so
        /// an element reading 256 cannot be converted and reading fails. Its flag is separate, so
        /// either of the pair can be present without the other.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Laufende Nummer der Zuordnungszahl")]
        [System.Xml.Serialization.XmlElementAttribute("ALNSerNo")]
        public byte AlnSerNoValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlnSerNoValueSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Same view as AlnGroupNo, but for a byte. For example, null stores 0 and clears the flag,
        /// while 7 stores 7 and sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<byte> AlnSerNo {
            get {
                if (AlnSerNoValueSpecified) {
                    return new System.Nullable<byte>(AlnSerNoValue);
                }
                else {
                    return new System.Nullable<byte>();
                }
            }
            set {
                AlnSerNoValue = value.GetValueOrDefault();
                AlnSerNoValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the raw accepted marker. TgAccepted must be a value type, because it is wrapped in
        /// Nullable below. While the flag is false, the value has no effect on output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Accepted")]
        [System.ComponentModel.DescriptionAttribute("Beauftragt")]
        public TgAccepted AcceptedValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcceptedValueSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Returns null unless the flag is set. Assigning null stores default(TgAccepted), so the
        /// raw value after a clear is that default and not the previous value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgAccepted> Accepted {
            get {
                if (AcceptedValueSpecified) {
                    return new System.Nullable<TgAccepted>(AcceptedValue);
                }
                else {
                    return new System.Nullable<TgAccepted>();
                }
            }
            set {
                AcceptedValue = value.GetValueOrDefault();
                AcceptedValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the raw provisional-item marker. It is written only while ProvisValueSpecified is
        /// true, regardless of what this value holds.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Provis")]
        [System.ComponentModel.DescriptionAttribute("Bedarfsposition")]
        public TgProvis ProvisValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProvisValueSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Setting a value here also sets ProvisValueSpecified. Assigning null clears it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgProvis> Provis {
            get {
                if (ProvisValueSpecified) {
                    return new System.Nullable<TgProvis>(ProvisValue);
                }
                else {
                    return new System.Nullable<TgProvis>();
                }
            }
            set {
                ProvisValue = value.GetValueOrDefault();
                ProvisValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the TgYesNo marker stored for an accepted provisional item. The class does not tie
        /// this to Provis: either can be set or omitted on its own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ProvisAccpt")]
        [System.ComponentModel.DescriptionAttribute("Kennzeichen Bedarfsposition beauftragt")]
        public TgYesNo ProvisAccptValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProvisAccptValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgYesNo> ProvisAccpt {
            get {
                if (ProvisAccptValueSpecified) {
                    return new System.Nullable<TgYesNo>(ProvisAccptValue);
                }
                else {
                    return new System.Nullable<TgYesNo>();
                }
            }
            set {
                ProvisAccptValue = value.GetValueOrDefault();
                ProvisAccptValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the TgYesNo lump-sum marker. A default TgYesNo with the flag false is not the same
        /// as an explicit value: only the flag makes the element appear.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LumpSumItem")]
        [System.ComponentModel.DescriptionAttribute("Kennzeichen Pauschalposition")]
        public TgYesNo LumpSumItemValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LumpSumItemValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgYesNo> LumpSumItem {
            get {
                if (LumpSumItemValueSpecified) {
                    return new System.Nullable<TgYesNo>(LumpSumItemValue);
                }
                else {
                    return new System.Nullable<TgYesNo>();
                }
            }
            set {
                LumpSumItemValue = value.GetValueOrDefault();
                LumpSumItemValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the raw not-applicable marker. No other member reacts to it: quantities and prices
        /// are still written when their own flags are set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NotAppl")]
        [System.ComponentModel.DescriptionAttribute("Kennzeichen Position entfaellt")]
        public TgNotAppl NotApplValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotApplValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgNotAppl> NotAppl {
            get {
                if (NotApplValueSpecified) {
                    return new System.Nullable<TgNotAppl>(NotApplValue);
                }
                else {
                    return new System.Nullable<TgNotAppl>();
                }
            }
            set {
                NotApplValue = value.GetValueOrDefault();
                NotApplValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the TgYes marker for an item that was not offered. This uses a different type from
        /// the TgYesNo markers, so values of the two cannot be exchanged.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Kennzeichen Position nicht angeboten (nur in 84)")]
        [System.Xml.Serialization.XmlElementAttribute("NotOffered")]
        public TgYes NotOfferedValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotOfferedValueSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Returns null whenever NotOfferedValueSpecified is false, even if NotOfferedValue was
        /// assigned directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgYes> NotOffered {
            get {
                if (NotOfferedValueSpecified) {
                    return new System.Nullable<TgYes>(NotOfferedValue);
                }
                else {
                    return new System.Nullable<TgYes>();
                }
            }
            set {
                NotOfferedValue = value.GetValueOrDefault();
                NotOfferedValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the raw hourly-work marker. It is emitted only while HourItValueSpecified is true.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Kennzeichen Stundenlohnarbeiten")]
        [System.Xml.Serialization.XmlElementAttribute("HourIt")]
        public TgHourIt HourItValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HourItValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgHourIt> HourIt {
            get {
                if (HourItValueSpecified) {
                    return new System.Nullable<TgHourIt>(HourItValue);
                }
                else {
                    return new System.Nullable<TgHourIt>();
                }
            }
            set {
                HourItValue = value.GetValueOrDefault();
                HourItValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the raw key-item marker. It follows the same pattern: value, flag, and a Nullable
        /// view that is not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("KeyIt")]
        [System.ComponentModel.DescriptionAttribute("Kennzeichen Schwerpunktposition")]
        public TgKeyIt KeyItValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyItValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgKeyIt> KeyIt {
            get {
                if (KeyItValueSpecified) {
                    return new System.Nullable<TgKeyIt>(KeyItValue);
                }
                else {
                    return new System.Nullable<TgKeyIt>();
                }
            }
            set {
                KeyItValue = value.GetValueOrDefault();
                KeyItValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the TgYesNo marker for a unit-price breakdown. It is stored independently of
        /// UpComp1 to UpComp6: setting it neither requires nor fills those components.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UPBkdn")]
        [System.ComponentModel.DescriptionAttribute("Kennzeichen EP-Aufgliederung")]
        public TgYesNo UpBkdnValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpBkdnValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgYesNo> UpBkdn {
            get {
                if (UpBkdnValueSpecified) {
                    return new System.Nullable<TgYesNo>(UpBkdnValue);
                }
                else {
                    return new System.Nullable<TgYesNo>();
                }
            }
            set {
                UpBkdnValue = value.GetValueOrDefault();
                UpBkdnValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the TgYesNo markup marker. It does not alter any price stored in this class.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Kennzeichen fuer zu bezuschlagen")]
        [System.Xml.Serialization.XmlElementAttribute("MarkupIt")]
        public TgYesNo MarkupItValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarkupItValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgYesNo> MarkupIt {
            get {
                if (MarkupItValueSpecified) {
                    return new System.Nullable<TgYesNo>(MarkupItValue);
                }
                else {
                    return new System.Nullable<TgYesNo>();
                }
            }
            set {
                MarkupItValue = value.GetValueOrDefault();
                MarkupItValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the raw change-order number. As a ushort it covers 0 to 65535. A value of 0 with
        /// the flag true is still written, as 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CONo")]
        [System.ComponentModel.DescriptionAttribute("Nachtragsnummer")]
        public ushort CoNoValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoNoValueSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Lets callers tell "no change-order number" (null) apart from change-order number 0,
        /// which the raw ushort alone cannot do.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<ushort> CoNo {
            get {
                if (CoNoValueSpecified) {
                    return new System.Nullable<ushort>(CoNoValue);
                }
                else {
                    return new System.Nullable<ushort>();
                }
            }
            set {
                CoNoValue = value.GetValueOrDefault();
                CoNoValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the raw change-order status. It is independent of CoNo, so a status can be stored
        /// without a number and the other way round.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("COStatus")]
        [System.ComponentModel.DescriptionAttribute("Status des Nachtrags")]
        public TgCoStatus CoStatusValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoStatusValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgCoStatus> CoStatus {
            get {
                if (CoStatusValueSpecified) {
                    return new System.Nullable<TgCoStatus>(CoStatusValue);
                }
                else {
                    return new System.Nullable<TgCoStatus>();
                }
            }
            set {
                CoStatusValue = value.GetValueOrDefault();
                CoStatusValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the raw reference-description marker. It is value-typed, with its own flag. The
        /// references it relates to are the reference-typed RefRNo and RefPerfNo below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RefDescr")]
        [System.ComponentModel.DescriptionAttribute("Kennzeichen Bezugs-/ Wiederholungsbeschreibung")]
        public TgRefDescr RefDescrValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefDescrValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgRefDescr> RefDescr {
            get {
                if (RefDescrValueSpecified) {
                    return new System.Nullable<TgRefDescr>(RefDescrValue);
                }
                else {
                    return new System.Nullable<TgRefDescr>();
                }
            }
            set {
                RefDescrValue = value.GetValueOrDefault();
                RefDescrValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// A reference-typed child with no flag. XmlSerializer omits the element when this is null
        /// and writes it whenever an object is assigned.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Verweis auf Bezugsposition")]
        [System.Xml.Serialization.XmlElementAttribute("RefRNo")]
        public TgRefItem RefRNo {
            get;
            set;
        }
        
        /// <summary>
        /// Uses the same TgRefItem type as RefRNo and the RefBaseItem entries. It is omitted while
        /// null.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Verweis auf Ausfuehrungsbeschreibung")]
        [System.Xml.Serialization.XmlElementAttribute("RefPerfNo")]
        public TgRefItem RefPerfNo {
            get;
            set;
        }
        
        /// <summary>
        /// Holds the raw hold-out kind. Its three documented kinds are told apart only by the
        /// TgHoldOutType value. UseDur and RefBaseItem are not checked against it.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Art der Vorhalteleistung BaseUseItem = Grundeinsatzposition, ExtUseItem = Ver" +
            "längerungseinsatzposition RentUseItem = Vermietposition.")]
        [System.Xml.Serialization.XmlElementAttribute("HoldOutType")]
        public TgHoldOutType HoldOutTypeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoldOutTypeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgHoldOutType> HoldOutType {
            get {
                if (HoldOutTypeValueSpecified) {
                    return new System.Nullable<TgHoldOutType>(HoldOutTypeValue);
                }
                else {
                    return new System.Nullable<TgHoldOutType>();
                }
            }
            set {
                HoldOutTypeValue = value.GetValueOrDefault();
                HoldOutTypeValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the use duration as a decimal, counted in the unit given by UseDurLblTime. The two
        /// have separate flags, so a duration can be written without its unit.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UseDur")]
        [System.ComponentModel.DescriptionAttribute("Einsatzdauer in Zeiteinheiten")]
        public decimal UseDurValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseDurValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UseDur {
            get {
                if (UseDurValueSpecified) {
                    return new System.Nullable<decimal>(UseDurValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UseDurValue = value.GetValueOrDefault();
                UseDurValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the raw time unit for UseDur. It is written only while its own flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UseDurLblTime")]
        [System.ComponentModel.DescriptionAttribute("Bezeichnung der Zeiteinheit der Einsatzdauer")]
        public TgUseDurLblTime UseDurLblTimeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseDurLblTimeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgUseDurLblTime> UseDurLblTime {
            get {
                if (UseDurLblTimeValueSpecified) {
                    return new System.Nullable<TgUseDurLblTime>(UseDurLblTimeValue);
                }
                else {
                    return new System.Nullable<TgUseDurLblTime>();
                }
            }
            set {
                UseDurLblTimeValue = value.GetValueOrDefault();
                UseDurLblTimeValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Each RefBaseItem element read becomes one entry, in order. The private setter stops
        /// callers from swapping in another list, so items are added to or removed from the list
        /// returned here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RefBaseItem")]
        [System.ComponentModel.DescriptionAttribute("Verbindung zu einer Grundeinsatzposition")]
        public System.Collections.Generic.List<TgRefItem> RefBaseItem {
            get {
                return this._refBaseItem;
            }
            private set {
                this._refBaseItem = value;
            }
        }
        
        /// <summary>
        /// Reports true once the list holds at least one entry. Being get-only, it changes only
        /// when entries are added or removed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefBaseItemSpecified {
            get {
                // Depends on the list being non-null, which the constructor guarantees. Assigning
                // null through the private setter would make this throw.
                return (RefBaseItem.Count != 0);
            }
        }
        
        /// <summary>
        /// Holds the TgYes marker for a quantity to be determined. It sits apart from the Qty list,
        /// so both can be present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("QtyTBD")]
        [System.ComponentModel.DescriptionAttribute("Kennzeichen Freie Menge")]
        public TgYes QtyTbdValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtyTbdValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgYes> QtyTbd {
            get {
                if (QtyTbdValueSpecified) {
                    return new System.Nullable<TgYes>(QtyTbdValue);
                }
                else {
                    return new System.Nullable<TgYes>();
                }
            }
            set {
                QtyTbdValue = value.GetValueOrDefault();
                QtyTbdValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// A repeating element, unlike the single nullable PredQty and BillQty. For example, two
        /// sibling Qty elements reading 10 and 2.5 give Qty holding [10, 2.5], and writing emits
        /// one Qty element per entry in list order.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Menge")]
        [System.Xml.Serialization.XmlElementAttribute("Qty")]
        public System.Collections.Generic.List<decimal> Qty {
            get {
                return this._qty;
            }
            private set {
                this._qty = value;
            }
        }
        
        /// <summary>
        /// True when at least one quantity exists. A list containing only 0 still counts as
        /// specified, because only Count is tested.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtySpecified {
            get {
                return (Qty.Count != 0);
            }
        }
        
        /// <summary>
        /// Each QtySplit element becomes one entry. The list is never replaced from outside, so
        /// changes are made in place.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("QtySplit")]
        [System.ComponentModel.DescriptionAttribute("Zuordnung der Teilmengen")]
        public System.Collections.Generic.List<TgQtySplit> QtySplit {
            get {
                return this._qtySplit;
            }
            private set {
                this._qtySplit = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtySplitSpecified {
            get {
                return (QtySplit.Count != 0);
            }
        }
        
        /// <summary>
        /// Holds the predicted quantity as a single optional decimal. It is not derived from Qty
        /// and is only written while its flag is set.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Voraussichtliche Menge (Prognose)")]
        [System.Xml.Serialization.XmlElementAttribute("PredQty")]
        public decimal PredQtyValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PredQtyValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> PredQty {
            get {
                if (PredQtyValueSpecified) {
                    return new System.Nullable<decimal>(PredQtyValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                PredQtyValue = value.GetValueOrDefault();
                PredQtyValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the billed quantity as a single optional decimal. It is stored apart from Qty and
        /// PredQty, with no comparison between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BillQty")]
        [System.ComponentModel.DescriptionAttribute("Rechnungsmenge")]
        public decimal BillQtyValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillQtyValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> BillQty {
            get {
                if (BillQtyValueSpecified) {
                    return new System.Nullable<decimal>(BillQtyValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                BillQtyValue = value.GetValueOrDefault();
                BillQtyValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// A string element with no flag: null omits it. MaxLength(4) is only checked by a
        /// DataAnnotations validator, not by the setter or XmlSerializer, so "Stck" passes
        /// validation while a five-character unit fails it yet would still serialize.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Mengeneinheit")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("QU")]
        public string Qu {
            get;
            set;
        }
        
        /// <summary>
        /// Each CtlgAssign element becomes one entry. Its Specified property reports whether any
        /// exist.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CtlgAssign")]
        [System.ComponentModel.DescriptionAttribute("Katalogzuordnung")]
        public System.Collections.Generic.List<TgCtlgAssign> CtlgAssign {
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
                return (CtlgAssign.Count != 0);
            }
        }
        
        /// <summary>
        /// Holds the unit price as stored. Nothing in the class multiplies it by Qty or compares it
        /// with ItValue, so a changed Up leaves It as it was.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Einheitspreis")]
        [System.Xml.Serialization.XmlElementAttribute("UP")]
        public decimal UpValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> Up {
            get {
                if (UpValueSpecified) {
                    return new System.Nullable<decimal>(UpValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpValue = value.GetValueOrDefault();
                UpValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the unit price for quantities above 110 percent. It is a separate optional
        /// decimal, not computed from Up.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UP110")]
        [System.ComponentModel.DescriptionAttribute("Einheitspreis bei Mengen &gt;110%")]
        public decimal Up110Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Up110ValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> Up110 {
            get {
                if (Up110ValueSpecified) {
                    return new System.Nullable<decimal>(Up110Value);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                Up110Value = value.GetValueOrDefault();
                Up110ValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the first of six unit-price components. The components are not summed or checked
        /// against UpValue, and each is written only while its own flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UPComp1")]
        [System.ComponentModel.DescriptionAttribute("1. Einheitspreisanteil")]
        public decimal UpComp1Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpComp1ValueSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Null clears UpComp1ValueSpecified and stores 0. A real 0 component is therefore only
        /// told apart from "absent" through this property or the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpComp1 {
            get {
                if (UpComp1ValueSpecified) {
                    return new System.Nullable<decimal>(UpComp1Value);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpComp1Value = value.GetValueOrDefault();
                UpComp1ValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the second unit-price component, which follows the same optional pattern as the
        /// first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UPComp2")]
        [System.ComponentModel.DescriptionAttribute("2. Einheitspreisanteil")]
        public decimal UpComp2Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpComp2ValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpComp2 {
            get {
                if (UpComp2ValueSpecified) {
                    return new System.Nullable<decimal>(UpComp2Value);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpComp2Value = value.GetValueOrDefault();
                UpComp2ValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the third unit-price component. It is independent of the others, so gaps such as 1
        /// and 3 set without 2 are kept as given.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("3. Einheitspreisanteil")]
        [System.Xml.Serialization.XmlElementAttribute("UPComp3")]
        public decimal UpComp3Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpComp3ValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpComp3 {
            get {
                if (UpComp3ValueSpecified) {
                    return new System.Nullable<decimal>(UpComp3Value);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpComp3Value = value.GetValueOrDefault();
                UpComp3ValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the fourth unit-price component. It has its own flag and view.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("4. Einheitspreisanteil")]
        [System.Xml.Serialization.XmlElementAttribute("UPComp4")]
        public decimal UpComp4Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpComp4ValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpComp4 {
            get {
                if (UpComp4ValueSpecified) {
                    return new System.Nullable<decimal>(UpComp4Value);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpComp4Value = value.GetValueOrDefault();
                UpComp4ValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the fifth unit-price component. It has its own flag and view.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5. Einheitspreisanteil")]
        [System.Xml.Serialization.XmlElementAttribute("UPComp5")]
        public decimal UpComp5Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpComp5ValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpComp5 {
            get {
                if (UpComp5ValueSpecified) {
                    return new System.Nullable<decimal>(UpComp5Value);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpComp5Value = value.GetValueOrDefault();
                UpComp5ValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the sixth and last unit-price component. Its element name is UPComp6.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("6. Einheitspreisanteil")]
        [System.Xml.Serialization.XmlElementAttribute("UPComp6")]
        public decimal UpComp6Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpComp6ValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpComp6 {
            get {
                if (UpComp6ValueSpecified) {
                    return new System.Nullable<decimal>(UpComp6Value);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpComp6Value = value.GetValueOrDefault();
                UpComp6ValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the percentage discount exactly as set. For example, 3.5 is written as 3.5. There
        /// is no range check, and the discount is not applied to Up or It here.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Prozentualer Nachlass")]
        [System.Xml.Serialization.XmlElementAttribute("DiscountPcnt")]
        public decimal DiscountPcntValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountPcntValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> DiscountPcnt {
            get {
                if (DiscountPcntValueSpecified) {
                    return new System.Nullable<decimal>(DiscountPcntValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                DiscountPcntValue = value.GetValueOrDefault();
                DiscountPcntValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the "from" catalog price. No ordering is enforced among UpFrom, UpAvg and UpTo, so
        /// From greater than To is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UPFrom")]
        [System.ComponentModel.DescriptionAttribute("\"Von\" – Einheitspreis, nur bei Katalogdaten")]
        public decimal UpFromValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpFromValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpFrom {
            get {
                if (UpFromValueSpecified) {
                    return new System.Nullable<decimal>(UpFromValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpFromValue = value.GetValueOrDefault();
                UpFromValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the average catalog price. It is stored and flagged on its own, with no
        /// computation from UpFrom and UpTo.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("\"Mittel\" – Einheitspreis, nur bei Katalogdaten:")]
        [System.Xml.Serialization.XmlElementAttribute("UPAvg")]
        public decimal UpAvgValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpAvgValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpAvg {
            get {
                if (UpAvgValueSpecified) {
                    return new System.Nullable<decimal>(UpAvgValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpAvgValue = value.GetValueOrDefault();
                UpAvgValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the "to" catalog price. It has an optional flag like the rest.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UPTo")]
        [System.ComponentModel.DescriptionAttribute("\"Bis\" – Einheitspreis nur bei Katalogdaten")]
        public decimal UpToValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpToValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpTo {
            get {
                if (UpToValueSpecified) {
                    return new System.Nullable<decimal>(UpToValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpToValue = value.GetValueOrDefault();
                UpToValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the "from" wage share. It forms a from, average and to triple with the next two
        /// members, none of which are checked against each other or against the catalog prices
        /// above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UPWgFrom")]
        [System.ComponentModel.DescriptionAttribute("\"Von\" – Lohnanteil nur bei Katalogdaten")]
        public decimal UpWgFromValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpWgFromValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpWgFrom {
            get {
                if (UpWgFromValueSpecified) {
                    return new System.Nullable<decimal>(UpWgFromValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpWgFromValue = value.GetValueOrDefault();
                UpWgFromValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the average wage share, which is optional and independent.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("\"Mittel\" – Lohnanteil nur bei Katalogdaten")]
        [System.Xml.Serialization.XmlElementAttribute("UPWgAvg")]
        public decimal UpWgAvgValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpWgAvgValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpWgAvg {
            get {
                if (UpWgAvgValueSpecified) {
                    return new System.Nullable<decimal>(UpWgAvgValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpWgAvgValue = value.GetValueOrDefault();
                UpWgAvgValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the "to" wage share, which is optional and independent.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("\"Bis\" – Lohnanteil nur bei Katalogdaten")]
        [System.Xml.Serialization.XmlElementAttribute("UPWgTo")]
        public decimal UpWgToValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpWgToValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> UpWgTo {
            get {
                if (UpWgToValueSpecified) {
                    return new System.Nullable<decimal>(UpWgToValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                UpWgToValue = value.GetValueOrDefault();
                UpWgToValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the total amount as stored. The description says it includes the discount, but the
        /// class neither computes it from Up, Qty and DiscountPcnt nor updates it when they change.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Gesamtbetrag incl. Nachlass")]
        [System.Xml.Serialization.XmlElementAttribute("IT")]
        public decimal ItValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> It {
            get {
                if (ItValueSpecified) {
                    return new System.Nullable<decimal>(ItValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                ItValue = value.GetValueOrDefault();
                ItValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// When the flag is false, Vat returns null and no element is written. The description says
        /// the enclosing VAT applies then, but no lookup to any enclosing object happens here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VAT")]
        [System.ComponentModel.DescriptionAttribute("Falls dieses Element fehlt, gilt die übergeordnete MwSt.")]
        public decimal VatValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VatValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> Vat {
            get {
                if (VatValueSpecified) {
                    return new System.Nullable<decimal>(VatValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                VatValue = value.GetValueOrDefault();
                VatValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// TgPriceInfo is wrapped in Nullable, so it must be a value type. Its default value is
        /// stored whenever PriceInfo is set to null.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Preisinformation nur bei Instandhaltung")]
        [System.Xml.Serialization.XmlElementAttribute("PriceInfo")]
        public TgPriceInfo PriceInfoValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceInfoValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgPriceInfo> PriceInfo {
            get {
                if (PriceInfoValueSpecified) {
                    return new System.Nullable<TgPriceInfo>(PriceInfoValue);
                }
                else {
                    return new System.Nullable<TgPriceInfo>();
                }
            }
            set {
                PriceInfoValue = value.GetValueOrDefault();
                PriceInfoValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the time allowance per unit as an optional decimal. Its time unit is not stored on
        /// this item.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Zeitansatz in Zeiteinheiten (LblTime siehe tgBoQInfo)")]
        [System.Xml.Serialization.XmlElementAttribute("TimeQu")]
        public decimal TimeQuValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeQuValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> TimeQu {
            get {
                if (TimeQuValueSpecified) {
                    return new System.Nullable<decimal>(TimeQuValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                TimeQuValue = value.GetValueOrDefault();
                TimeQuValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// A reference-typed child with no flag. It is omitted while null.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Textorganisation")]
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public TgDescription Description {
            get;
            set;
        }
        
        /// <summary>
        /// Each BidComm element adds one TgMlText entry. The list is kept for the item's lifetime
        /// and edited in place.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Bieter Kommentar")]
        [System.Xml.Serialization.XmlElementAttribute("BidComm")]
        public System.Collections.Generic.List<TgMlText> BidComm {
            get {
                return this._bidComm;
            }
            private set {
                this._bidComm = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BidCommSpecified {
            get {
                return (BidComm.Count != 0);
            }
        }
        
        /// <summary>
        /// Holds the TgYes summary-description marker. It is unrelated in code to Description and
        /// SubDescr.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Kennzeichen Leitbeschreibung")]
        [System.Xml.Serialization.XmlElementAttribute("SumDescr")]
        public TgYes SumDescrValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumDescrValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgYes> SumDescr {
            get {
                if (SumDescrValueSpecified) {
                    return new System.Nullable<TgYes>(SumDescrValue);
                }
                else {
                    return new System.Nullable<TgYes>();
                }
            }
            set {
                SumDescrValue = value.GetValueOrDefault();
                SumDescrValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Each SubDescr element becomes one entry. Its Specified property is true only with at
        /// least one entry.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Unterbeschreibung")]
        [System.Xml.Serialization.XmlElementAttribute("SubDescr")]
        public System.Collections.Generic.List<TgSubDescr> SubDescr {
            get {
                return this._subDescr;
            }
            private set {
                this._subDescr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubDescrSpecified {
            get {
                return (SubDescr.Count != 0);
            }
        }
        
        /// <summary>
        /// A reference-typed child. It is omitted while null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Product")]
        [System.ComponentModel.DescriptionAttribute("Produktinformation")]
        public TgProduct Product {
            get;
            set;
        }
        
        /// <summary>
        /// Holds the raw alternative-bid status. The description says that for N/A only the partial
        /// number and this flag are transferred, but the class does not clear other members:
        /// anything flagged or non-null is still written, so trimming must be done by the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AlterBidStatus")]
        [System.ComponentModel.DescriptionAttribute("NebenangebotStatus; Bei new und modified werden die kompletten Positionen üb" +
            "ertragen. Bei N/A wird nur die TeilOZ und dieses Kennzeichen übertragen.")]
        public TgAlterBidStatus AlterBidStatusValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlterBidStatusValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgAlterBidStatus> AlterBidStatus {
            get {
                if (AlterBidStatusValueSpecified) {
                    return new System.Nullable<TgAlterBidStatus>(AlterBidStatusValue);
                }
                else {
                    return new System.Nullable<TgAlterBidStatus>();
                }
            }
            set {
                AlterBidStatusValue = value.GetValueOrDefault();
                AlterBidStatusValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Each CostApproach element adds one entry. The list starts empty after construction.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Kostenansätze")]
        [System.Xml.Serialization.XmlElementAttribute("CostApproach")]
        public System.Collections.Generic.List<TgCostApproach> CostApproach {
            get {
                return this._costApproach;
            }
            private set {
                this._costApproach = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostApproachSpecified {
            get {
                return (CostApproach.Count != 0);
            }
        }
        
        /// <summary>
        /// Each CheckNote element adds one entry. The list starts empty after construction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CheckNote")]
        [System.ComponentModel.DescriptionAttribute("Prüfvermerk")]
        public System.Collections.Generic.List<TgCheckNote> CheckNote {
            get {
                return this._checkNote;
            }
            private set {
                this._checkNote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CheckNoteSpecified {
            get {
                return (CheckNote.Count != 0);
            }
        }
        
        /// <summary>
        /// A reference-typed child for quantity determination. It is omitted while null and not
        /// linked to Qty.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Mengenermittlung")]
        [System.Xml.Serialization.XmlElementAttribute("QtyDeterm")]
        public TgQtyDeterm QtyDeterm {
            get;
            set;
        }
        
        /// <summary>
        /// Holds the TgYesNo request for an up or down bid. It does not affect BidUpDownPct, which
        /// has its own flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BidUpDownReq")]
        [System.ComponentModel.DescriptionAttribute("Anfoderung Auf-/Abgebot")]
        public TgYesNo BidUpDownReqValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BidUpDownReqValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<TgYesNo> BidUpDownReq {
            get {
                if (BidUpDownReqValueSpecified) {
                    return new System.Nullable<TgYesNo>(BidUpDownReqValue);
                }
                else {
                    return new System.Nullable<TgYesNo>();
                }
            }
            set {
                BidUpDownReqValue = value.GetValueOrDefault();
                BidUpDownReqValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Holds the up or down bid as a percentage, stored as given. For example, -2 is kept as -2
        /// and is not applied to any price here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BidUpDownPct")]
        [System.ComponentModel.DescriptionAttribute("Auf- oder Abgebot (in %)")]
        public decimal BidUpDownPctValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BidUpDownPctValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> BidUpDownPct {
            get {
                if (BidUpDownPctValueSpecified) {
                    return new System.Nullable<decimal>(BidUpDownPctValue);
                }
                else {
                    return new System.Nullable<decimal>();
                }
            }
            set {
                BidUpDownPctValue = value.GetValueOrDefault();
                BidUpDownPctValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        /// Written as an XML attribute on the item element, not as a child. Null omits the
        /// attribute. Required with AllowEmptyStrings=true fails validation only for null, so an
        /// empty string passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("ID")]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// Written as an attribute. The validator's regular expression must match the whole value:
        /// 1 to 14 underscores, digits or ASCII letters. For example, "01" and "A_12" pass, while
        /// "1.2" fails on the dot and a 15-character value fails on length. Empty passes because of
        /// AllowEmptyStrings, but XmlSerializer ignores these checks.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(_|[0-9]|[A-Z]|[a-z]){1,14}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Teil-OZ")]
        [System.Xml.Serialization.XmlAttributeAttribute("RNoPart")]
        public string RNoPart {
            get;
            set;
        }
        
        /// <summary>
        /// Written as an optional attribute. When validated, it must be exactly one underscore,
        /// digit or ASCII letter. Null or empty passes, because there is no Required attribute and
        /// the regular-expression check skips empty values.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(_|[0-9]|[A-Z]|[a-z]){1,1}")]
        [System.Xml.Serialization.XmlAttributeAttribute("RNoIndex")]
        public string RNoIndex {
            get;
            set;
        }
    }
}
