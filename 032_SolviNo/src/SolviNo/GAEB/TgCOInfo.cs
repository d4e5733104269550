/*
 * Describes a change order (Nachtrag) for XML serialization: its number, phase, status, initiator,
 * reason text, the title of the referenced bill and its date. Each optional value-type element
 * uses three members. A ...Value property is read and written by XmlSerializer. A
 * ...ValueSpecified flag decides whether the element is emitted and is set when the element is
 * read. A nullable property, ignored by the serializer, is what callers use. Assigning through the
 * nullable property keeps the value and its flag in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgCOInfo")]
    [Description("Informationen zum Nachtrag")]
    public class TgCoInfo
    {
        /// <summary>
        /// Required is checked only by a DataAnnotations validator, never by XmlSerializer. On a
        /// ushort it cannot fail because the value is never null. CONo has no Specified flag, so it
        /// is always written, as 0 if never set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CONo")]
        [Description("Nachtragsnummer")]
        [Required(AllowEmptyStrings = true)]
        public ushort CoNo { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("COPhase")]
        [Description("Datenaustauschphase bei Nachtraegen")]
        public TgCoPhase CoPhaseValue { get; set; }
        /// <summary>
        /// XmlSerializer pairs this flag with CoPhaseValue by name. When it is false, no COPhase
        /// element is written; when reading, it becomes true if the element is present. Setting
        /// CoPhaseValue alone leaves it false, so that value would not be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoPhaseValueSpecified { get; set; }
        /// <summary>
        /// Nullable view over the value and flag pair: it returns null unless the flag is set.
        /// Assigning null stores the enum's default value and clears the flag. Assigning a value
        /// stores it and sets the flag, so the element is emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgCoPhase? CoPhase
        {
            get
            {
                if ((this.CoPhaseValueSpecified == true))
                {
                    return this.CoPhaseValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.CoPhaseValue = value.GetValueOrDefault();
                this.CoPhaseValueSpecified = (value != null);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("COStatus")]
        [Description("Status des Nachtrags")]
        public TgCoStatus CoStatusValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoStatusValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgCoStatus? CoStatus
        {
            get
            {
                if ((this.CoStatusValueSpecified == true))
                {
                    return this.CoStatusValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.CoStatusValue = value.GetValueOrDefault();
                this.CoStatusValueSpecified = (value != null);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("COInit")]
        [Description("Ersteller des Nachtrags")]
        public TgCoInfoCoInit CoInitValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoInitValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgCoInfoCoInit? CoInit
        {
            get
            {
                if ((this.CoInitValueSpecified == true))
                {
                    return this.CoInitValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.CoInitValue = value.GetValueOrDefault();
                this.CoInitValueSpecified = (value != null);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("COReas")]
        [Description("Erlaeuterungen zur Begruendung des Nachtrags")]
        public TgFText CoReas { get; set; }
        /// <summary>
        /// MaxLength(60) is enforced only by a DataAnnotations validator; longer strings serialize
        /// unchanged. A null string writes no RefBoQCOInfo element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RefBoQCOInfo")]
        [Description("Bezeichnung des Auftrags-Leistungsverzeichnisses")]
        [MaxLength(60)]
        public string RefBoQcoInfo { get; set; }
        /// <summary>
        /// DataType "date" writes only the date part in xs:date form, so the time of day is not
        /// written. Example: CoDate = null leaves CoDateValue at DateTime.MinValue with
        /// CoDateValueSpecified false, and no CODate element appears.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CODate", DataType = "date")]
        [Description("Datum der Beauftragung des Nachtrages")]
        public DateTime CoDateValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoDateValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DateTime? CoDate
        {
            get
            {
                if ((this.CoDateValueSpecified == true))
                {
                    return this.CoDateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.CoDateValue = value.GetValueOrDefault();
                this.CoDateValueSpecified = (value != null);
            }
        }

    }

}
