/*
 * Holds the award details of an exchange document: a BoQ identifier, currency, several dates,
 * warranty data, security percentages and repeatable sub-records. Every optional value-type
 * element is split into three members: a Value property the serializer reads and writes, a
 * Specified flag that decides whether that element is written, and a nullable property ignored by
 * the serializer that callers use to set both at once. Repeatable children are lists created in
 * the constructor, and their flags only report whether they hold items. Strings carry MaxLength
 * limits that nothing here enforces; they take effect only when data annotations are validated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    /// <summary>
    /// Informationen zur Vergabe
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("tgAwardInfo")]
    [Description("Informationen zur Vergabe")]
    [System.Xml.Serialization.XmlInclude(typeof(TgAwardInfo))]
    public class TgAwardInfo {
        
        /// <summary>
        /// Backing lists for the three repeatable children; only the constructor creates them, and
        /// no shown code assigns null through the private setters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCoInfo> _coInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCashDiscount> _cashDiscount;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;
        
        /// <summary>
        /// Without these lists the CoInfo, CashDiscount and CtlgAssign getters would return null,
        /// deserialization could not append to them, and the Specified flags would throw on Count.
        /// </summary>
        public TgAwardInfo()
        {
            this._coInfo = new System.Collections.Generic.List<TgCoInfo>();
            this._cashDiscount = new System.Collections.Generic.List<TgCashDiscount>();
            this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
        }

        /// <summary>
        /// A plain string with no Specified flag: when it is null the serializer omits the BoQID
        /// element, and an empty string writes an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BoQID")]
        [Description("ID für das LV")]
        public string BoQid { get; set; }

        /// <summary>
        /// This is the member actually mapped to the Cat element; as a non-nullable enum it always
        /// holds some value, so it relies on CatValueSpecified to express absence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cat")]
        [Description("Vergabeverfahren")]
        public TgCat CatValue { get; set; }

        /// <summary>
        /// The serializer writes Cat only while this is true and sets it to true when it reads a
        /// Cat element; assigning CatValue directly without setting this flag leaves the value out
        /// of the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CatValueSpecified { get; set; }

        /// <summary>
        /// Nullable view for callers, ignored by the serializer: it returns null whenever the flag
        /// is false, even if CatValue still holds an earlier value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgCat? Cat
        {
            get
            {
                if ((this.CatValueSpecified == true))
                {
                    return this.CatValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // For a non-null argument both members take the value and true; for null, CatValue
                // is reset to the enum's default and the flag becomes false, so Cat reads back as
                // null and the element is not written.
                this.CatValue = value.GetValueOrDefault();
                this.CatValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Follows the same Value, Specified and nullable pattern as Cat; setting SpecialType is
        /// the one step that keeps the three members in step.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SpecialType")]
        [Description("Besondere Vergabeart")]
        public TgSpecialType SpecialTypeValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialTypeValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgSpecialType? SpecialType
        {
            get
            {
                if ((this.SpecialTypeValueSpecified == true))
                {
                    return this.SpecialTypeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.SpecialTypeValue = value.GetValueOrDefault();
                this.SpecialTypeValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// MaxLength(4) is metadata only: the setter accepts any length, and only a data
        /// annotations validation pass would reject, say, a five-character code.
        /// </summary>
        [MaxLength(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cur")]
        [Description("Waehrung")]
        public string Cur { get; set; }

        [MaxLength(50)]
        [System.Xml.Serialization.XmlElementAttribute("CurLbl")]
        [Description("Bezeichnung der Waehrung")]
        public string CurLbl { get; set; }

        /// <summary>
        /// DataType date makes the serializer write only the calendar date of this DateTime, so any
        /// time of day set here is lost on a round trip and reads back as midnight.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BidDate", DataType="date")]
        [Description("Angebotsdatum")]
        public System.DateTime BidDateValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BidDateValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? BidDate
        {
            get
            {
                if ((this.BidDateValueSpecified == true))
                {
                    return this.BidDateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Assigning null resets BidDateValue to DateTime.MinValue and clears the flag, so
                // no BidDate element is written; only the flag, not the stored value, marks the
                // date as absent.
                this.BidDateValue = value.GetValueOrDefault();
                this.BidDateValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OpenDate", DataType="date")]
        [Description("Datum des Eroeffnungstermins")]
        public System.DateTime OpenDateValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpenDateValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? OpenDate
        {
            get
            {
                if ((this.OpenDateValueSpecified == true))
                {
                    return this.OpenDateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.OpenDateValue = value.GetValueOrDefault();
                this.OpenDateValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// DataType time makes the serializer write only the time of day; the date part of this
        /// DateTime is not carried in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OpenTime", DataType="time")]
        [Description("Uhrzeit des Eroeffnungstermins")]
        public System.DateTime OpenTimeValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpenTimeValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? OpenTime
        {
            get
            {
                if ((this.OpenTimeValueSpecified == true))
                {
                    return this.OpenTimeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // OpenDate and OpenTime are separate elements with separate flags, and nothing
                // here combines them, so either can be written without the other.
                this.OpenTimeValue = value.GetValueOrDefault();
                this.OpenTimeValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EvalEnd", DataType="date")]
        [Description("Ende der Zuschlagsfrist")]
        public System.DateTime EvalEndValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EvalEndValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? EvalEnd
        {
            get
            {
                if ((this.EvalEndValueSpecified == true))
                {
                    return this.EvalEndValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.EvalEndValue = value.GetValueOrDefault();
                this.EvalEndValueSpecified = value.HasValue;
            }
        }

        [MaxLength(60)]
        [System.Xml.Serialization.XmlElementAttribute("SubmLoc")]
        [Description("Ort der Abgabe")]
        public string SubmLoc { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CnstStart", DataType="date")]
        [Description("Voraussichtlicher Beginn der Ausfuehrungszeit")]
        public System.DateTime CnstStartValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CnstStartValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? CnstStart
        {
            get
            {
                if ((this.CnstStartValueSpecified == true))
                {
                    return this.CnstStartValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.CnstStartValue = value.GetValueOrDefault();
                this.CnstStartValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CnstEnd", DataType="date")]
        [Description("Voraussichtliches Ende der Ausfuehrungszeit")]
        public System.DateTime CnstEndValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CnstEndValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? CnstEnd
        {
            get
            {
                if ((this.CnstEndValueSpecified == true))
                {
                    return this.CnstEndValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.CnstEndValue = value.GetValueOrDefault();
                this.CnstEndValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// ContrNo allows up to 20 characters only under validation; a 21-character number is still
        /// stored and serialized unchanged.
        /// </summary>
        [MaxLength(20)]
        [System.Xml.Serialization.XmlElementAttribute("ContrNo")]
        [Description("Auftragsnummer")]
        public string ContrNo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ContrDate", DataType="date")]
        [Description("Auftragsdatum")]
        public System.DateTime ContrDateValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContrDateValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? ContrDate
        {
            get
            {
                if ((this.ContrDateValueSpecified == true))
                {
                    return this.ContrDateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ContrDateValue = value.GetValueOrDefault();
                this.ContrDateValueSpecified = value.HasValue;
            }
        }

        [MaxLength(60)]
        [System.Xml.Serialization.XmlElementAttribute("AcceptType")]
        [Description("Art der Abnahme")]
        public string AcceptType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("AcceptDate", DataType="date")]
        [Description("Datum der Abnahme")]
        public System.DateTime AcceptDateValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcceptDateValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? AcceptDate
        {
            get
            {
                if ((this.AcceptDateValueSpecified == true))
                {
                    return this.AcceptDateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.AcceptDateValue = value.GetValueOrDefault();
                this.AcceptDateValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// A byte, so the warranty duration ranges from 0 to 255; an XML value outside that range,
        /// or one that is not an integer, makes deserialization throw rather than being clipped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WarrDur")]
        [Description("Dauer der Gewaehrleistung")]
        public byte WarrDurValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarrDurValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte? WarrDur
        {
            get
            {
                if ((this.WarrDurValueSpecified == true))
                {
                    return this.WarrDurValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Example: WarrDur = 5 stores 5 and sets the flag; WarrDur = null stores 0 and
                // clears it, so a stored 0 with a false flag is never written as a zero duration.
                this.WarrDurValue = value.GetValueOrDefault();
                this.WarrDurValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The unit WarrDur is counted in is its own optional element with its own flag, so the
        /// duration can be written without a unit or the other way round.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WarrUnit")]
        [Description("Einheit der Gewaehrleistung")]
        public TgWarrUnit WarrUnitValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarrUnitValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgWarrUnit? WarrUnit
        {
            get
            {
                if ((this.WarrUnitValueSpecified == true))
                {
                    return this.WarrUnitValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.WarrUnitValue = value.GetValueOrDefault();
                this.WarrUnitValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("WarrEnd", DataType="date")]
        [Description("Ende der Gewaehrleistung")]
        public System.DateTime WarrEndValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarrEndValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? WarrEnd
        {
            get
            {
                if ((this.WarrEndValueSpecified == true))
                {
                    return this.WarrEndValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.WarrEndValue = value.GetValueOrDefault();
                this.WarrEndValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Decimal is written in invariant culture with a point as separator, so a value of 5.5
        /// appears as 5.5 in the XML regardless of the machine's locale.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PerformPcnt")]
        [Description("Ausfuehrungsbuergschaft als Anteil der Auftragssumme einschl. Nachtraege in Prozent")]
        public decimal PerformPcntValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PerformPcntValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? PerformPcnt
        {
            get
            {
                if ((this.PerformPcntValueSpecified == true))
                {
                    return this.PerformPcntValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Same setter pattern: PerformPcnt = 0m stores 0 and sets the flag, so an explicit
                // zero percent is written, unlike null, which omits the element.
                this.PerformPcntValue = value.GetValueOrDefault();
                this.PerformPcntValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("WarrantPcnt")]
        [Description("Gewaehrleistungsbuergschaft als Anteil der Abrechnungssumme in Pro-zent")]
        public decimal WarrantPcntValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarrantPcntValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? WarrantPcnt
        {
            get
            {
                if ((this.WarrantPcntValueSpecified == true))
                {
                    return this.WarrantPcntValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.WarrantPcntValue = value.GetValueOrDefault();
                this.WarrantPcntValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Repeatable: each item becomes its own COInfo element in list order, and reading appends
        /// them in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("COInfo")]
        [Description("Informationen zum Nachtrag")]
        public List<TgCoInfo> CoInfo
        {
            get
            {
                return this._coInfo;
            }
            private set
            {
                this._coInfo = value;
            }
        }

        /// <summary>
        /// True while at least one entry exists; it is derived, so unlike the value flags above it
        /// cannot be set and needs no upkeep.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoInfoSpecified
        {
            get
            {
                return this.CoInfo.Count != 0;
            }
        }

        /// <summary>
        /// MaintInfo and MastAgrInfo are plain references with no flag; leaving either null is what
        /// keeps its element out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MaintInfo")]
        [Description("Nur bei Instandhaltung: Informationen zur Instandhaltung")]
        public TgMaintInfo MaintInfo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MastAgrInfo")]
        [Description("Nur bei Rahmenvertrag: Informationen zum Rahmenvertrag")]
        public TgMastAgrInfo MastAgrInfo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CashDiscount")]
        [Description("Skonto")]
        public List<TgCashDiscount> CashDiscount
        {
            get
            {
                return this._cashDiscount;
            }
            private set
            {
                this._cashDiscount = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CashDiscountSpecified
        {
            get
            {
                return this.CashDiscount.Count != 0;
            }
        }

        /// <summary>
        /// CtlgAssign follows the same list pattern as CoInfo and CashDiscount: fill it through the
        /// getter, because the list itself cannot be replaced from outside.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CtlgAssign")]
        public List<TgCtlgAssign> CtlgAssign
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

        /// <summary>
        /// Reports only whether CtlgAssign has items; removing the last item turns it false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CtlgAssignSpecified
        {
            get
            {
                return this.CtlgAssign.Count != 0;
            }
        }
    }
}
