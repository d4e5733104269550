/*
 * Enumerations for reading and writing GAEB data with XmlSerializer. Each XmlType attribute sets
 * the schema type name, and each XmlEnum attribute sets the exact text stored in XML for a member.
 * Members without XmlEnum are written and read under their C# name, so renaming one changes the
 * XML it accepts. Description attributes hold German labels that reflection can read. Numeric
 * values follow declaration order, so inserting or reordering members shifts the integers that any
 * numeric persistence keeps.
 */
using System;

namespace solvino.GAEB
{
    #region Auto-generated classes for schema GAEBDatenam
    /// <summary>
    /// Eea is written as "EEA" because of its XmlEnum attribute, while Other has none and appears
    /// in XML as the literal "Other".
    /// </summary>
    [System.ComponentModel.Description("Art des Staates")]
    [System.Xml.Serialization.XmlTypeAttribute("tgCntryType")]
    [Serializable]
    public enum TgCntryType
    {
        [System.Xml.Serialization.XmlEnumAttribute("EEA")]
        Eea,
        /// <summary>
        /// XmlSerializer matches enum text case-sensitively, so only "Other" reads back into this
        /// member, not "other".
        /// </summary>
        Other,
    }

    /// <summary>
    /// The XML values are lower-case ("bottom", "middle", "top"), and they differ from the member
    /// names only in casing.
    /// </summary>
    [System.ComponentModel.Description("Attribut für vertikale Ausrichtung")]
    [System.Xml.Serialization.XmlTypeAttribute("tgAttValign")]
    [Serializable]
    public enum TgAttValign
    {
        [System.Xml.Serialization.XmlEnumAttribute("bottom")]
        Bottom,
        [System.Xml.Serialization.XmlEnumAttribute("middle")]
        Middle,
        [System.Xml.Serialization.XmlEnumAttribute("top")]
        Top,
    }

    /// <summary>
    /// This enum has a single member, so "TAB" is the only value that deserializes. Any other text
    /// makes XmlSerializer throw.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("tgAttOrg")]
    [Serializable]
    public enum TgAttOrg
    {
        [System.Xml.Serialization.XmlEnumAttribute("TAB")]
        Tab,
    }

    /// <summary>
    /// AnonymousType = true marks a type that the schema declares inline rather than by name. The
    /// XML text is still the bare member name ("Owner" or "Contractor"); the Description only
    /// supplies a label.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("TgCoInfoCoInit", AnonymousType = true)]
    [Serializable]
    public enum TgCoInfoCoInit
    {
        [System.ComponentModel.Description("Auftraggeber")]
        Owner,
        [System.ComponentModel.Description("Auftragnehmer")]
        Contractor,
    }

    /// <summary>
    /// Without XmlEnum attributes, the XML values are exactly "CallChangOrder", "SupplBid" and
    /// "SupplAgree".
    /// </summary>
    [System.ComponentModel.Description("Datenaustauschphase bei Nachtraegen")]
    [System.Xml.Serialization.XmlTypeAttribute("tgCOPhase")]
    [Serializable]
    public enum TgCoPhase
    {
        CallChangOrder,

        SupplBid,

        SupplAgree,
    }

    /// <summary>
    /// The member names are the XML values, and the German Description attributes are labels only.
    /// Recog through Approved take the values 0 to 7 in the listed order.
    /// </summary>
    [System.ComponentModel.Description("Status des Nachtrags")]
    [System.Xml.Serialization.XmlTypeAttribute("tgCOStatus")]
    [Serializable]
    public enum TgCoStatus
    {
        [System.ComponentModel.Description("erkannt")]
        Recog,
        [System.ComponentModel.Description("angemeldet")]
        Filed,
        [System.ComponentModel.Description("angeboten")]
        Offered,
        [System.ComponentModel.Description("zurückgezogen")]
        Withdrawn,
        [System.ComponentModel.Description("abgelehnt")]
        Rejected,
        [System.ComponentModel.Description("Widerspruch zur Ablehnun")]
        ObjToRecj,
        [System.ComponentModel.Description("sachlich anerkannt")]
        FormAckn,
        [System.ComponentModel.Description("genehmigt")]
        Approved,
    }

