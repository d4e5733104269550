/*
 * Maps a bill of quantities and its parts to XML for XmlSerializer; the classes hold data and
 * contain no logic beyond the mapping. TgBoQ is the root: it holds a TgBoQInfo header, a body and
 * lot groups, and the header in turn holds lists of breakdown levels, catalogues, cost types and
 * quantity determination info. Optional scalar elements follow one pattern: a raw value property,
 * a bool flag named after it that the serializer checks by name, and a nullable wrapper the
 * serializer ignores. Repeated elements are lists created in constructors and exposed with private
 * setters, and their read-only Specified property is derived from Count. The DataAnnotations
 * attributes take effect only when a validator is run, not during serialization.
 */
using System;
using System.Collections.Generic;

namespace solvino.GAEB {

    /// <summary>
    /// Holds one markup item with references to positions, a markup percentage, a description and
    /// catalogue assignments, mapped to the XML type tgMarkupItemOWN. Its members match
    /// TgMarkupItemCtr one for one, but the two are separate classes with separate type names, so a
    /// change made to one is not carried into the other.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlType("tgMarkupItemOWN")]
    [System.ComponentModel.Description("Zuschlagsposition")]
    public class TgMarkupItemOwn
    {

        /// <summary>
        /// Backing list for RefItem. It is created in the constructor and cannot be replaced from
        /// outside because the RefItem setter is private.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgRefItem> _refItem ;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;



        /// <summary>
        /// Creating both lists here lets RefItemSpecified and CtlgAssignSpecified read Count
        /// without a null check. It also gives the serializer an existing list to add repeated
        /// elements into, since it cannot assign one through the private setter.
        /// </summary>
        public TgMarkupItemOwn()
        {
            this._refItem = new System.Collections.Generic.List<TgRefItem>();
            this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
        }

        /// <summary>
        /// Each RefItem child element becomes one entry. Because XmlElement is placed on a list,
        /// the elements repeat as direct siblings with no wrapping container element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RefItem")]
        [System.ComponentModel.Description("Verweis auf Position")]
        public System.Collections.Generic.List<TgRefItem> RefItem
        {
            get
            {
                return this._refItem;
            }
            private set
            {
                this._refItem = value;
            }
        }

        /// <summary>
        /// True only while at least one reference is held. With an empty list it is false, and no
        /// RefItem element appears on write.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefItemSpecified
        {
            get
            {
                return RefItem.Count != 0;
            }
        }

        /// <summary>
        /// Raw markup value that the serializer reads and writes. It cannot show on its own whether
        /// the element was present, because an absent element leaves it at 0.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Markup")]
        [System.ComponentModel.Description("Zuschlagsprozentsatz")]
        public decimal MarkupValue { 
            get; set;
        }
        /// <summary>
        /// Companion flag that the serializer finds by name. When it is false the Markup element is
        /// left out on write, and reading a Markup element sets it to true. Assigning MarkupValue
        /// directly does not change this flag, so such code must set the flag too or go through
        /// Markup instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool MarkupValueSpecified { get; set; }

