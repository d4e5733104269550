/*
 * Carries maintenance details for XML serialization: the maintenance and process type, the date
 * and time the contract was handed over, the contract law and the deadline kind. The two type
 * enums are always written. The other four values are optional and each uses a serialized ...Value
 * property, a ...ValueSpecified flag that XmlSerializer checks before writing and sets when
 * reading, and a nullable property ignored by the serializer. Callers should use the nullable
 * properties so that value and flag never disagree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgMaintInfo")]
    [Description("Nur bei Instandhaltung: Informationen zur Instandhaltung")]
    public class TgMaintInfo
    {
        /// <summary>
        /// MaintType and ProcessType are plain enums without a Specified flag, so both elements are
        /// always written, with the enum's default value if never set. Required does not change
        /// that.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MaintType")]
        [Description("Art der Instandhaltung")]
        [Required(AllowEmptyStrings = true)]
        public TgMaintInfoMaintType MaintType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ProcessType")]
        [Description("Art der Behandlung")]
        [Required(AllowEmptyStrings = true)]
        public TgMaintInfoProcessType ProcessType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ContrTransDate", DataType = "date")]
        [Description("Auftrags-Uebergabe-Datum")]
        public DateTime ContrTransDateValue { get; set; }
        /// <summary>
        /// Example of the pattern: ContrTransDate = null stores DateTime.MinValue in
        /// ContrTransDateValue and sets this flag false, so no ContrTransDate element is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContrTransDateValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DateTime? ContrTransDate
        {
            get
            {
                if ((this.ContrTransDateValueSpecified == true))
                {
                    return this.ContrTransDateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // GetValueOrDefault keeps the backing value defined even when null is assigned;
                // only the flag records that the value is absent.
                this.ContrTransDateValue = value.GetValueOrDefault();
                this.ContrTransDateValueSpecified = (value != null);
            }
        }
        /// <summary>
        /// DataType "time" writes only the time of day from this DateTime. When it is read back,
        /// the date part is not taken from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ContrTransTime", DataType = "time")]
        [Description("Auftrags-Uebergabe-Uhrzeit")]
        public DateTime ContrTransTimeValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContrTransTimeValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DateTime? ContrTransTime
        {
            get
            {
                if ((this.ContrTransTimeValueSpecified == true))
                {
                    return this.ContrTransTimeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ContrTransTimeValue = value.GetValueOrDefault();
                this.ContrTransTimeValueSpecified = (value != null);
            }
        }
        /// <summary>
        /// ContrLaw and Deadline follow the same three-member pattern. Setting ContrLawValue or
        /// DeadlineValue directly has no effect on the output unless the matching flag is also set
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ContrLaw")]
        [Description("Auftragsrecht")]
        public TgMaintInfoContrLaw ContrLawValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContrLawValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgMaintInfoContrLaw? ContrLaw
        {
            get
            {
                if ((this.ContrLawValueSpecified == true))
                {
                    return this.ContrLawValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ContrLawValue = value.GetValueOrDefault();
                this.ContrLawValueSpecified = (value != null);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("Deadline")]
        [Description("Terminierung")]
        public TgMaintInfoDeadline DeadlineValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeadlineValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgMaintInfoDeadline? Deadline
        {
            get
            {
                if ((this.DeadlineValueSpecified == true))
                {
                    return this.DeadlineValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DeadlineValue = value.GetValueOrDefault();
                this.DeadlineValueSpecified = (value != null);
            }
        }
    }


}