    /// <summary>
    /// The XmlEnum values contain spaces. For example, the text "work days" reads into WorkDays and
    /// writes back as "work days".
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("TgCashDiscDaysTypeOfDays", AnonymousType = true)]
    [Serializable]
    public enum TgCashDiscDaysTypeOfDays
    {
        [System.ComponentModel.Description("Werktage")]
        [System.Xml.Serialization.XmlEnumAttribute("work days")]
        WorkDays,

        [System.ComponentModel.Description("Wochentage")]
        [System.Xml.Serialization.XmlEnumAttribute("week days")]
        WeekDays,

        [System.ComponentModel.Description("Kalendertage")]
        [System.Xml.Serialization.XmlEnumAttribute("calendar days")]
        CalendarDays,
    }

    /// <summary>
    /// The same space-separated pattern applies here: "partially approved" maps to
    /// PartiallyApproved.
    /// </summary>
    [System.ComponentModel.Description("Satus des Prüfvermerk")]
    [System.Xml.Serialization.XmlTypeAttribute("tgCheckNoteState")]
    [Serializable]
    public enum TgCheckNoteState
    {
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("partially approved")]
        PartiallyApproved,

        [System.Xml.Serialization.XmlEnumAttribute("unapproved")]
        Unapproved,
    }

    /// <summary>
    /// Of these members, only IntNato carries an XmlEnum attribute. All other members appear in XML
    /// under their exact C# names.
    /// </summary>
    [System.ComponentModel.Description("Vergabeverfahren")]
    [System.Xml.Serialization.XmlTypeAttribute("tgCat")]
    [Serializable]
    public enum TgCat
    {
        [System.ComponentModel.Description("Offenes Verfahren")]
        OpenProc,

        [System.ComponentModel.Description("Nichtoffenes Verfahren")]
        ClosedProc,

        [System.ComponentModel.Description("Verhandlungsverfahren ohne Teilnehmewettbewerb")]
        NegProc,

        [System.ComponentModel.Description("Oeffentliche Ausschreibung")]
        OpenCall,

        [System.ComponentModel.Description("Beschränkte Ausschreibung ohne Teilnahmewettbewerb")]
        SelectCall,

        [System.ComponentModel.Description("Freihaendige Vergabe")]
        NegCont,

        /// <summary>
        /// Without this attribute the member would be written as "IntNato", which would not match
        /// the "IntNATO" casing of the schema.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("IntNATO")]
        [System.ComponentModel.Description("Internationale NATO-Ausschreibung")]
        IntNato,

        [System.ComponentModel.Description("Beschränkte Ausschreibung mit Teilnahmewettbewerb")]
        SelectCallPostOpen,

        [System.ComponentModel.Description("Verhandlungsverfahren mit Teilnahmewettbewerb")]
        NegProcOpen,

        [System.ComponentModel.Description("Wettbewerblicher Dialog")]
        CompetDialog,

        [System.ComponentModel.Description("Innovationspartnerschaft")]
        InnovationPartnership,
    }

    /// <summary>
    /// The Description states the transfer rule: for new and modified, the complete positions are
    /// sent, while for N/A only the TeilOZ and this flag are sent.
    /// </summary>
    [System.ComponentModel.Description("NebenangebotStatus; Bei new und modified werden die kompletten Positionen übertragen. Bei N/A wird nur die TeilOZ und dieses Kennzeichen übertragen.")]
    [System.Xml.Serialization.XmlTypeAttribute("tgAlterBidStatus")]
    [Serializable]
    public enum TgAlterBidStatus
    {
        [System.ComponentModel.Description("Gleich")]
        Identical,

        /// <summary>
        /// "N/A" cannot be a C# identifier, so XmlEnum maps the member NA to that text.
        /// </summary>
        [System.ComponentModel.Description("Entfällt")]
        [System.Xml.Serialization.XmlEnumAttribute("N/A")]
        NA,

        [System.ComponentModel.Description("Modifiziert")]
        Modified,

        [System.ComponentModel.Description("Neu")]
        New,
    }

    /// <summary>
    /// Unlike TgAttAlignTable, this enum also accepts "justify".
    /// </summary>
    [System.ComponentModel.Description("Attribut fuer Ausrichtung")]
    [System.Xml.Serialization.XmlTypeAttribute("tgAttAlign")]
    [Serializable]
    public enum TgAttAlign
    {
        [System.Xml.Serialization.XmlEnumAttribute("left")]
        Left,

        [System.Xml.Serialization.XmlEnumAttribute("center")]
        Center,

        [System.Xml.Serialization.XmlEnumAttribute("right")]
        Right,

        [System.Xml.Serialization.XmlEnumAttribute("justify")]
        Justify,
    }

    /// <summary>
    /// This has the same values as TgAttAlign without Justify, so an incoming "justify" fails to
    /// deserialize into this type.
    /// </summary>
    [System.ComponentModel.Description("Attribut fuer Ausrichtung")]
    [System.Xml.Serialization.XmlTypeAttribute("tgAttAlignTable")]
    [Serializable]
    public enum TgAttAlignTable
    {
        [System.Xml.Serialization.XmlEnumAttribute("left")]
        Left,

        [System.Xml.Serialization.XmlEnumAttribute("center")]
        Center,

        [System.Xml.Serialization.XmlEnumAttribute("right")]
        Right,
    }

    /// <summary>
    /// The XML text is "Bidder" or "Owner", matching the member names.
    /// </summary>
    [System.ComponentModel.Description("Attribut fuer Textergaenzung")]
    [System.Xml.Serialization.XmlTypeAttribute("tgAttKind")]
    [Serializable]
    public enum TgAttKind
    {
        Bidder,

        Owner,
    }

    /// <summary>
    /// The XML values are "AltAccept" and "BasReject".
    /// </summary>
    [System.ComponentModel.Description("Beauftragt")]
    [System.Xml.Serialization.XmlTypeAttribute("tgAccepted")]
    [Serializable]
    public enum TgAccepted
    {
        AltAccept,

        BasReject,

    }

    /// <summary>
    /// The lower-case XML values are "box", "hsides", "void" and "vsides".
    /// </summary>
    [System.ComponentModel.Description("Attribut für Rahmen")]
    [System.Xml.Serialization.XmlTypeAttribute("tgAttFrame")]
    [Serializable]
    public enum TgAttFrame
    {
        [System.Xml.Serialization.XmlEnumAttribute("box")]
        Box,
        [System.Xml.Serialization.XmlEnumAttribute("hsides")]
        Hsides,
        [System.Xml.Serialization.XmlEnumAttribute("void")]
        Void,
        [System.Xml.Serialization.XmlEnumAttribute("vsides")]
        Vsides,
    }

    /// <summary>
    /// The breakdown levels are written under their C# names: Lot, BoQLevel, Item and Index.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("tgBoQBkdnType")]
    [Serializable]
    public enum TgBoQBkdnType
    {
        Lot,
        BoQLevel,
        Item,
        Index,
    }

    /// <summary>
    /// Available is the only accepted value.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("tgCertific")]
    [Serializable]
    public enum TgCertific
    {
        Available,
    }

    #endregion
}
