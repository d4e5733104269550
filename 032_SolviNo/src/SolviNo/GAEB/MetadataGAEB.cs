/*
 * Plain data classes that XmlSerializer maps onto GAEB exchange-file elements: framework-agreement
 * details, addresses with bank data, requester and notification-site records, an
 * accident-insurance membership and a block of price totals. No member computes or checks
 * anything, so values pass through exactly as read or set. Optional value-type elements share one
 * pattern: a serialized XxxValue property, an ignored XxxValueSpecified flag that the serializer
 * reads and sets, and an ignored nullable property that keeps the two in step for code. Repeating
 * elements live in lists created by each constructor, and each list has a read-only Specified
 * property that is false when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace solvino.GAEB
{
    /// <summary>
    /// XmlType sets only the schema type name. The element name comes from the property that holds
    /// an instance, so renaming this class leaves the XML unchanged.
    /// </summary>
    [Serializable]
    [XmlType("tgMastAgrInfo")]
    [System.ComponentModel.DescriptionAttribute("Nur bei Rahmenvertrag: Informationen zum Rahmenvertrag")]
    public class TgMastAgrInfo
    {
        /// <summary>
        /// XmlSerializer pairs this property with BidUpDownValueSpecified by name and writes it
        /// only when that flag is true. If one of the two is renamed without the other, the
        /// serializer writes the element unconditionally.
        /// </summary>
        [XmlElement("BidUpDown")]
        [System.ComponentModel.DescriptionAttribute("Auf- und Abgebotsverfahren")]
        public TgYes BidUpDownValue { get; set; }
        /// <summary>
        /// XmlSerializer sets this to true when it reads the element. Assigning BidUpDownValue
        /// directly leaves it false, so the value is then neither written nor visible through
        /// BidUpDown.
        /// </summary>
        [XmlIgnore]
        public bool BidUpDownValueSpecified { get; set; }

        /// <summary>
        /// Nullable view for code. TgYes must be a value type for Nullable to accept it. XmlIgnore
        /// keeps this property out of the XML, so the element is not written twice.
        /// </summary>
        [XmlIgnore]
        public TgYes? BidUpDown
        {
            get
            {
                // The flag alone decides the result: while it is false, this returns null even if
                // BidUpDownValue still holds an earlier value.
                if (BidUpDownValueSpecified)
                {
                    return BidUpDownValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Null stores the type's default and clears the flag. A real value stores it and
                // sets the flag, so both halves change together in one assignment.
                BidUpDownValue = value.GetValueOrDefault();
                BidUpDownValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Reference-typed elements like this one are left out of the XML when null, so they need
        /// no Specified flag.
        /// </summary>
        [XmlElement("MastAgrLbl")]
        [System.ComponentModel.DescriptionAttribute("Bezeichnung der Bauleistung (Bereich, in welchem die ZV-Arbeiten anfallen)")]
        public TgMlText MastAgrLbl { get; set; }

        /// <summary>
        /// MaxLength is checked only by a DataAnnotations validator, not by XmlSerializer. A
        /// 61-character number still serializes without complaint.
        /// </summary>
        [XmlElement("MastAgrNo")]
        [System.ComponentModel.DescriptionAttribute("Maßnahmennummer")]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string MastAgrNo { get; set; }

        [XmlElement("Descrip")]
        [System.ComponentModel.DescriptionAttribute("Bezeichnung der Leistungsbereiche (n-fach) und Geschätzter Jahreswert getrennt nach Leistungsbereichen")]
        public TgFText Descrip { get; set; }

        /// <summary>
        /// DataType date makes XmlSerializer write only the calendar date in yyyy-MM-dd form. Any
        /// time of day is lost on a round trip.
        /// </summary>
        [XmlElement("MastAgrBeg", DataType = "date")]
        [System.ComponentModel.DescriptionAttribute("Rahmenvertragsbeginn")]
        public DateTime MastAgrBegValue { get; set; }
        [XmlIgnore]
        public bool MastAgrBegValueSpecified { get; set; }

        /// <summary>
        /// Works like BidUpDown. Assigning null stores DateTime.MinValue in MastAgrBegValue, but
        /// the cleared flag, not that stored value, keeps the element out of the XML.
        /// </summary>
        [XmlIgnore]
        public System.Nullable<DateTime> MastAgrBeg
        {
            get
            {
                if (MastAgrBegValueSpecified)
                {
                    return MastAgrBegValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                MastAgrBegValue = value.GetValueOrDefault();
                MastAgrBegValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// A byte limits the duration to 0 through 255 months. A file value such as 300 makes
        /// deserialization throw rather than wrap around.
        /// </summary>
        [XmlElement("MastAgrDur")]
        [System.ComponentModel.DescriptionAttribute("Rahmenvertragsdauer in Monaten")]
        public byte MastAgrDurValue { get; set; }
        [XmlIgnore]
        public bool MastAgrDurValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<byte> MastAgrDur
        {
            get
            {
                if (MastAgrDurValueSpecified)
                {
                    return MastAgrDurValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Example: MastAgrDur = 24 leaves MastAgrDurValue at 24 with the flag true.
                // MastAgrDur = null leaves 0 with the flag false, and a later read returns null,
                // not 0.
                MastAgrDurValue = value.GetValueOrDefault();
                MastAgrDurValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Begin, duration and end are stored independently. Nothing here derives one from the
        /// others or checks that the end falls after the begin.
        /// </summary>
        [XmlElement("MastAgrEnd", DataType = "date")]
        [System.ComponentModel.DescriptionAttribute("Datum Vertragsende")]
        public DateTime MastAgrEndValue { get; set; }
        [XmlIgnore]
        public bool MastAgrEndValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<DateTime> MastAgrEnd
        {
            get
            {
                if (MastAgrEndValueSpecified)
                {
                    return MastAgrEndValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                MastAgrEndValue = value.GetValueOrDefault();
                MastAgrEndValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Same date-only handling as MastAgrBeg: a time portion set in code is not written.
        /// </summary>
        [XmlElement("MastAgrDate", DataType = "date")]
        [System.ComponentModel.DescriptionAttribute("Datum Vertragsabschluss")]
        public DateTime MastAgrDateValue { get; set; }
        [XmlIgnore]
        public bool MastAgrDateValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<DateTime> MastAgrDate
        {
            get
            {
                if (MastAgrDateValueSpecified)
                {
                    return MastAgrDateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                MastAgrDateValue = value.GetValueOrDefault();
                MastAgrDateValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// A null string omits the element, while an empty string writes an empty element. The two
        /// reach the file differently.
        /// </summary>
        [XmlElement("MastAgrVers")]
        [System.ComponentModel.DescriptionAttribute("Vertragsversion")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string MastAgrVers { get; set; }

        /// <summary>
        /// Decimals are written with invariant formatting, for example 1500.50 regardless of the
        /// current culture's decimal separator.
        /// </summary>
        [XmlElement("TotContrVal")]
        [System.ComponentModel.DescriptionAttribute("AuftragsGesamtWert")]
        public decimal TotContrValValue { get; set; }
        [XmlIgnore]
        public bool TotContrValValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> TotContrVal
        {
            get
            {
                if (TotContrValValueSpecified)
                {
                    return TotContrValValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                TotContrValValue = value.GetValueOrDefault();
                TotContrValValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The minimum value, minimum award and maximum value below are separate optional fields,
        /// and no order between them is enforced here.
        /// </summary>
        [XmlElement("MinContrVal")]
        [System.ComponentModel.DescriptionAttribute("AuftragsMinWert (Wertgrenze fuer Kleinstauftraege)")]
        public decimal MinContrValValue { get; set; }
        [XmlIgnore]
        public bool MinContrValValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> MinContrVal
        {
            get
            {
                if (MinContrValValueSpecified)
                {
                    return MinContrValValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                MinContrValValue = value.GetValueOrDefault();
                MinContrValValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Has its own flag, so it can be present while MinContrVal is absent, or the reverse.
        /// </summary>
        [XmlElement("MinContrAwd")]
        [System.ComponentModel.DescriptionAttribute("AuftragsMinZuschlag (fuer Kleinstauftraege)")]
        public decimal MinContrAwdValue { get; set; }
        [XmlIgnore]
        public bool MinContrAwdValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> MinContrAwd
        {
            get
            {
                if (MinContrAwdValueSpecified)
                {
                    return MinContrAwdValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                MinContrAwdValue = value.GetValueOrDefault();
                MinContrAwdValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// A maximum below the minimum still serializes, because nothing here compares the two.
        /// </summary>
        [XmlElement("MaxContrVal")]
        [System.ComponentModel.DescriptionAttribute("AuftragsMaxWert")]
        public decimal MaxContrValValue { get; set; }
        [XmlIgnore]
        public bool MaxContrValValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> MaxContrVal
        {
            get
            {
                if (MaxContrValValueSpecified)
                {
                    return MaxContrValValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                MaxContrValValue = value.GetValueOrDefault();
                MaxContrValValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Null leaves out the whole ContrValCode element, including both of its children.
        /// </summary>
        [XmlElement("ContrValCode")]
        [System.ComponentModel.DescriptionAttribute("AuftragsWertSchluessel")]
        public TgContrValCode ContrValCode { get; set; }

        [XmlElement("AwardAgencyAdr")]
        [System.ComponentModel.DescriptionAttribute("Adresse der Vergabestelle")]
        public TgAddress AwardAgencyAdr { get; set; }

        [XmlElement("CostResponsible")]
        [System.ComponentModel.DescriptionAttribute("Bedarfsträger")]
        public TgMlText CostResponsible { get; set; }
    }

    /// <summary>
    /// Both members are plain value types with no Specified flag. Whenever an instance exists, both
    /// elements are written, as 0 if never set.
    /// </summary>
    [Serializable]
    [XmlType("tgContrValCode")]
    [System.ComponentModel.DescriptionAttribute("AuftragsWertSchluessel")]
    public class TgContrValCode
    {
        /// <summary>
        /// Stored exactly as given, for example 12.5 stays 12.5, with no scaling to a fraction.
        /// </summary>
        [XmlElement("Percent")]
        [System.ComponentModel.DescriptionAttribute("Auftragsanteil je Rahmenvertrag in Prozent")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal Percent { get; set; }

        /// <summary>
        /// A uint cannot hold negatives, so a file value of -1 fails deserialization instead of
        /// loading.
        /// </summary>
        [XmlElement("Number")]
        [System.ComponentModel.DescriptionAttribute("Anzahl")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public uint Number { get; set; }
    }

    /// <summary>
    /// Used for every address element in this file. Required on Name1, Street, PCode and City takes
    /// effect only when a DataAnnotations validator runs, not during serialization.
    /// </summary>
    [Serializable]
    [XmlType("tgAddress")]
    [System.ComponentModel.DescriptionAttribute("Informationen zur Adresse")]
    public class TgAddress
    {
        /// <summary>
        /// The constructor creates this list, so the CtlgAssign getter and CtlgAssignSpecified,
        /// which reads Count, never start from null.
        /// </summary>
        [XmlIgnore]
        private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;

        [XmlIgnore]
        private System.Collections.Generic.List<TgBank> _bank;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. Because the list setters are
        /// private, the serializer fills the existing lists in place by calling Add through the
        /// getters.
        /// </summary>
        public TgAddress()
        {
            this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
            this._bank = new System.Collections.Generic.List<TgBank>();
        }

        /// <summary>
        /// AllowEmptyStrings = true makes validation reject only null. An empty Name1 passes and is
        /// written as an empty element.
        /// </summary>
        [XmlElement("Name1")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        [System.ComponentModel.DescriptionAttribute("Name Zeile 1")]
        public string Name1 { get; set; }

        [XmlElement("Name2")]
        [System.ComponentModel.DescriptionAttribute("Name Zeile 2")]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Name2 { get; set; }

        [XmlElement("Name3")]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        [System.ComponentModel.DescriptionAttribute("Name Zeile 3")]
        public string Name3 { get; set; }

        [XmlElement("Name4")]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        [System.ComponentModel.DescriptionAttribute("Name Zeile 4")]
        public string Name4 { get; set; }

        [XmlElement("Street")]
        [System.ComponentModel.DescriptionAttribute("Strasse und Hausnummer oder \"Postfach\" und -Nr")]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Street { get; set; }

        [XmlElement("PCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Postleitzahl")]
        public string PCode { get; set; }

        [XmlElement("City")]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Ort")]
        public string City { get; set; }

        [XmlElement("Country")]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        [System.ComponentModel.DescriptionAttribute("Laenderbezeichnung")]
        public string Country { get; set; }

        /// <summary>
        /// The element name ILN comes from XmlElement, so the property's own casing, Iln, has no
        /// effect on the file.
        /// </summary>
        [XmlElement("ILN")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DescriptionAttribute("ILN-Nummer der Adresse")]
        public string Iln { get; set; }

        /// <summary>
        /// Because this uses XmlElement rather than XmlArray, each entry becomes its own CtlgAssign
        /// element directly inside the address, with no wrapping element.
        /// </summary>
        [XmlElement("CtlgAssign")]
        [System.ComponentModel.DescriptionAttribute("Katalogzuordnung")]
        public System.Collections.Generic.List<TgCtlgAssign> CtlgAssign
        {
            get { return this._ctlgAssign; }
            // The private setter keeps callers from replacing the list with null. Code adds or
            // removes entries on the existing instance instead.
            private set { this._ctlgAssign = value; }
        }

        /// <summary>
        /// Has no setter and reads only the list. It is true once at least one entry exists, and
        /// false for an empty list.
        /// </summary>
        [XmlIgnore]
        public bool CtlgAssignSpecified
        {
            get { return this.CtlgAssign.Count != 0; }
        }

        [XmlElement("Contact")]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        [System.ComponentModel.DescriptionAttribute("Ansprechpartner")]
        public string Contact { get; set; }

        [XmlElement("Phone")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DescriptionAttribute("Telefonnummer")]
        public string Phone { get; set; }

        [XmlElement("Fax")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DescriptionAttribute("Faxnummer")]
        public string Fax { get; set; }

        /// <summary>
        /// Allows up to 256 characters, the longest limit in this class, still enforced only by
        /// validation.
        /// </summary>
        [XmlElement("Email")]
        [System.ComponentModel.DataAnnotations.MaxLength(256)]
        [System.ComponentModel.DescriptionAttribute("Email-Adresse")]
        public string Email { get; set; }

        [XmlElement("VATID")]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        [System.ComponentModel.DescriptionAttribute("Umsatzsteuer-Identnummer")]
        public string Vatid { get; set; }

        /// <summary>
        /// Follows the same list pattern as CtlgAssign: any number of Bank elements, and none when
        /// the list is empty.
        /// </summary>
        [XmlElement("Bank")]
        [System.ComponentModel.DescriptionAttribute("Informationen zur Bankverbindung")]
        public System.Collections.Generic.List<TgBank> Bank
        {
            get { return this._bank; }
            private set { this._bank = value; }
        }

        [XmlIgnore]
        public bool BankSpecified
        {
            get { return this.Bank.Count != 0; }
        }
    }

    /// <summary>
    /// Instances appear only inside TgAddress.Bank, one per Bank element.
    /// </summary>
    [Serializable]
    [XmlType("tgBank")]
    [System.ComponentModel.DescriptionAttribute("Informationen zur Bankverbindung")]
    public class TgBank
    {
        /// <summary>
        /// The bank name, branch number and account number are all marked Required, but with empty
        /// strings allowed, so only null fails validation.
        /// </summary>
        [XmlElement("LblBank")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        [System.ComponentModel.DescriptionAttribute("Bezeichnung des Geldinstituts")]
        public string LblBank { get; set; }

        [XmlElement("BRNo")]
        [System.ComponentModel.DataAnnotations.MaxLength(30)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Bankleitzahl des Geldinstituts")]
        public string BrNo { get; set; }

        [XmlElement("AcctNo")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Kontonummer")]
        public string AcctNo { get; set; }

        /// <summary>
        /// Carries no Required marker, so only its length is limited.
        /// </summary>
        [XmlElement("BIC")]
        [System.ComponentModel.DataAnnotations.MaxLength(12)]
        public string Bic { get; set; }

        /// <summary>
        /// The pattern must match the whole value, so only letters and digits pass. Something like
        /// a grouped IBAN containing spaces fails, while null or an empty string passes because the
        /// attribute skips empty input. Length is checked separately by MaxLength(34).
        /// </summary>
        [XmlElement("IBAN")]
        [System.ComponentModel.DataAnnotations.MaxLength(34)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"[a-zA-Z0-9]*")]
        public string Iban { get; set; }
    }

    /// <summary>
    /// Holds an address, an ID, a name and free text. None of these members is required.
    /// </summary>
    [Serializable]
    [XmlType("tgRequester")]
    [System.ComponentModel.DescriptionAttribute("Informationen zum Bedarfstraeger")]
    public class TgRequester
    {
        /// <summary>
        /// Created in the constructor so that AddTextSpecified can read Count without a null check.
        /// </summary>
        [XmlIgnore]
        private System.Collections.Generic.List<TgAddText> _addText;

        public TgRequester()
        {
            this._addText = new System.Collections.Generic.List<TgAddText>();
        }

        /// <summary>
        /// Null omits the whole Address element. A non-null address is written with its own nested
        /// children.
        /// </summary>
        [XmlElement("Address")]
        [System.ComponentModel.DescriptionAttribute("Informationen zur Adresse des Bedarfstraegers")]
        public TgAddress Address { get; set; }

        [XmlElement("RequestIDNo")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DescriptionAttribute("Identifizierungs-Nummer des Bedarfstraegers")]
        public string RequestIdNo { get; set; }

        [XmlElement("RequestName")]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DescriptionAttribute("Name des Bedarfstraegers")]
        public string RequestName { get; set; }

        /// <summary>
        /// Any number of AddText elements in sequence, filled through the getter during
        /// deserialization because the setter is private.
        /// </summary>
        [XmlElement("AddText")]
        [System.ComponentModel.DescriptionAttribute("Zusaetzlicher Text; Zusätzliche Textinformation können hier abgelegt werden.")]
        public System.Collections.Generic.List<TgAddText> AddText
        {
            get { return this._addText; }
            private set { this._addText = value; }
        }

        /// <summary>
        /// False whenever the list is empty, which is the state right after construction.
        /// </summary>
        [XmlIgnore]
        public bool AddTextSpecified
        {
            get { return this.AddText.Count != 0; }
        }
    }

    /// <summary>
    /// All three members are required and non-optional, so every instance writes all three
    /// elements.
    /// </summary>
    [Serializable]
    [XmlType("tgInsAs")]
    [System.ComponentModel.DescriptionAttribute("Informationen zur Berufsgenossenschaft")]
    public class TgInsAs
    {
        [XmlElement("InsAsName")]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Bezeichnung der Berufsgenossenschaft")]
        public string InsAsName { get; set; }

        /// <summary>
        /// A plain DateTime with no Specified flag, so the element is always written. An unset date
        /// comes out as 0001-01-01.
        /// </summary>
        [XmlElement("InsAsDate", DataType = "date")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Mitglied seit")]
        public DateTime InsAsDate { get; set; }

        [XmlElement("InsAsNo")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Mitgliedsnummer")]
        public string InsAsNo { get; set; }
    }

    /// <summary>
    /// Same layout as TgRequester under its own element names. The two classes share no code, so a
    /// change to one is not picked up by the other.
    /// </summary>
    [Serializable]
    [XmlType("tgNotifSite")]
    [System.ComponentModel.DescriptionAttribute("Informationen zum Benachrichtigungsort")]
    public class TgNotifSite
    {
        /// <summary>
        /// Created in the constructor, for the same reason as in TgRequester.
        /// </summary>
        [XmlIgnore]
        private System.Collections.Generic.List<TgAddText> _addText;

        public TgNotifSite()
        {
            this._addText = new System.Collections.Generic.List<TgAddText>();
        }

        [XmlElement("Address")]
        [System.ComponentModel.DescriptionAttribute("Informationen zur Adresse Benachrichtigungsort")]
        public TgAddress Address { get; set; }

        [XmlElement("NotifSiteIDNo")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DescriptionAttribute("Identifizierungs-Nummer Benachrichtigungsort")]
        public string NotifSiteIdNo { get; set; }

        [XmlElement("NotifSiteName")]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DescriptionAttribute("Name Benachrichtungsort")]
        public string NotifSiteName { get; set; }

        /// <summary>
        /// Written as repeated AddText elements with no wrapper, none when the list is empty.
        /// </summary>
        [XmlElement("AddText")]
        [System.ComponentModel.DescriptionAttribute("Zusaetzlicher Text; Zusätzliche Textinformation können hier abgelegt werden.")]
        public System.Collections.Generic.List<TgAddText> AddText
        {
            get { return this._addText; }
            private set { this._addText = value; }
        }

        [XmlIgnore]
        public bool AddTextSpecified
        {
            get { return this.AddText.Count != 0; }
        }
    }

    /// <summary>
    /// Holds totals exactly as given. Nothing here derives TotAfterDisc, TotalNet, VatAmount or
    /// TotalGross from the other values, so code that changes Total must update those values
    /// itself.
    /// </summary>
    [Serializable]
    [XmlType("tgTotals")]
    [System.ComponentModel.DescriptionAttribute("Summen")]
    public class TgTotals
    {
        [XmlIgnore]
        private System.Collections.Generic.List<TgVatPart> _vatPart;

        public TgTotals()
        {
            this._vatPart = new System.Collections.Generic.List<TgVatPart>();
        }

        /// <summary>
        /// Required and without a flag, so a Total element is always written, as 0 when never set.
        /// </summary>
        [XmlElement("Total")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Summe")]
        public decimal Total { get; set; }

        /// <summary>
        /// The percentage and absolute discount below are separate optional fields: either, both or
        /// neither may be flagged.
        /// </summary>
        [XmlElement("DiscountPcnt")]
        [System.ComponentModel.DescriptionAttribute("Prozentualer Nachlass")]
        public decimal DiscountPcntValue { get; set; }
        [XmlIgnore]
        public bool DiscountPcntValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> DiscountPcnt
        {
            get
            {
                if (DiscountPcntValueSpecified)
                {
                    return DiscountPcntValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                DiscountPcntValue = value.GetValueOrDefault();
                DiscountPcntValueSpecified = value.HasValue;
            }
        }

        [XmlElement("DiscountAmt")]
        [System.ComponentModel.DescriptionAttribute("Absoluter Nachlass")]
        public decimal DiscountAmtValue { get; set; }
        [XmlIgnore]
        public bool DiscountAmtValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> DiscountAmt
        {
            get
            {
                if (DiscountAmtValueSpecified)
                {
                    return DiscountAmtValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                DiscountAmtValue = value.GetValueOrDefault();
                DiscountAmtValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Set through TotAfterDisc to keep the flag in step. Assigning only this backing value
        /// leaves the element unwritten.
        /// </summary>
        [XmlElement("TotAfterDisc")]
        [System.ComponentModel.DescriptionAttribute("Summe nach Nachlass")]
        public decimal TotAfterDiscValue { get; set; }
        [XmlIgnore]
        public bool TotAfterDiscValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> TotAfterDisc
        {
            get
            {
                if (TotAfterDiscValueSpecified)
                {
                    return TotAfterDiscValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                TotAfterDiscValue = value.GetValueOrDefault();
                TotAfterDiscValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The lump-sum total is optional and has no link to Total.
        /// </summary>
        [XmlElement("TotalLSUM")]
        [System.ComponentModel.DescriptionAttribute("Pauschalsumme")]
        public decimal TotalLsumValue { get; set; }
        [XmlIgnore]
        public bool TotalLsumValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> TotalLsum
        {
            get
            {
                if (TotalLsumValueSpecified)
                {
                    return TotalLsumValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                TotalLsumValue = value.GetValueOrDefault();
                TotalLsumValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The single rate stored here is independent of the VatPart list further down.
        /// </summary>
        [XmlElement("VAT")]
        [System.ComponentModel.DescriptionAttribute("Umsatzsteuersatz in %")]
        public decimal VatValue { get; set; }
        [XmlIgnore]
        public bool VatValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> Vat
        {
            get
            {
                if (VatValueSpecified)
                {
                    return VatValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                VatValue = value.GetValueOrDefault();
                VatValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// An optional net sum that the caller supplies; it is not computed from Total and the
        /// discounts.
        /// </summary>
        [XmlElement("TotalNet")]
        [System.ComponentModel.DescriptionAttribute("Netto-Summe mit Berücksichtigung von Nachlässen")]
        public decimal TotalNetValue { get; set; }
        [XmlIgnore]
        public bool TotalNetValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> TotalNet
        {
            get
            {
                if (TotalNetValueSpecified)
                {
                    return TotalNetValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                TotalNetValue = value.GetValueOrDefault();
                TotalNetValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Null omits this element, and it has no Specified flag of its own.
        /// </summary>
        [XmlElement("TotalNetUpComp")]
        [System.ComponentModel.DescriptionAttribute("Nettobeträge der Einheitspreisanteile")]
        public TgTotalNetUpComp TotalNetUpComp { get; set; }

        /// <summary>
        /// Any number of VATPart elements in sequence, none when empty, unrelated to the single Vat
        /// field.
        /// </summary>
        [XmlElement("VATPart")]
        [System.ComponentModel.DescriptionAttribute("Umsatzsteuersatz")]
        public System.Collections.Generic.List<TgVatPart> VatPart
        {
            get { return this._vatPart; }
            private set { this._vatPart = value; }
        }

        /// <summary>
        /// Reads the list created by the constructor, so it returns false rather than throwing on a
        /// new instance.
        /// </summary>
        [XmlIgnore]
        public bool VatPartSpecified
        {
            get { return this.VatPart.Count != 0; }
        }

        /// <summary>
        /// The caller supplies the tax amount; nothing here multiplies a rate by a net total.
        /// </summary>
        [XmlElement("VATAmount")]
        [System.ComponentModel.DescriptionAttribute("Umsatzsteuerbetrag")]
        public decimal VatAmountValue { get; set; }
        [XmlIgnore]
        public bool VatAmountValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> VatAmount
        {
            get
            {
                if (VatAmountValueSpecified)
                {
                    return VatAmountValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                VatAmountValue = value.GetValueOrDefault();
                VatAmountValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Same pattern as the other optional totals. Assigning null writes no TotalGross element,
        /// even if TotalGrossValue still holds an earlier sum.
        /// </summary>
        [XmlElement("TotalGross")]
        [System.ComponentModel.DescriptionAttribute("Summe mit Beruecksichtigung von Nachlaessen und Umsatzsteuer")]
        public decimal TotalGrossValue { get; set; }
        [XmlIgnore]
        public bool TotalGrossValueSpecified { get; set; }

        [XmlIgnore]
        public System.Nullable<decimal> TotalGross
        {
            get
            {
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
                TotalGrossValue = value.GetValueOrDefault();
                TotalGrossValueSpecified = value.HasValue;
            }
        }
    }
}
