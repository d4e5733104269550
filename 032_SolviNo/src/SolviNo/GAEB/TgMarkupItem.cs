/*
 * Holds one markup (surcharge) item for XmlSerializer. Each optional scalar, from ALNGroupNo
 * through AlterBidStatus, uses three members: a raw value property the serializer maps, a
 * ...Specified flag that controls whether the element is written and is set when it is read, and a
 * nullable wrapper that updates both together. Three child lists hold sub-quantities to mark up,
 * catalog assignments and check notes. All three are created in the constructor, and each has a
 * computed flag that is true only when its list has items. The ID and RNoPart/RNoIndex attributes
 * carry DataAnnotations rules that are checked only by a validator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB;

/// <summary>
/// XmlRoot names the element tgMarkupItem when this type is serialized as the document root. When
/// the item appears as a child, the containing property's XmlElement name is used instead.
/// </summary>
[Serializable]
[XmlRoot("tgMarkupItem")]
[XmlInclude(typeof(TgMarkupItem))]
[Description("Zuschlagsposition")]
public class TgMarkupItem
{
    /// <summary>
    /// The three list fields are set in the constructor and otherwise only through private setters,
    /// so the Count-based ...Specified properties need no null check.
    /// </summary>
    [XmlIgnore]
    private List<TgMarkupSubQty> _markupSubQty;

    [XmlIgnore]
    private List<TgCtlgAssign> _ctlgAssign;

    [XmlIgnore]
    private List<TgCheckNote> _checkNote;

    public TgMarkupItem()
    {
        _markupSubQty = new List<TgMarkupSubQty>();
        _ctlgAssign = new List<TgCtlgAssign>();
        _checkNote = new List<TgCheckNote>();
    }

    /// <summary>
    /// A ushort holds 0 to 65535. A larger number in the XML makes deserialization fail rather than
    /// wrap around.
    /// </summary>
    [XmlElement("ALNGroupNo")]
    [Description("Gruppennummer der Zuordnungszahl zur Kennzeichnung zusammengehoerender Grund- und alternativer Ausfuehrungen.")]
    public ushort AlnGroupNoValue { get; set; }

    /// <summary>
    /// Controls output of ALNGroupNo and is set by the serializer when the element is read. Setting
    /// AlnGroupNoValue directly without this flag leaves the value unwritten.
    /// </summary>
    [XmlIgnore]
    public bool AlnGroupNoValueSpecified { get; set; }

    /// <summary>
    /// Example: AlnGroupNo = 3 stores 3 and sets the flag. AlnGroupNo = null stores 0 and clears
    /// the flag, so the getter returns null.
    /// </summary>
    [XmlIgnore]
    public ushort? AlnGroupNo
    {
        get
        {
            if (AlnGroupNoValueSpecified)
            {
                return AlnGroupNoValue;
            }

            return null;
        }
        set
        {
            AlnGroupNoValue = value ?? default;
            AlnGroupNoValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// A byte limits this serial number to 0 to 255.
    /// </summary>
    [XmlElement("ALNSerNo")]
    [Description("Laufende Nummer der Zuordnungszahl")]
    public byte AlnSerNoValue { get; set; }

    [XmlIgnore]
    public bool AlnSerNoValueSpecified { get; set; }

    [XmlIgnore]
    public byte? AlnSerNo
    {
        get
        {
            if (AlnSerNoValueSpecified)
            {
                return AlnSerNoValue;
            }

            return null;
        }
        set
        {
            AlnSerNoValue = value ?? default;
            AlnSerNoValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// The value-typed options below follow the same three-member pattern. Assigning null through
    /// Accepted clears AcceptedValueSpecified, so no Accepted element is written.
    /// </summary>
    [XmlElement("Accepted")]
    [Description("Beauftragt")]
    public TgAccepted AcceptedValue { get; set; }

    [XmlIgnore]
    public bool AcceptedValueSpecified { get; set; }

    [XmlIgnore]
    public TgAccepted? Accepted
    {
        get
        {
            if (AcceptedValueSpecified)
            {
                return AcceptedValue;
            }

            return null;
        }
        set
        {
            AcceptedValue = value ?? default;
            AcceptedValueSpecified = value.HasValue;
        }
    }

    [XmlElement("Provis")]
    [Description("Bedarfsposition")]
    public TgProvis ProvisValue { get; set; }

    [XmlIgnore]
    public bool ProvisValueSpecified { get; set; }

    [XmlIgnore]
    public TgProvis? Provis
    {
        get
        {
            if (ProvisValueSpecified)
            {
                return ProvisValue;
            }

            return null;
        }
        set
        {
            ProvisValue = value ?? default;
            ProvisValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// The flag is independent of Provis: setting one does not set or clear the other.
    /// </summary>
    [XmlElement("ProvisAccpt")]
    [Description("Kennzeichen Bedarfsposition beauftragt")]
    public TgYesNo ProvisAccptValue { get; set; }

    [XmlIgnore]
    public bool ProvisAccptValueSpecified { get; set; }

    [XmlIgnore]
    public TgYesNo? ProvisAccpt
    {
        get
        {
            if (ProvisAccptValueSpecified)
            {
                return ProvisAccptValue;
            }

            return null;
        }
        set
        {
            ProvisAccptValue = value ?? default;
            ProvisAccptValueSpecified = value.HasValue;
        }
    }

    [XmlElement("NotAppl")]
    [Description("Kennzeichen Position entfaellt")]
    public TgNotAppl NotApplValue { get; set; }

    [XmlIgnore]
    public bool NotApplValueSpecified { get; set; }

    [XmlIgnore]
    public TgNotAppl? NotAppl
    {
        get
        {
            if (NotApplValueSpecified)
            {
                return NotApplValue;
            }

            return null;
        }
        set
        {
            NotApplValue = value ?? default;
            NotApplValueSpecified = value.HasValue;
        }
    }

    [XmlElement("HourIt")]
    [Description("Kennzeichen Stundenlohnarbeiten")]
    public TgHourIt HourItValue { get; set; }

    [XmlIgnore]
    public bool HourItValueSpecified { get; set; }

    [XmlIgnore]
    public TgHourIt? HourIt
    {
        get
        {
            if (HourItValueSpecified)
            {
                return HourItValue;
            }

            return null;
        }
        set
        {
            HourItValue = value ?? default;
            HourItValueSpecified = value.HasValue;
        }
    }

    [XmlElement("KeyIt")]
    [Description("Kennzeichen Schwerpunktposition")]
    public TgKeyIt KeyItValue { get; set; }

    [XmlIgnore]
    public bool KeyItValueSpecified { get; set; }

    [XmlIgnore]
    public TgKeyIt? KeyIt
    {
        get
        {
            if (KeyItValueSpecified)
            {
                return KeyItValue;
            }

            return null;
        }
        set
        {
            KeyItValue = value ?? default;
            KeyItValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// A ushort like ALNGroupNo, so the range is 0 to 65535.
    /// </summary>
    [XmlElement("CONo")]
    [Description("Nachtragsnummer")]
    public ushort CoNoValue { get; set; }

    [XmlIgnore]
    public bool CoNoValueSpecified { get; set; }

    [XmlIgnore]
    public ushort? CoNo
    {
        get
        {
            if (CoNoValueSpecified)
            {
                return CoNoValue;
            }

            return null;
        }
        set
        {
            CoNoValue = value ?? default;
            CoNoValueSpecified = value.HasValue;
        }
    }

    [XmlElement("COStatus")]
    [Description("Status des Nachtrags")]
    public TgCoStatus CoStatusValue { get; set; }

    [XmlIgnore]
    public bool CoStatusValueSpecified { get; set; }

    [XmlIgnore]
    public TgCoStatus? CoStatus
    {
        get
        {
            if (CoStatusValueSpecified)
            {
                return CoStatusValue;
            }

            return null;
        }
        set
        {
            CoStatusValue = value ?? default;
            CoStatusValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// As with the others, reading RefDescr returns null unless RefDescrValueSpecified is true.
    /// </summary>
    [XmlElement("RefDescr")]
    [Description("Kennzeichen Bezugs-/ Wiederholungsbeschreibung")]
    public TgRefDescr RefDescrValue { get; set; }

    [XmlIgnore]
    public bool RefDescrValueSpecified { get; set; }

    [XmlIgnore]
    public TgRefDescr? RefDescr
    {
        get
        {
            if (RefDescrValueSpecified)
            {
                return RefDescrValue;
            }

            return null;
        }
        set
        {
            RefDescrValue = value ?? default;
            RefDescrValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// These properties are reference-typed and have no flag. A null RefRNo or RefPerfNo is left
    /// out of the output, and a missing element leaves it null after reading.
    /// </summary>
    [XmlElement("RefRNo")]
    [Description("Verweis auf Bezugsposition")]
    public TgRefItem RefRNo { get; set; }

    [XmlElement("RefPerfNo")]
    [Description("Verweis auf Ausfuehrungsbeschreibung")]
    public TgRefItem RefPerfNo { get; set; }

    /// <summary>
    /// MarkupType is stored as given and does not affect how the other members behave.
    /// </summary>
    [XmlElement("MarkupType")]
    [Description("Zuschlagsart")]
    public TgMarkupType MarkupTypeValue { get; set; }

    [XmlIgnore]
    public bool MarkupTypeValueSpecified { get; set; }

    [XmlIgnore]
    public TgMarkupType? MarkupType
    {
        get
        {
            if (MarkupTypeValueSpecified)
            {
                return MarkupTypeValue;
            }

            return null;
        }
        set
        {
            MarkupTypeValue = value ?? default;
            MarkupTypeValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// Each TgMarkupSubQty pairs a reference to an item with the quantity the markup applies to.
    /// The serializer adds one entry per MarkupSubQty element through the getter.
    /// </summary>
    [XmlElement("MarkupSubQty")]
    [Description("Zu bezuschlagende Teilmengen")]
    public List<TgMarkupSubQty> MarkupSubQty
    {
        get => _markupSubQty;
        private set => _markupSubQty = value;
    }

    /// <summary>
    /// Only a non-empty list counts as present.
    /// </summary>
    [XmlIgnore]
    public bool MarkupSubQtySpecified => MarkupSubQty.Count != 0;

    /// <summary>
    /// Stored as read or assigned. Nothing in this class derives it from MarkupSubQty or from the
    /// referenced items.
    /// </summary>
    [XmlElement("ITMarkup")]
    [Description("Summe der Gesamtbetraege der zu bezuschlagenden Positionen")]
    public decimal ItMarkupValue { get; set; }

    [XmlIgnore]
    public bool ItMarkupValueSpecified { get; set; }

    [XmlIgnore]
    public decimal? ItMarkup
    {
        get
        {
            if (ItMarkupValueSpecified)
            {
                return ItMarkupValue;
            }

            return null;
        }
        set
        {
            ItMarkupValue = value ?? default;
            ItMarkupValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// Markup, DiscountPcnt and IT are separate stored values. No property here computes IT from
    /// ItMarkup, Markup or the discount.
    /// </summary>
    [XmlElement("Markup")]
    [Description("Zuschlagsprozentsatz")]
    public decimal MarkupValue { get; set; }

    [XmlIgnore]
    public bool MarkupValueSpecified { get; set; }

    [XmlIgnore]
    public decimal? Markup
    {
        get
        {
            if (MarkupValueSpecified)
            {
                return MarkupValue;
            }

            return null;
        }
        set
        {
            MarkupValue = value ?? default;
            MarkupValueSpecified = value.HasValue;
        }
    }

    [XmlElement("DiscountPcnt")]
    [Description("Prozentualer Nachlass")]
    public decimal DiscountPcntValue { get; set; }

    [XmlIgnore]
    public bool DiscountPcntValueSpecified { get; set; }

    [XmlIgnore]
    public decimal? DiscountPcnt
    {
        get
        {
            if (DiscountPcntValueSpecified)
            {
                return DiscountPcntValue;
            }

            return null;
        }
        set
        {
            DiscountPcntValue = value ?? default;
            DiscountPcntValueSpecified = value.HasValue;
        }
    }

    [XmlElement("IT")]
    [Description("Gesamtbetrag incl. Nachlass")]
    public decimal ItValue { get; set; }

    [XmlIgnore]
    public bool ItValueSpecified { get; set; }

    /// <summary>
    /// After a read, It is null when no IT element was present, even though ItValue is then 0.
    /// </summary>
    [XmlIgnore]
    public decimal? It
    {
        get
        {
            if (ItValueSpecified)
            {
                return ItValue;
            }

            return null;
        }
        set
        {
            ItValue = value ?? default;
            ItValueSpecified = value.HasValue;
        }
    }

    [XmlElement("Description")]
    [Description("Textorganisation")]
    public TgDescription Description { get; set; }

    /// <summary>
    /// Filled through the getter during deserialization, like MarkupSubQty.
    /// </summary>
    [XmlElement("CtlgAssign")]
    [Description("Katalogzuordnung")]
    public List<TgCtlgAssign> CtlgAssign
    {
        get => _ctlgAssign;
        private set => _ctlgAssign = value;
    }

    [XmlIgnore]
    public bool CtlgAssignSpecified => CtlgAssign.Count != 0;

    /// <summary>
    /// The serializer writes every member that is set, whatever this status is. Nothing here clears
    /// the other elements when a status is chosen.
    /// </summary>
    [XmlElement("AlterBidStatus")]
    [Description("NebenangebotStatus; Bei new und modified werden die kompletten Positionen übertragen. Bei N/A wird nur die TeilOZ und dieses Kennzeichen übertragen.")]
    public TgAlterBidStatus AlterBidStatusValue { get; set; }

    [XmlIgnore]
    public bool AlterBidStatusValueSpecified { get; set; }

    [XmlIgnore]
    public TgAlterBidStatus? AlterBidStatus
    {
        get
        {
            if (AlterBidStatusValueSpecified)
            {
                return AlterBidStatusValue;
            }

            return null;
        }
        set
        {
            AlterBidStatusValue = value ?? default;
            AlterBidStatusValueSpecified = value.HasValue;
        }
    }

    /// <summary>
    /// Check notes repeat as CheckNote elements, and an empty list counts as absent through
    /// CheckNoteSpecified.
    /// </summary>
    [XmlElement("CheckNote")]
    [Description("Prüfvermerk")]
    public List<TgCheckNote> CheckNote
    {
        get => _checkNote;
        private set => _checkNote = value;
    }

    [XmlIgnore]
    public bool CheckNoteSpecified => CheckNote.Count != 0;

    /// <summary>
    /// Required with AllowEmptyStrings rejects only null, so an empty ID is accepted.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [XmlAttribute("ID")]
    public string Id { get; set; }

    /// <summary>
    /// The whole value must be 1 to 14 letters, digits or underscores. For example, "01" passes and
    /// "0 1" fails.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,14}")]
    [XmlAttribute("RNoPart")]
    [Description("Teil-OZ")]
    public string RNoPart { get; set; }

    /// <summary>
    /// Optional: null passes, and otherwise exactly one letter, digit or underscore is allowed.
    /// </summary>
    [RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,1}")]
    [XmlAttribute("RNoIndex")]
    public string RNoIndex { get; set; }
}
