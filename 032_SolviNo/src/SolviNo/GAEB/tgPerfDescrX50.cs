/*
 * Defines two classes that XmlSerializer reads and writes. TgPerfDescription extends TgDescription
 * with a CtlgAssign list. TgPerfDescr groups a number, a label, a list of TgPerfDescription
 * entries, optional CONo and AlterBidStatus values, its own CtlgAssign list and an ID attribute.
 * Lists are created in the constructors and filled through their getters when reading, and each
 * reports itself as specified only when it has entries. Each optional scalar is exposed through a
 * nullable wrapper that sets its value and Specified flag together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB {

/// <summary>
/// Adds only a CtlgAssign list; the members inherited from TgDescription are serialized with it
/// under the tgPerfDescription type name.
/// </summary>
[Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=false, TypeName="tgPerfDescription")]
[Description("Textorganisation für die Ausführungsbeschreibung")]
public class TgPerfDescription : TgDescription {

    [XmlIgnore]
    List<TgCtlgAssign> _ctlgAssign;

    public TgPerfDescription() {
        _ctlgAssign = new List<TgCtlgAssign>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CtlgAssign")]
    public List<TgCtlgAssign> CtlgAssign {
        get { return _ctlgAssign; }
        private set { _ctlgAssign = value; }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CtlgAssignSpecified {
        get { return CtlgAssign.Count != 0; }
    }
}

/// <summary>
/// XmlRoot lets this record be serialized on its own as tgPerfDescr, with Id as an attribute and
/// the other serialized members as child elements.
/// </summary>
[Serializable]
[Description("Ausfuehrungsbeschreibung")]
[XmlRoot("tgPerfDescr")]
[XmlInclude(typeof(TgPerfDescr))]
public class TgPerfDescr {

    [XmlIgnore]
    List<TgPerfDescription> _description;
    [XmlIgnore]
    List<TgCtlgAssign> _ctlgAssign;

    public TgPerfDescr() {
        _description = new List<TgPerfDescription>();
        _ctlgAssign = new List<TgCtlgAssign>();
    }

    /// <summary>
    /// PerfNo has no Specified flag, so it is written every time, as 0 if never set. Required on a
    /// value type does not catch a missing number.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("PerfNo")]
    [Description("Nummer der Ausfuehrungsbeschreibung")]
    [Required(AllowEmptyStrings=true)]
    public ushort PerfNo { get; set; }

    /// <summary>
    /// MaxLength is enforced only by a validator, so a longer label still serializes.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("PerfLbl")]
    [Description("Bezeichnung d. Ausfuehrungsbeschreibung")]
    [MaxLength(55)]
    public string PerfLbl { get; set; }

    /// <summary>
    /// Reading appends each Description element to this list; an empty list writes none.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Description")]
    [Description("Textorganisation")]
    public List<TgPerfDescription> Description {
        get { return _description; }
        private set { _description = value; }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DescriptionSpecified {
        get { return Description.Count != 0; }
    }

    [System.Xml.Serialization.XmlElementAttribute("CONo")]
    [Description("Nachtragsnummer")]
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
    /// For example, CoNo = 7 writes a CONo element, and CoNo = null stores 0 with a false flag so
    /// the element is omitted.
    /// </summary>
    [XmlIgnore]
    public ushort? CoNo {
        get { return CoNoValueSpecified ? CoNoValue : (ushort?) null; }
        set {
            CoNoValue = value.GetValueOrDefault();
            CoNoValueSpecified = value != null;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("AlterBidStatus")]
    [Description("NebenangebotStatus; Bei new und modified werden die kompletten Positionen übertragen. Bei N/A wird nur dieses Kennzeichen übertragen.")]
    public TgAlterBidStatus AlterBidStatusValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AlterBidStatusValueSpecified {
        get;
        set;
    }

    /// <summary>
    /// Setting AlterBidStatusValue alone leaves the flag false and the element unwritten; use this
    /// wrapper to set both.
    /// </summary>
    [XmlIgnore]
    public TgAlterBidStatus? AlterBidStatus {
        get { return AlterBidStatusValueSpecified ? AlterBidStatusValue : (TgAlterBidStatus?) null; }
        set {
            AlterBidStatusValue = value.GetValueOrDefault();
            AlterBidStatusValueSpecified = value != null;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("CtlgAssign")]
    public List<TgCtlgAssign> CtlgAssign {
        get { return _ctlgAssign; }
        private set { _ctlgAssign = value; }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CtlgAssignSpecified {
        get { return CtlgAssign.Count != 0; }
    }

    /// <summary>
    /// A null Id leaves the ID attribute out.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("ID")]
    [Required(AllowEmptyStrings=true)]
    public string Id { get; set; }
}

}