        /// <summary>
        /// Nullable view over MarkupValue and its flag, skipped by the serializer. Example: Markup
        /// = 12.5m stores 12.5 and sets the flag true. Markup = null stores 0 and sets the flag
        /// false, so the getter then returns null even though MarkupValue reads 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal? Markup
        {
            get
            {
                return this.MarkupValueSpecified ? new decimal?(this.MarkupValue) : null; 
            }
            set
            {
                this.MarkupValue = value.GetValueOrDefault();
                this.MarkupValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement("Description")]
        [System.ComponentModel.Description("Textorganisation")]
        public TgDescription Description { get; set; }

        [System.Xml.Serialization.XmlElement("CtlgAssign")]
        [System.ComponentModel.Description("Katalogzuordnung")]
        public System.Collections.Generic.List<TgCtlgAssign> CtlgAssign
        {
            get
            {
                return this._ctlgAssign;
            }
            private set
            {
                this._ctlgAssign = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CtlgAssignSpecified
        {
            get
            {
                return CtlgAssign.Count != 0;
            }
        }

        /// <summary>
        /// Written as the XML attribute ID. Required with AllowEmptyStrings = true rejects only
        /// null, and only when a DataAnnotations validator runs. The serializer does not enforce
        /// it, and it leaves out the attribute when the value is null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ID")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Id { get; set; }

        /// <summary>
        /// The regular expression must match the whole value: one to fourteen characters, each an
        /// underscore, an ASCII digit or an ASCII letter. For example "01A_" passes, while "01-2"
        /// fails on the hyphen. A null or empty string passes the pattern check, so only the
        /// Required rule rejects null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("RNoPart")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,14}")]
        [System.ComponentModel.Description("Teil-OZ")]
        public string RNoPart { get; set; }
        /// <summary>
        /// Uses the same character set as RNoPart but allows exactly one character, so "A" passes
        /// and "AB" fails. It carries no Required attribute, so a null value passes validation and
        /// the attribute is simply omitted on write.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,1}")]
        [System.Xml.Serialization.XmlAttribute("RNoIndex")]
        public string RNoIndex { get; set; }
    }
    
    
    /// <summary>
    /// Same structure as TgMarkupItemOwn, mapped to the XML type tgMarkupItemCTR. The rules noted
    /// there on list creation, Specified flags, the nullable Markup wrapper and the identifier
    /// patterns hold here as written.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlType("tgMarkupItemCTR")]
    [System.ComponentModel.Description("Zuschlagsposition")]
    public class TgMarkupItemCtr
    {

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgRefItem> _refItem;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;

        /// <summary>
        /// The lists are created up front so that the Specified getters can read Count directly and
        /// the serializer has lists to fill.
        /// </summary>
        public TgMarkupItemCtr()
        {
            this._refItem = new System.Collections.Generic.List<TgRefItem>();
            this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
        }

        [System.Xml.Serialization.XmlElement("RefItem")]
        [System.ComponentModel.Description("Verweis auf Position")]
        public System.Collections.Generic.List<TgRefItem> RefItem
        {
            get
            {
                return this._refItem;
            }
            private set
            {
                this._refItem = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefItemSpecified
        {
            get
            {
                return RefItem.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElement("Markup")]
        [System.ComponentModel.Description("Zuschlagsprozentsatz")]
        public decimal MarkupValue { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool MarkupValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public decimal? Markup
        {
            get
            {
                return this.MarkupValueSpecified ? new decimal?(this.MarkupValue) : null;
            }
            set
            {
                this.MarkupValue = value.GetValueOrDefault();
                this.MarkupValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement("Description")]
        [System.ComponentModel.Description("Textorganisation")]
        public TgDescription Description { get; set; }

        [System.Xml.Serialization.XmlElement("CtlgAssign")]
        [System.ComponentModel.Description("Katalogzuordnung")]
        public System.Collections.Generic.List<TgCtlgAssign> CtlgAssign
        {
            get
            {
                return this._ctlgAssign;
            }
            private set
            {
                this._ctlgAssign = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CtlgAssignSpecified
        {
            get
            {
                return CtlgAssign.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("ID")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("RNoPart")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,14}")]
        [System.ComponentModel.Description("Teil-OZ")]
        public string RNoPart { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("(_|[0-9]|[A-Z]|[a-z]){1,1}")]
        [System.Xml.Serialization.XmlAttribute("RNoIndex")]
        public string RNoIndex { get; set; }
    }
    



    /// <summary>
    /// Root of the bill of quantities. BoQInfo carries the header data, BoQBody the main part and
    /// LotGrp the optional lot groups, and Id is written as the ID attribute.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.Description("Leistungsverzeichnis")]
    [System.Xml.Serialization.XmlType("tgBoQ")]
    public class TgBoQ
    {
        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgLotGrp> _lotGrp;

        public TgBoQ()
        {
            this._lotGrp = new System.Collections.Generic.List<TgLotGrp>();
        }
        /// <summary>
        /// Required here matters only to a validator. If BoQInfo is null, the serializer writes no
        /// BoQInfo element rather than failing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("BoQInfo")]
        [System.ComponentModel.Description("Informationen zum LV")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public TgBoQInfo BoQInfo {  get; set; }
        [System.Xml.Serialization.XmlElement("BoQBody")]
        [System.ComponentModel.Description("LV-Hauptteil")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public TgBoQBody BoQBody {  get; set; }

        /// <summary>
        /// Lot groups repeat as sibling LotGrp elements. The list is created in the constructor and
        /// only its contents change, so callers add to it rather than assign a new one.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LotGrp")]
        [System.ComponentModel.Description("Losgruppe")]
        public System.Collections.Generic.List<TgLotGrp> LotGrp {
            get
            {
                return this._lotGrp;
            }
            private set
            {
                this._lotGrp = value;
            }
        }

        /// <summary>
        /// False for an empty list, so a bill with no lot groups writes no LotGrp element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LotGrpSpecified
        {
            get
            {
                return LotGrp.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("ID")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Id { get; set; }
    }
    
    
    /// <summary>
    /// Header data of a bill of quantities. When serialized as a document of its own, its root
    /// element is named tgBoQInfo. Inside TgBoQ it is written under the element name BoQInfo. Five
    /// repeated parts are held in lists built by the constructor, and the optional scalars use the
    /// value, flag and nullable triple.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TgBoQInfo))]
    [System.ComponentModel.Description("Informationen zum LV")]
    [System.Xml.Serialization.XmlRootAttribute("tgBoQInfo")]
    [Serializable()]
    public class TgBoQInfo
    {

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgCpvCode> _cpvCode;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgBoQBkdn> _boQBkdn;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgCtlg> _ctlg;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgCostType> _costType;

        /// <summary>
        /// All five lists exist before any property is read, so every Specified getter can use
        /// Count and the serializer has lists to add into.
        /// </summary>
        public TgBoQInfo()
        {
            this._cpvCode = new System.Collections.Generic.List<TgCpvCode>();
            this._boQBkdn = new System.Collections.Generic.List<TgBoQBkdn>();
            this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
            this._ctlg = new System.Collections.Generic.List<TgCtlg>();
            this._costType = new System.Collections.Generic.List<TgCostType>();
        }

        /// <summary>
        /// MaxLength(20) is checked only by a validator, so a longer name is still written to XML
        /// unchanged. A null name passes the check, and no Name element is written for it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.Description("Name des Leistungsverzeichnisses (Lesbarer Identifikator)")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlElement("LblBoQ")]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.Description("Bezeichnung des Leistungsverzeichnisses")]
        public string LblBoQ { get; set; }

        /// <summary>
        /// Each CPVCode element becomes one entry. CpvCodeSpecified turns false when the list is
        /// empty.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CPVCode")]
        [System.ComponentModel.Description("CPV-Nomenklatur")]
        public System.Collections.Generic.List<TgCpvCode> CpvCode
        {
            get
            {
                return this._cpvCode;
            }
            private set
            {
                this._cpvCode = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpvCodeSpecified
        {
            get
            {
                return CpvCode.Count != 0;
            }
        }

        /// <summary>
        /// Holds an unsigned 16-bit number, so values range from 0 to 65535. A negative or larger
        /// number in the incoming XML makes reading fail with an exception.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CONo")]
        [System.ComponentModel.Description("Nachtragsnummer")]
        public ushort CoNoValue {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool CoNoValueSpecified { get; set; }

        /// <summary>
        /// Nullable view over CoNoValue and CoNoValueSpecified. CoNo = 3 stores 3 and sets the
        /// flag. CoNo = null resets the number to 0 and keeps the CONo element out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ushort? CoNo
        {
            get
            {
                return this.CoNoValueSpecified ? new ushort?(this.CoNoValue) : null;
            }
            set
            {
                this.CoNoValue = value.GetValueOrDefault();
                this.CoNoValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// While CoStatusValueSpecified is false, the COStatus element is not written, whatever
        /// enum value CoStatusValue holds.
        /// </summary>
        [System.Xml.Serialization.XmlElement("COStatus")]
        [System.ComponentModel.Description("Status des Nachtrags")]
        public TgCoStatus CoStatusValue {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool CoStatusValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public TgCoStatus? CoStatus
        {
            get
            {
                return this.CoStatusValueSpecified ? new TgCoStatus?(this.CoStatusValue) : null;
            }
            set
            {
                this.CoStatusValue = value.GetValueOrDefault();
                this.CoStatusValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// DataType "date" makes the serializer write only the calendar day, in the form
        /// yyyy-MM-dd. Any time of day in DateValue is dropped on write, and a value read back has
        /// midnight as its time.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Date", DataType="date")]
        [System.ComponentModel.Description("Datum")]
        public DateTime DateValue {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool DateValueSpecified { get; set; }

        /// <summary>
        /// Date = null leaves DateValue at the DateTime default and clears the flag. The getter
        /// then returns null rather than that minimum date.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? Date
        {
            get
            {
                return this.DateValueSpecified ? new DateTime?(this.DateValue) : null;
            }
            set
            {
                this.DateValue = value.GetValueOrDefault();
                this.DateValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement("OutlCompl")]
        [System.ComponentModel.Description("Kurz- und Langtext")]
        public TgOutlCompl OutlComplValue {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool OutlComplValueSpecified { get; set; }
        
        /// <summary>
        /// The conditional casts null to TgOutlCompl? so that both branches share the nullable
        /// type. Apart from that, the getter and setter behave like the other nullable wrappers in
        /// this file.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TgOutlCompl? OutlCompl
        {
            get
            {
                return OutlComplValueSpecified
                    ? OutlComplValue
                    : (TgOutlCompl?) null;
            }
            set
            {
                OutlComplValue = value.GetValueOrDefault();
                OutlComplValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// Unlike the other lists in this class, BoQBkdn has no Specified property, so its elements
        /// appear exactly as the list holds them, and an empty list writes none. Required rejects
        /// only a null list, which the constructor rules out, so an empty list still passes
        /// validation.
        /// </summary>
        [System.Xml.Serialization.XmlElement("BoQBkdn")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.Description("Informationen zur Gliederung des LV")]
        public System.Collections.Generic.List<TgBoQBkdn> BoQBkdn
        {
            get
            {
                return this._boQBkdn;
            }
            private set
            {
                this._boQBkdn = value;
            }
        }

        /// <summary>
        /// Nothing in this class ties NoUpComps to how many of the labels LblUpComp1 to LblUpComp6
        /// are set. Each label is written only when it is not null.
        /// </summary>
        [System.Xml.Serialization.XmlElement("NoUPComps")]
        [System.ComponentModel.Description("Anzahl der Einheitspreisanteile")]
        public TgNoUpComps NoUpCompsValue {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool NoUpCompsValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public TgNoUpComps? NoUpComps
        {
            get
            {
                return this.NoUpCompsValueSpecified ? new TgNoUpComps?(this.NoUpCompsValue) : null;
            }
            set
            {
                this.NoUpCompsValue = value.GetValueOrDefault();
                this.NoUpCompsValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement("LblUPComp1")]
        [System.ComponentModel.Description("Bezeichnung des 1. EP-Anteils")]
        public TgLblUpComp LblUpComp1 { get; set; }

        [System.Xml.Serialization.XmlElement("LblUPComp2")]
        [System.ComponentModel.Description("Bezeichnung des 2. EP-Anteils")]
        public TgLblUpComp LblUpComp2 {  get; set; }

        [System.Xml.Serialization.XmlElement("LblUPComp3")]
        [System.ComponentModel.Description("Bezeichnung des 3. EP-Anteils")]
        public TgLblUpComp LblUpComp3 { get; set; }

        [System.Xml.Serialization.XmlElement("LblUPComp4")]
        [System.ComponentModel.Description("Bezeichnung des 4. EP-Anteils")]
        public TgLblUpComp LblUpComp4 { get; set; }

        [System.Xml.Serialization.XmlElement("LblUPComp5")]
        [System.ComponentModel.Description("Bezeichnung des 5. EP-Anteils")]
        public TgLblUpComp LblUpComp5 { get; set; }

        [System.Xml.Serialization.XmlElement("LblUPComp6")]
        [System.ComponentModel.Description("Bezeichnung des 6. EP-Anteils")]
        public TgLblUpComp LblUpComp6 { get; set; }

        /// <summary>
        /// Like Name, the 20-character limit applies only under validation.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LblTime")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.Description("Bezeichnung der Zeiteinheit")]
        public string LblTime { get; set; }

        /// <summary>
        /// Catalogue assignments at header level. They are kept apart from the Ctlg list below,
        /// which holds the catalogue definitions themselves.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CtlgAssign")]
        [System.ComponentModel.Description("Katalogzuordnung")]
        public System.Collections.Generic.List<TgCtlgAssign> CtlgAssign
        {
            get
            {
                return this._ctlgAssign;
            }
            private set
            {
                this._ctlgAssign = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CtlgAssignSpecified
        {
            get
            {
                return CtlgAssign.Count != 0;
            }
        }

        /// <summary>
        /// A single optional child. A null Totals means no Totals element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Totals")]
        [System.ComponentModel.Description("LV-Summen")]
        public TgTotals Totals { get; set; }

        /// <summary>
        /// Catalogue definitions, one TgCtlg per Ctlg element. CtlgSpecified reports whether any
        /// entry is present.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Ctlg")]
        [System.ComponentModel.Description("Katalog")]
        public System.Collections.Generic.List<TgCtlg> Ctlg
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CtlgSpecified
        {
            get
            {
                return Ctlg.Count != 0;
            }
        }

        /// <summary>
        /// Cost types, one TgCostType per CostType element. An empty list writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CostType")]
        [System.ComponentModel.Description("Kostenarten")]
        public System.Collections.Generic.List<TgCostType> CostType
        {
            get
            {
                return this._costType;
            }
            private set
            {
                this._costType = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostTypeSpecified
        {
            get
            {
                return CostType.Count != 0;
            }
        }

        /// <summary>
        /// Optional single child. A null value means the QtyDetermInfo element is left out on
        /// write.
        /// </summary>
        [System.Xml.Serialization.XmlElement("QtyDetermInfo")]
        public TgQtyDetermInfo QtyDetermInfo {
            get;
            set;
        }
    }
    


    /// <summary>
    /// Describes one level of the numbering breakdown: the level type, a label, the length of the
    /// partial number, whether that part is numeric, and an optional alignment.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.Description("Informationen zur Gliederung des LV")]
    [System.Xml.Serialization.XmlType("tgBoQBkdn")]
    public class TgBoQBkdn
    { 
        [System.Xml.Serialization.XmlElement("Type")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.Description("Ebene des Teilschluessels")]
        public TgBoQBkdnType Type { get; set; }

        [System.Xml.Serialization.XmlElement("LblBoQBkdn")]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        [System.ComponentModel.Description("Bezeichnung der LVStufe")]
        public string LblBoQBkdn { get; set; }

        /// <summary>
        /// A byte, so lengths range from 0 to 255. A value type is never null, so the Required
        /// check always passes, and the Length element is always written, as 0 if it was never set.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Length")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.Description("Laenge des Teilschluessels")]
        public byte Length { get; set; }

        /// <summary>
        /// Being an enum, Num is always written, as enum value 0 if never set. This class does not
        /// check any partial number strings against it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Num")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.Description("Dieses Element sollte immer vorhanden sein. Ist dieses Element " +
		                                   "\"Yes\", dann ist die TeilOZ in dieser Ebene als numerische OZ zu interpretieren. In der T" +
		                                   "eilOZ sind dann nur Ziffern erlaubt. Fuehrende Nullen sind dann fuer die Interpretation nicht" +
		                                   " relevant. Ist dieses Attribut \"No\", dann ist die TeilOZ in dieser Ebene als alphanumerisch" +
		                                   " zu interpretieren. In der TeilOZ sind dann Ziffern und Buchstaben in beliebiger Reihenfolg" +
		                                   "e erlaubt. Alle Stellen sind relevant.")]
        public TgYesNo Num { get; set; }

        /// <summary>
        /// Nothing here clears AlignmentValueSpecified when Num is Yes. Keeping the rule stated in
        /// the description is left to the code that fills this object.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Alignment")]
        [System.ComponentModel.Description("Dieses Element dokumentiert die Absicht des Senders, wie alphanumerische TeilOZs innerh" +
		                                   "alb des zur Verfuegung stehenden Platzes auszurichten sind. Ist das Attribut Num=\"Yes\", dann" +
		                                   " hat dieses Element keine Bedeutung und es wird immer rechts ausgerichtet. Ist das Element N" +
		                                   "um=\"No\", dann soll die Ausrichtung in Abhaengigkeit von diesem Element erfolgen.")]
        public TgLeftRight AlignmentValue { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool AlignmentValueSpecified { get; set; }

        /// <summary>
        /// Alignment = null stores enum value 0 and clears the flag, so no Alignment element is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TgLeftRight? Alignment
        {
            get
            {
                return this.AlignmentValueSpecified ? new TgLeftRight?(this.AlignmentValue) : null;
            }
            set
            {
                this.AlignmentValue = value.GetValueOrDefault();
                this.AlignmentValueSpecified = value.HasValue;
            }
        }
    }
    


    /// <summary>
    /// A label for one unit price component. Value becomes the element's text content and Type an
    /// attribute on the same element.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlType("tgLblUpComp")]
    public class TgLblUpComp
    {
        /// <summary>
        /// XmlText writes the string as the element's own content rather than as a child element.
        /// MaxLength(20) applies only under validation.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string Value { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Type")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public TgUpCompType Type {
            get;
            set;
        }
    }
    

    /// <summary>
    /// A catalogue definition written as child elements CtlgID, CtlgType and CtlgName, with an
    /// optional assignment type.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlType("tgCtlg")]
    public class TgCtlg
    {

        [System.Xml.Serialization.XmlElement("CtlgID")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string CtlgId {
            get;
            set;
        }

        /// <summary>
        /// CtlgType is a free string, not an enum. The description lists expected names, but the
        /// serializer accepts and writes any text.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CtlgType")]
        [System.ComponentModel.Description("cost group DIN 276-81 cost group DIN 276-93 cost group DIN 276-06 cost group DIN 276-1 2008-12 " +
		                                   "cost group DIN 276 2018-12 locality work category cost unit BIM miscellaneous")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string CtlgType { get; set; }

        [System.Xml.Serialization.XmlElement("CtlgName")]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string CtlgName
        {
            get;
            set;
        }

        /// <summary>
        /// Written only while CtlgAssignTypeValueSpecified is true. Setting CtlgAssignType updates
        /// both the value and the flag together.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CtlgAssignType")]
        [System.ComponentModel.Description("Typ der Katalogzuordnung. PctAbs bedeutet das es beide Zuordnungen geben darf.")]
        public TgCtlgCtlgAssignType CtlgAssignTypeValue {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CtlgAssignTypeValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public TgCtlgCtlgAssignType? CtlgAssignType
        {
            get
            {
                return this.CtlgAssignTypeValueSpecified ? new TgCtlgCtlgAssignType?(this.CtlgAssignTypeValue) : null;
            }
            set
            {
                this.CtlgAssignTypeValue = value.GetValueOrDefault();
                this.CtlgAssignTypeValueSpecified = value.HasValue;
            }
        }
    }
    



    /// <summary>
    /// A cost type entry identified by its Key attribute, with a multi-line description, a unit
    /// limited to four characters under validation, and an optional markup.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlType("tgCostType")]
    [System.ComponentModel.Description("Kostenart")]
    public class TgCostType
    {

        [System.Xml.Serialization.XmlElement("CostDescription")]
        [System.ComponentModel.Description("Mehrzeiliige Beschreibung")]
        public TgpMlText CostDescription { get; set; }

        [System.Xml.Serialization.XmlElement("CostTypeUnit")]
        [System.ComponentModel.DataAnnotations.MaxLength(4)]
        [System.ComponentModel.Description("Einheit der Kostenart")]
        public string CostTypeUnit { get; set; }

        /// <summary>
        /// Follows the same value, flag and nullable pattern as the markup items. For example,
        /// Markup = 5m writes 5, and Markup = null writes no Markup element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Markup")]
        [System.ComponentModel.Description("Zuschlag in %")]
        public decimal MarkupValue {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool MarkupValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public decimal? Markup
        {
            get
            {
                return this.MarkupValueSpecified ? new decimal?(this.MarkupValue) : null;
            }
            set
            {
                this.MarkupValue = value.GetValueOrDefault();
                this.MarkupValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Written as an attribute. Nothing here checks that keys are unique across the CostType
        /// list in TgBoQInfo.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("Key")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.Description("eindeutiger Schlüssel")]
        public string Key {
            get;
            set;
        }
    }
    



    /// <summary>
    /// Quantity determination info: a method description, order and project labels, optional start
    /// and end dates, creator and checker addresses, catalogue assignments and an ID attribute.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlType("tgQtyDetermInfo")]
    [System.ComponentModel.Description("Informationen zur Mengenermittlung")]
    public class TgQtyDetermInfo
    {
        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;

        /// <summary>
        /// The catalogue assignment list is created here so that CtlgAssignSpecified can read Count
        /// and the serializer can fill the list.
        /// </summary>
        public TgQtyDetermInfo()
        {
            this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
        }

        [System.Xml.Serialization.XmlElement("MethodDescription")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.Description("REB Verfahrensbeschreibung")]
        public TgQtyDetermInfoMethodDescription MethodDescription { get; set; }

        [System.Xml.Serialization.XmlElement("OrdDescr")]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        [System.ComponentModel.Description("Bezeichnung des Auftrags (optional)")]
        public string OrdDescr { get; set; }

        [System.Xml.Serialization.XmlElement("ProjDescr")]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        [System.ComponentModel.Description("Bezeichnung der Baumaßnahme, des BA")]
        public string ProjDescr { get; set; }

        /// <summary>
        /// Written in date-only form, so any time of day is dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ServiceProvisionStartDate", DataType="date")]
        [System.ComponentModel.Description("Beginn der Leistungserbringung")]
        public DateTime ServiceProvisionStartDateValue {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool ServiceProvisionStartDateValueSpecified { get; set; }

        /// <summary>
        /// ServiceProvisionStartDate = null clears the flag and leaves the raw value at the
        /// DateTime default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? ServiceProvisionStartDate
        {
            get
            {
                return this.ServiceProvisionStartDateValueSpecified ? new DateTime?(this.ServiceProvisionStartDateValue) : null;
            }
            set
            {
                this.ServiceProvisionStartDateValue = value.GetValueOrDefault();
                this.ServiceProvisionStartDateValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The start and end dates are independent. Nothing here checks that the end date lies
        /// after the start date.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ServiceProvisionEndDate", DataType="date")]
        [System.ComponentModel.Description("Ende der Leistungserbringung")]
        public DateTime ServiceProvisionEndDateValue {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool ServiceProvisionEndDateValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public DateTime? ServiceProvisionEndDate
        {
            get
            {
                return this.ServiceProvisionEndDateValueSpecified ? new DateTime?(this.ServiceProvisionEndDateValue) : null;
            }
            set
            {
                this.ServiceProvisionEndDateValue = value.GetValueOrDefault();
                this.ServiceProvisionEndDateValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement("Creator")]
        [System.ComponentModel.Description("Adresse des Erstellers")]
        public TgAddress Creator { get; set; }

        [System.Xml.Serialization.XmlElement("Profiler")]
        [System.ComponentModel.Description("Adresse des Prüfers")]
        public TgAddress Profiler { get; set; }

        [System.Xml.Serialization.XmlElement("CtlgAssign")]
        public System.Collections.Generic.List<TgCtlgAssign> CtlgAssign
        {
            get
            {
                return this._ctlgAssign;
            }
            private set
            {
                this._ctlgAssign = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CtlgAssignSpecified
        {
            get
            {
                return CtlgAssign.Count != 0;
            }
        }

        /// <summary>
        /// Unlike the other ID attributes in this file, this one has no Required attribute. A null
        /// value is left out on write.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ID")]
        public string Id { get; set; }
    }
    



    /// <summary>
    /// A lot group: its number, references to lots, group totals, catalogue assignments and an ID
    /// attribute.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlType("tgLotGrp")]
    [System.ComponentModel.Description("Losgruppe")]
    public class TgLotGrp
    {
        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgRefBoQCtgy> _refLotNo;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;

        public TgLotGrp()
        {
            this._refLotNo = new System.Collections.Generic.List<TgRefBoQCtgy>();
            this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
        }

        [System.Xml.Serialization.XmlElement("LotGrNo")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.Description("Nummer der Losgruppe")]
        public string LotGrNo { get; set; }

        /// <summary>
        /// Each RefLotNo element is a TgRefBoQCtgy holding only an IDRef string.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RefLotNo")]
        [System.ComponentModel.Description("Verweis auf Los")]
        public System.Collections.Generic.List<TgRefBoQCtgy> RefLotNo
        {
            get
            {
                return this._refLotNo;
            }
            private set
            {
                this._refLotNo = value;
            }
        }
        /// <summary>
        /// False for an empty list, so no RefLotNo element is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool RefLotNoSpecified
        {
            get
            {
                return RefLotNo.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElement("Totals")]
        [System.ComponentModel.Description("Losgruppensumme")]
        public TgTotals Totals { get; set; }

        [System.Xml.Serialization.XmlElement("CtlgAssign")]
        public System.Collections.Generic.List<TgCtlgAssign> CtlgAssign
        {
            get
            {
                return this._ctlgAssign;
            }
            private set
            {
                this._ctlgAssign = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CtlgAssignSpecified
        {
            get
            {
                return CtlgAssign.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("ID")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Id { get; set; }
    }
    



    /// <summary>
    /// A reference to a section of the bill by its identifier. IdRef is not compared with anything
    /// here, so whether it names an existing ID is up to the code that reads it.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlType("tgRefBoQCtgy")]
    [System.ComponentModel.Description("Verweis auf einen LV-Bereich")]
    public class TgRefBoQCtgy
    {
        [System.Xml.Serialization.XmlAttributeAttribute("IDRef")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string IdRef {
            get;
            set;
        }
    }
}
