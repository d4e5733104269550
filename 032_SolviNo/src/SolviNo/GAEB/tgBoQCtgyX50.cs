/*
 * Defines two classes that XmlSerializer reads and writes: a number and text pair, and a category
 * record that nests lists of those pairs, CtlgAssign entries, a body, totals and a set of optional
 * scalar fields. Each optional scalar uses three members. The first is a raw value that the
 * serializer reads and writes. The second is a ValueSpecified flag that the serializer checks
 * before writing the element and sets to true when the element is read. The third is a nullable
 * wrapper, marked XmlIgnore, that sets value and flag together. List members are created in the
 * constructor and exposed through getters only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB {

/// <summary>
/// MaxLength and Required are only checked by a DataAnnotations validator, not by XmlSerializer, so
/// a 13-character CpvNo still serializes and is only rejected when the object is validated.
/// </summary>
[Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=false, TypeName="tgCPVCode")]
[Description("CPV-Nomenklatur")]
public class TgCpvCode {

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to create instances while reading.
    /// </summary>
    public TgCpvCode() {
    }

    [System.Xml.Serialization.XmlElementAttribute("CPVNo")]
    [Description("Schluesselnummer der CPV-Nomenklatur")]
    [MaxLength(12)]
    [Required(AllowEmptyStrings=true)]
    public string CpvNo { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("CPVText")]
    [Description("Text der CPV-Nomenklatur")]
    [MaxLength(100)]
    [Required(AllowEmptyStrings=true)]
    public string CpvText { get; set; }
}

/// <summary>
/// XmlRoot lets a category be serialized on its own as tgBoQCtgy. Id and RNoPart become XML
/// attributes, and every other serialized member becomes a child element.
/// </summary>
[Serializable]
[Description("LV-Bereich")]
[XmlRoot("tgBoQCtgy")]
[XmlInclude(typeof(TgBoQCtgy))]
public class TgBoQCtgy{

    /// <summary>
    /// Backing lists are created in the constructor. Because XmlSerializer does not use the private
    /// setters, it fills these lists while reading by adding to the list the getter returns.
    /// </summary>
    [XmlIgnore]
    List<TgCpvCode> _cpvCode;
    [XmlIgnore]
    List<TgCtlgAssign> _ctlgAssign;

    public TgBoQCtgy() {
        _cpvCode = new List<TgCpvCode>();
        _ctlgAssign = new List<TgCtlgAssign>();
    }

    [System.Xml.Serialization.XmlElementAttribute("LblTx")]
    [Description("Bezeichnung des LV-Bereichs")]
    public TgMlText LblTx{ get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("CPVCode")]
    [Description("CPV-Nomenklatur")]
    public List<TgCpvCode> CpvCode {
        get { return _cpvCode; }
        private set { _cpvCode = value; }
    }
    
    /// <summary>
    /// This flag has only a getter and is true only when the list has entries, so an empty list
    /// writes no CPVCode element; reading never changes it.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CpvCodeSpecified {
        get { return CpvCode.Count != 0; }
    }

    /// <summary>
    /// Setting CoNoValue directly leaves CoNoValueSpecified unchanged, so CONo stays omitted until
    /// the flag is set too; set CoNo instead to change both at once.
    /// </summary>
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
    /// For example, CoNo = 3 stores CoNoValue 3 and the flag true, so CONo is written. CoNo = null
    /// stores 0 and false, so the element is left out and the getter returns null rather than 0.
    /// </summary>
    [XmlIgnore]
    public ushort? CoNo {
        get { return CoNoValueSpecified ? CoNoValue : (ushort?) null; }
        set {
            CoNoValue = value.GetValueOrDefault();
            CoNoValueSpecified = value != null;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("COStatus")]
    [Description("Status des Nachtrags")]
    public TgCoStatus CoStatusValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CoStatusValueSpecified {
        get;
        set;
    }

    /// <summary>
    /// While the flag is false, CoStatusValue holds the enum default, which this wrapper reports as
    /// null so it is not mistaken for a real status.
    /// </summary>
    [XmlIgnore]
    public TgCoStatus? CoStatus {
        get { return CoStatusValueSpecified ? CoStatusValue : (TgCoStatus?) null; }
        set {
            CoStatusValue = value.GetValueOrDefault();
            CoStatusValueSpecified = value != null;
        }
    }

    /// <summary>
    /// ushort limits the group number to 0 to 65535.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("ALNBGroupNo")]
    [Description("Gruppennummer der Zuordnungszahl zur Kennzeichnung zusammengehoerender Grund- und alternativer Ausfuehrungen")]
    public ushort AlnbGroupNoValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AlnbGroupNoValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public ushort? AlnbGroupNo {
        get { return AlnbGroupNoValueSpecified ? AlnbGroupNoValue : (ushort?) null; }
        set {
            AlnbGroupNoValue = value.GetValueOrDefault();
            AlnbGroupNoValueSpecified = value != null;
        }
    }

    /// <summary>
    /// byte limits this number to 0 to 255; an XML value above 255 cannot be converted, and reading
    /// fails.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("ALNBSerNo")]
    [Description("Laufende Nummer der Zuordnungszahl")]
    public byte AlnbSerNoValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AlnbSerNoValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public byte? AlnbSerNo {
        get { return AlnbSerNoValueSpecified ? AlnbSerNoValue : (byte?) null; }
        set {
            AlnbSerNoValue = value.GetValueOrDefault();
            AlnbSerNoValueSpecified = value != null;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("Accepted")]
    [Description("Beauftragt")]
    public TgAccepted AcceptedValue{
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AcceptedValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public TgAccepted? Accepted {
        get { return AcceptedValueSpecified ? AcceptedValue : (TgAccepted?) null; }
        set {
            AcceptedValue = value.GetValueOrDefault();
            AcceptedValueSpecified = value != null;
        }
    }

    /// <summary>
    /// Same trio as CoNo: only the nullable NotApplBoQ keeps NotApplBoQValue and its flag
    /// consistent.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("NotApplBoQ")]
    [Description("LV-Bereich entfaellt")]
    public TgNotAppl NotApplBoQValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NotApplBoQValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public TgNotAppl? NotApplBoQ {
        get { return NotApplBoQValueSpecified ? NotApplBoQValue : (TgNotAppl?) null; }
        set {
            NotApplBoQValue = value.GetValueOrDefault();
            NotApplBoQValueSpecified = value != null;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("CtlgAssign")]
    [Description("Katalogzuordnung")]
    public List<TgCtlgAssign> CtlgAssign {
        get { return _ctlgAssign; }
        private set { _ctlgAssign = value; }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CtlgAssignSpecified {
        get { return CtlgAssign.Count != 0; }
    }

    /// <summary>
    /// These reference members have no Specified flag: when null they are not written, and they
    /// stay null after reading if the element is absent.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("BoQBody")]
    [Description("LV-Hauptteil")]
    public TgBoQBody BoQBody{
        get;
        set;
    }

    [System.Xml.Serialization.XmlElementAttribute("Totals")]
    [Description("LV-Bereich-Summen")]
    public TgTotals Totals{
        get;
        set;
    }

    /// <summary>
    /// AlterBidStatus follows the same rule; with the flag false the element is skipped whatever
    /// AlterBidStatusValue holds.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("AlterBidStatus")]
    [Description("NebenangebotStatus; Bei new und modified werden die kompletten Positionen übertragen. Bei N/A wird nur die TeilOZ und dieses Kennzeichen übertragen.")]
    public TgAlterBidStatus AlterBidStatusValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AlterBidStatusValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public TgAlterBidStatus? AlterBidStatus {
        get { return AlterBidStatusValueSpecified ? AlterBidStatusValue : (TgAlterBidStatus?) null; }
        set {
            AlterBidStatusValue = value.GetValueOrDefault();
            AlterBidStatusValueSpecified = value != null;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("BidUpDownReq")]
    [Description("Anfoderung Auf-/Abgebot")]
    public TgYesNo BidUpDownReqValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BidUpDownReqValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public TgYesNo? BidUpDownReq {
        get { return BidUpDownReqValueSpecified ? BidUpDownReqValue : (TgYesNo?) null; }
        set {
            BidUpDownReqValue = value.GetValueOrDefault();
            BidUpDownReqValueSpecified = value != null;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("BidUpDownPct")]
    [Description("Auf- oder Abgebot (in %)")]
    public decimal BidUpDownPctValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BidUpDownPctValueSpecified {
        get;
        set;
    }

    /// <summary>
    /// decimal keeps the percentage exact, so BidUpDownPct = -2.5m is written as -2.5 with no
    /// binary rounding.
    /// </summary>
    [XmlIgnore]
    public decimal? BidUpDownPct {
        get { return BidUpDownPctValueSpecified ? BidUpDownPctValue : (decimal?) null; }
        set {
            BidUpDownPctValue = value.GetValueOrDefault();
            BidUpDownPctValueSpecified = value != null;
        }
    }

    /// <summary>
    /// This is an XML attribute; a null Id leaves the attribute out, and Required only matters to a
    /// validator.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("ID")]
    [Required(AllowEmptyStrings=true)]
    public string Id { get; set; }

    /// <summary>
    /// The validator requires the whole value to match 1 to 14 letters, digits or underscores, so
    /// "A01" passes, while "A.01" or a 15-character value fails.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("RNoPart")]
    [Description("Teil-OZ")]
    [Required(AllowEmptyStrings=true)]
    [RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,14}")]
    public string RNoPart { get; set; }
}

}
